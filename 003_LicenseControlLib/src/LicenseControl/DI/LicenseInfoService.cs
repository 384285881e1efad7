/*
 * Turns a LicenseInfo and its modules into an encrypted Base64 key and parses such a key back.
 * GetKey writes a pipe-separated header line plus one newline-prefixed line per module and
 * encrypts the text with Triple DES under a key hashed from a fixed passphrase. GetLicense
 * decrypts, splits off the header at the first newline and passes each line to GetInfo, which
 * picks a parser by field count, so both directions must agree on field order, separators and
 * passphrase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace LicenseControl.DI
{
    public static class LicenseInfoService
    {
        /// <summary>
        /// Encrypt and Decrypt both derive the cipher key from this value, so changing it makes
        /// every key issued earlier unreadable.
        /// </summary>
        private const string KeyHash = "LICENSE_KEY_PASSPHRASE_PLACEHOLDER";

        /// <summary>
        /// The header always has eight fields: hardware key, system number, install number,
        /// expiration as ToBinary, product name, type as integer, ValidaUsuario and comma-joined
        /// users. No field may contain '|' or a newline, and no user name may contain ',', or
        /// parsing splits it differently; Modules must not be null.
        /// </summary>
        public static string GetKey(LicenseInfo licenseInfo)
        {
            StringBuilder info = new StringBuilder();
            info.AppendFormat("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}",
                licenseInfo.HardwareKey,
                licenseInfo.SystemNumber,
                licenseInfo.InstallNumber,
                licenseInfo.DateExpiration.ToBinary(),
                licenseInfo.ProductName,
                Convert.ToInt32(licenseInfo.LicenceType),
                licenseInfo.ValidaUsuario,
                String.Join(",", licenseInfo.LinkedUsers ?? new List<string>()));

            // Module lines keep only expiration, product name and type, the three fields that
            // GetInfo routes to GetLicencaInfoModulo.
            foreach (LicenseInfo infoModule in licenseInfo.Modules)
            {
                info.AppendFormat("\n{0}|{1}|{2}",
                    infoModule.DateExpiration.ToBinary(),
                    infoModule.ProductName,
                    Convert.ToInt32(infoModule.LicenceType));
            }

            return Encrypt(info.ToString(), KeyHash);
        }

        /// <summary>
        /// Throws on text that is not Base64 or was not encrypted with the same passphrase and
        /// settings; the header's Modules must be non-null to receive module lines.
        /// </summary>
        public static LicenseInfo GetLicense(string key)
        {
            string info = Decrypt(key, KeyHash);

            int indexBreakLineModulos = info.IndexOf('\n');
            if (indexBreakLineModulos == -1)
            {
                indexBreakLineModulos = info.Length;
            }

            LicenseInfo licenseInfo = GetInfo(info.Substring(0, indexBreakLineModulos));
            if(indexBreakLineModulos != info.Length)
            {
                // The remainder begins with the newline, so Split yields an empty first element,
                // e.g. a remainder of newline plus 5|A|1 gives an empty string and 5|A|1; the
                // blank check drops the empty one.
                foreach (string infoModule in info.Substring(indexBreakLineModulos).Split('\n'))
                {
                    if (!string.IsNullOrWhiteSpace(infoModule))
                    {
                        licenseInfo.Modules.Add(GetInfo(infoModule));
                    }
                }
            }

            return licenseInfo;
        }

        private static LicenseInfo GetInfo(string keyPartial)
        {
            string[] partsInfo = keyPartial.Split('|');

            // A null or empty HardwareKey is written as an empty field and reads back as null.
            if(partsInfo[0] == String.Empty)
            {
                partsInfo[0] = null;
            }

            // Field count picks the layout: 3 for a module line, 6 for a header without user data,
            // 8 for a header as GetKey writes it.
            switch (partsInfo.Length)
            {
                case 3:
                    return GetLicencaInfoModulo(partsInfo);
                case 6:
                    return GetLicenseInfoPadrao(partsInfo);
                case 8:
                    return GetLicenseInfoWithUsers(partsInfo);
                // Other counts yield a default LicenseInfo rather than an exception.
                default:
                    return new LicenseInfo();
            }
        }

        private static LicenseInfo GetLicencaInfoModulo(string[] licenseContent)
        {
            return new LicenseInfo
            {
                DateExpiration = DateTime.FromBinary(Convert.ToInt64(licenseContent[0])),
                ProductName = licenseContent[1],
                LicenceType = LicenceTypeName.toLicenseTypeEnum(Convert.ToInt32(licenseContent[2]))
            };
        }

        private static LicenseInfo GetLicenseInfoPadrao(string[] licenseContent)
        {
            return new LicenseInfo
            {
                HardwareKey = licenseContent[0],
                SystemNumber = licenseContent[1],
                InstallNumber = licenseContent[2],
                DateExpiration = DateTime.FromBinary(Convert.ToInt64(licenseContent[3])),
                ProductName = licenseContent[4],
                LicenceType = LicenceTypeName.toLicenseTypeEnum(Convert.ToInt32(licenseContent[5]))
            };
        }

        private static LicenseInfo GetLicenseInfoWithUsers(string[] licenseContent)
        {
            // AppendFormat writes a bool as True or False, which Convert.ToBoolean reads back; an
            // empty field means false and any other text throws FormatException.
            bool validaUsuario = Convert.ToBoolean(string.IsNullOrEmpty(licenseContent[6]) ? Boolean.FalseString : licenseContent[6]);
            // An empty field gives a list holding one empty string, not an empty list.
            List<string> linkedUsers = (licenseContent[7] ?? string.Empty).Split(',').ToList();

            return new LicenseInfo
            {
                HardwareKey = licenseContent[0],
                SystemNumber = licenseContent[1],
                InstallNumber = licenseContent[2],
                DateExpiration = DateTime.FromBinary(Convert.ToInt64(licenseContent[3])),
                ProductName = licenseContent[4],
                LicenceType = LicenceTypeName.toLicenseTypeEnum(Convert.ToInt32(licenseContent[5])),
                ValidaUsuario = validaUsuario,
                LinkedUsers = linkedUsers
            };
        }

        private static List<string> GetLinkedUsersInfo(string users)
        {
            if (!string.IsNullOrEmpty(users))
            {
                return users.Split(',').ToList();
            }
            return new List<string>();
        }

        private static string Encrypt(string toEncrypt, string key)
        {
            var keyArray = Encoding.UTF8.GetBytes(toEncrypt);

            var hashmd5 = new MD5CryptoServiceProvider();
            // MD5 of the UTF-8 passphrase is 16 bytes, a valid two-key Triple DES key; Decrypt
            // derives identical bytes the same way.
            var keyHash = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(key));
            hashmd5.Clear();

            // ECB and PKCS7 must match Decrypt; because no IV is used, the same license text
            // always encrypts to the same key.
            var tdes = new TripleDESCryptoServiceProvider()
            {
                Key = keyHash,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            var cTransform = tdes.CreateEncryptor();
            var resultArray = cTransform.TransformFinalBlock(keyArray, 0, keyArray.Length);
            tdes.Clear();

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        private static string Decrypt(string cipherString, string key)
        {
            var keyArray = Convert.FromBase64String(cipherString);

            var hashmd5 = new MD5CryptoServiceProvider();
            var keyHash = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(key));
            hashmd5.Clear();

            var tdes = new TripleDESCryptoServiceProvider()
            {
                Key = keyHash,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            var cTransform = tdes.CreateDecryptor();
            var resultArray = cTransform.TransformFinalBlock(keyArray, 0, keyArray.Length);
            tdes.Clear();

            return Encoding.UTF8.GetString(resultArray);
        }
    }
}
