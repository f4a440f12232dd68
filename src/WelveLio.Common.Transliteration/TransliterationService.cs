using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Microsoft.Xrm.Sdk;

namespace WelveLio.Common.Transliteration
{
    /// <summary>
    /// Writes labels in Latin letters, so that names made from labels in other scripts keep their meaning.
    /// </summary>
    public static class TransliterationService
    {
        #region Member Variables

        /// <summary>
        /// Latin spelling of the Cyrillic and Greek letters (lower case); other letters keep their form, accents aside.
        /// </summary>
        private static readonly Dictionary<char, string> Letters = Build(
            "а:a б:b в:v г:g д:d е:e ё:yo ж:zh з:z и:i й:y к:k л:l м:m н:n о:o п:p р:r с:s т:t у:u ф:f х:kh ц:ts ч:ch ш:sh щ:shch ъ: ы:y ь: э:e ю:yu я:ya " +
            "і:i ї:yi є:ye ґ:g α:a β:v γ:g δ:d ε:e ζ:z η:i θ:th ι:i κ:k λ:l μ:m ν:n ξ:x ο:o π:p ρ:r σ:s ς:s τ:t υ:y φ:f χ:ch ψ:ps ω:o");

        #endregion

        #region Public Methods

        /// <summary>
        /// The label's text in Latin letters; null for no label.
        /// </summary>
        public static string Transliterate(LocalizedLabel label)
        {
            return Transliterate(label?.Label);
        }

        public static string Transliterate(string text)
        {
            if (text == null)
            {
                return null;
            }
            var result = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }
                if (Letters.TryGetValue(char.ToLowerInvariant(c), out string latin))
                {
                    result.Append(char.IsUpper(c) && latin.Length > 0 ? char.ToUpperInvariant(latin[0]) + latin.Substring(1) : latin);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString().Normalize(NormalizationForm.FormC);
        }

        #endregion

        #region Private Methods

        private static Dictionary<char, string> Build(string pairs)
        {
            var letters = new Dictionary<char, string>();
            foreach (string pair in pairs.Split(' '))
            {
                letters[pair[0]] = pair.Substring(2);
            }
            return letters;
        }

        #endregion
    }
}
