using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PRINETOR.Utils
{
    /// <summary>
    /// Encrypts the settings and passwords that are stored on disk. What <see cref="Encrypt(byte[])"/> or
    /// <see cref="Encrypt(string)"/> writes, <see cref="Decrypt(string)"/> reads back.
    /// </summary>
    public class Encryption
    {
        #region Member Variables

        private static readonly byte[] _salt = Encoding.UTF8.GetBytes("PRINETOR.Utils.Encryption");
        private const string _passPhrase = "CRM Solution Manager";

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
            using (Aes aes = CreateAes())
            {
                byte[] data = Convert.FromBase64String(encryptedText.Trim());
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                using (StreamReader reader = new StreamReader(new MemoryStream(decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length)), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
        }

        #endregion

        #region Private Methods

        private static byte[] EncryptBytes(byte[] contents)
        {
            using (Aes aes = CreateAes())
            {
                aes.GenerateIV();
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                using (MemoryStream result = new MemoryStream())
                {
                    result.Write(aes.IV, 0, aes.IV.Length);
                    byte[] cipher = encryptor.TransformFinalBlock(contents, 0, contents.Length);
                    result.Write(cipher, 0, cipher.Length);
                    return result.ToArray();
                }
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(_passPhrase, _salt, 1000))
                aes.Key = key.GetBytes(aes.KeySize / 8);
            return aes;
        }

        #endregion
    }
}
