/*
 * Describes a product license and converts it to and from an encrypted key string. GetKey writes
 * the main license as eight pipe-separated fields, then one newline-prefixed three-field line per
 * module, and encrypts the text with KeyHash. GetLicense decrypts with the same KeyHash, parses
 * the first line as the main license and each later nonblank line as a module. GetInfo chooses the
 * layout by field count, so keys with six fields and no user data still parse.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.Linq;
using LicenseControl.DI;

namespace LicenseControlLib
{
    /// <summary>
    /// The constructor fills Modules and LinkedUsers with empty lists; GetKey loops over Modules
    /// without a null check.
    /// </summary>
    public class LicenseInfo
    {
        public LicenseInfo()
        {
            Modules = new List<LicenseInfo>();
            LinkedUsers = new List<string>();
        }
        public string HashLicenseId { get; set; }
        public string ProductName { get; set; }
        public string HardwareKey { get; set; }
        public string InstallNumber { get; set; }
        public string SystemNumber { get; set; }
        public List<string> LinkedUsers { get; set; }
        /// <summary>
        /// License.Add and License.Update read this to decide whether to write the user log.
        /// </summary>
        public bool ValidaUsuario { get; set; }
        public DateTime DateExpiration { get; set; }
        public LicenceTypeEnum LicenceType { get; set; }
        public List<LicenseInfo> Modules { get; set; }
    }

    public static class LicenseInfoService
    {
        /// <summary>
        /// The same value goes to both Encrypt and Decrypt, so a key from GetKey can be read back
        /// by GetLicense.
        /// </summary>
        private const string KeyHash = "KEY_HASH_PLACEHOLDER";

        /// <summary>
        ///     Gera a chave de licença, passando os valores para a LicenseInfo
        /// </summary>
        /// <param name="licenseInfo">Contem os dados para ser gerado a licenca</param>
        /// <returns>Chave da licença criptografada</returns>
        public static string GetKey(LicenseInfo licenseInfo)
        {
            var key = new StringBuilder();

            // Field order: hardware, system, install, expiration as ToBinary (keeps DateTimeKind),
            // product, type as int, "True"/"False", comma-joined users. Null LinkedUsers gives an
            // empty last field. A value containing '|' or a newline would change the field count
            // GetInfo sees.
            key.AppendFormat("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}", licenseInfo.HardwareKey,
                licenseInfo.SystemNumber, licenseInfo.InstallNumber,
                licenseInfo.DateExpiration.ToBinary(), licenseInfo.ProductName,
                Convert.ToInt32(licenseInfo.LicenceType), licenseInfo.ValidaUsuario, String.Join(",", licenseInfo.LinkedUsers ?? new List<string>()));

            foreach (var module in licenseInfo.Modules)
            {
                key.AppendFormat("\n{0}|{1}|{2}", module.DateExpiration.ToBinary(), module.ProductName,
                    Convert.ToInt32(module.LicenceType));
            }

            return LicenseServiceEncryptAndDecrypt.Encrypt(key.ToString(), KeyHash);
        }


        /// <summary>
        ///     Pega os valores da chave da licença criptografada
        /// </summary>
        /// <param name="key">Chave da licença criptografada</param>
        /// <returns>Objeto LicenseInfo com os valores preenchidos</returns>
        public static LicenseInfo GetLicense(string key)
        {
            // The text before the first newline is the main license; with no newline, the whole
            // text is.
            var content = LicenseServiceEncryptAndDecrypt.Decrypt(key, KeyHash);
            var index = content.IndexOf('\n');
            if (index == -1)
                index = content.Length;
            var licenceInfo = GetInfo(content.Substring(0, index));

            if (index != content.Length)
            {
                // The remainder starts with '\n', so the first split element is empty and gets
                // skipped; "\nB|..\nC|.." splits into "", "B|..", "C|..".
                foreach (var module in content.Substring(index).Split('\n'))
                {
                    if (!string.IsNullOrWhiteSpace(module))
                        licenceInfo.Modules.Add(GetInfo(module));
                }
            }

            return licenceInfo;
        }

        /// <summary>
        ///     Pega os valores dentro da chave e coloca no objeto LicenseInfo
        /// </summary>
        /// <param name="keyPartial">Chave da licença descriptografada</param>
        /// <returns>Objeto LicenseInfo com os valores preenchidos</returns>
        private static LicenseInfo GetInfo(string keyPartial)
        {
            // An empty first field becomes null. For a module that null goes to Convert.ToInt64,
            // which returns 0, and DateTime.FromBinary(0) is DateTime.MinValue.
            var licenseContent = keyPartial.Split('|');
            if (licenseContent[0] == string.Empty)
                licenseContent[0] = null;

            // Three fields means a module, six a main license without users, eight one with users;
            // any other count yields an empty LicenseInfo whose ValidaUsuario is false.
            switch (licenseContent.Length)
            {
                case 3:
                    return GetLicencaInfoModulo(licenseContent);
                case 6:
                    return GetLicenseInfoPadrao(licenseContent);
                case 8:
                    return GetLicenseInfoWithUsers(licenseContent);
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
                LicenceType = LicenceTypeName.toLicenseTypeEnum(Convert.ToInt32(licenseContent[2])),
            };
        }

        private static LicenseInfo GetLicenseInfoPadrao(string[] licenseContent)
        {
            var licenseInfo = new LicenseInfo
            {
                HardwareKey = licenseContent[0],
                SystemNumber = licenseContent[1],
                InstallNumber = licenseContent[2],
                DateExpiration = DateTime.FromBinary(Convert.ToInt64(licenseContent[3])),
                ProductName = licenseContent[4],
                LicenceType = LicenceTypeName.toLicenseTypeEnum(Convert.ToInt32(licenseContent[5]))
            };

            return licenseInfo;
        }

        private static LicenseInfo GetLicenseInfoWithUsers(string[] licenseContent)
        {
            // An empty seventh field counts as false; otherwise Convert.ToBoolean accepts
            // "True"/"False" in any case and throws on other text.
            string stringConvertido = string.IsNullOrEmpty(licenseContent[6]) ? bool.FalseString : licenseContent[6];
            bool ValidaUsuario = Convert.ToBoolean(stringConvertido);

            // Splitting an empty string gives one empty entry, so a key without linked users
            // yields [""] rather than an empty list.
            var LinkedUsers = (licenseContent[7] ?? string.Empty)
                .Split(',')
                .ToList();

            var licenseInfo = new LicenseInfo
            {
                HardwareKey = licenseContent[0],
                SystemNumber = licenseContent[1],
                InstallNumber = licenseContent[2],
                DateExpiration = DateTime.FromBinary(Convert.ToInt64(licenseContent[3])),
                ProductName = licenseContent[4],
                LicenceType = LicenceTypeName.toLicenseTypeEnum(Convert.ToInt32(licenseContent[5])),
                ValidaUsuario = ValidaUsuario,
                LinkedUsers = LinkedUsers
            };

            return licenseInfo;
        }

        private static List<string> GetLinkedUsersInfo(string users)
        {
            return string.IsNullOrEmpty(users) ? new List<string>() : users.Split(',').ToList();
        }
    } 
}
