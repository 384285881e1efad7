/*
 * Compares files by content: each path is first checked for existence, then each side is hashed
 * with MD5 and the lowercase hex digests are compared as strings.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    public static class ExtencoesParaArquivos
    {
        public static bool VerificaSeOArquivoExiste(this string fileName)
        {
            // Null or empty paths count as missing instead of being passed to File.Exists.
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            return File.Exists(fileName);
        }

        /// <summary>
        /// A missing path on either side returns false before any file is opened, and two paths to
        /// the same existing file return true.
        /// </summary>
        public static bool VerificaSeOsArquivosSaoIguais(this string fileName, string fileCompare)
        {
            string hash1, hash2;

            if (!VerificaSeOArquivoExiste(fileName))
            {
                return false;
            }

            if (!VerificaSeOArquivoExiste(fileCompare))
            {
                return false;
            }

            using (var md5 = MD5.Create())
            {
                using (var stream = File.OpenRead(fileName))
                    hash1 = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
                using (var stream = File.OpenRead(fileCompare))
                    hash2 = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
                return hash2.Equals(hash1);
            }
        }

        /// <summary>
        /// ComputeHash reads the MemoryStream from its current position to the end, so a caller
        /// that has just written into it must set Position to 0 first or only the remaining bytes
        /// are hashed. The stream is left open afterwards.
        /// </summary>
        public static bool VerificaSeOArquivoExisteESaoIguais(this MemoryStream fileName, string fileCompare)
        {
            if (!VerificaSeOArquivoExiste(fileCompare))
            {
                return false;
            }

            using (var md5 = MD5.Create())
            {
                string hash2;

                var hash1 = BitConverter.ToString(md5.ComputeHash(fileName)).Replace("-", "").ToLower();

                using (var stream = File.OpenRead(fileCompare))
                    hash2 = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();

                return hash2.Equals(hash1);
            }
        }
    }
}
