using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PRINETOR.Utils
{
    /// <summary>
    /// Encrypts the settings and passwords that are stored on disk with the Windows user's own key. What
    /// <see cref="Encrypt(byte[])"/> or <see cref="Encrypt(string)"/> writes, <see cref="Decrypt(string)"/> reads back
    /// for the same user.
    /// </summary>
    public class Encryption
    {
        #region Member Variables

        private static readonly byte[] _salt = Encoding.UTF8.GetBytes("PRINETOR.Utils.Encryption");

        #endregion

        #region Public Methods

        /// <summary>
        /// Encrypts the text and returns it as Base64 text.
        /// </summary>
        public string Encrypt(string text)
        {
            return Convert.ToBase64String(EncryptBytes(Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>
        /// Encrypts the contents and returns them as a stream of Base64 text.
        /// </summary>
        public MemoryStream Encrypt(byte[] contents)
        {
            return new MemoryStream(Encoding.ASCII.GetBytes(Convert.ToBase64String(EncryptBytes(contents))));
        }

        /// <summary>
        /// Decrypts Base64 text written by one of the Encrypt methods.
        /// </summary>
        public string Decrypt(string encryptedText)
        {
            byte[] data = Convert.FromBase64String(encryptedText.Trim());
            using (StreamReader reader = new StreamReader(new MemoryStream(ProtectedData.Unprotect(data, _salt, DataProtectionScope.CurrentUser)), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        #endregion

        #region Private Methods

        private static byte[] EncryptBytes(byte[] contents)
        {
            return ProtectedData.Protect(contents, _salt, DataProtectionScope.CurrentUser);
        }

        #endregion
    }
}
