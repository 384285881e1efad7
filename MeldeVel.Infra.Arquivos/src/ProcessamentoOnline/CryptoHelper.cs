/*
 * Encrypts and decrypts strings with AES. EncryptString writes the text through a StreamWriter as
 * UTF-8 into a CryptoStream, using a key made from the UTF-8 bytes of a static string and a fixed
 * 16-byte IV, and returns Base64. DecryptString undoes each step with the same key and IV.
 * DecryptStringAndNotError lets callers pass values that may or may not have been encrypted.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{
    public class CryptoHelper
    {
        /// <summary>
        /// Its UTF-8 bytes become the AES key, so their length must be 16, 24 or 32, or setting
        /// aes.Key throws. Changing it leaves earlier ciphertexts undecryptable.
        /// </summary>
        private static string _secretKey = "CHANGE_ME_32_BYTE_SECRET_KEY_000";

        public static string EncryptString(string plainText)
        {
            // Both null and empty give an empty string, and DecryptString maps empty back to
            // empty, so an empty value survives a round trip.
            if (string.IsNullOrEmpty(plainText))
                return string.Empty;

            byte[] iv = new byte[16];
            byte[] array;

            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(_secretKey);
                // Decryption must use the same IV as encryption, which is why both methods build
                // it the same way.
                aes.IV = iv;
                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream((Stream)memoryStream, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter streamWriter = new StreamWriter((Stream)cryptoStream))
                        {
                            streamWriter.Write(plainText);
                        }

                        // Runs after the writer's using block. Disposing the writer flushes it and
                        // closes the CryptoStream, which writes the final padded block; reading
                        // earlier would lose that block. ToArray still works after the
                        // MemoryStream is closed.
                        array = memoryStream.ToArray();
                    }
                }
            }

            return Convert.ToBase64String(array);
        }

        public static string DecryptString(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return string.Empty;

            byte[] iv = new byte[16];
            // Non-Base64 input throws FormatException here, before any decryption.
            byte[] buffer = Convert.FromBase64String(cipherText);

            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(_secretKey);
                aes.IV = iv;
                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (MemoryStream memoryStream = new MemoryStream(buffer))
                {
                    using (CryptoStream cryptoStream = new CryptoStream((Stream)memoryStream, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader streamReader = new StreamReader((Stream)cryptoStream))
                        {
                            // A wrong key or damaged bytes usually fail the padding check while
                            // reading and throw CryptographicException.
                            return streamReader.ReadToEnd();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any failure, such as input that is not Base64 or was not made by EncryptString, returns
        /// the input unchanged, so plain values pass through as-is. Null still comes back as an
        /// empty string, not null.
        /// </summary>
        public static string DecryptStringAndNotError(string strValue)
        {
            try
            {
                return DecryptString(strValue);
            }
            catch (Exception)
            {
                return strValue;
            }
        }
    }
}
