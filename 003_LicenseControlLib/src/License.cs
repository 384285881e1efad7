/*
 * Maps one row of the "License" table onto typed properties, with one private TableAdapterField
 * per column holding the column name, display label, type or length, and current value; the public
 * properties read or write those values. The constructors chain, so every instance first passes
 * the table name to TableAdapter, then may set DBName, then may copy another instance's values.
 * The last-check time is stored as text passed through BasicEncrypt: LastCheckDate encrypts on
 * write and decrypts and parses on read, while LastCheck returns the stored text unchanged.
 */
using LicenseControlLib.Models;
using Obberel.DI;
using System;


namespace LicenseControlLib
{
    internal class License : TableAdapter
    {
        private readonly TableAdapterField m_Id = new TableAdapterField(License.FieldsName.Id, License.FieldsDescription.Id, System.Data.DbType.Int32, 11, (object)0, true, true);
        private readonly TableAdapterField m_DateAdd = new TableAdapterField(License.FieldsName.DateAdd, License.FieldsDescription.DateAdd, System.Data.DbType.DateTime);
        private readonly TableAdapterField m_UserName = new TableAdapterField(License.FieldsName.UserName, License.FieldsDescription.UserName, 50);
        private readonly TableAdapterField m_MachineName = new TableAdapterField(License.FieldsName.MachineName, License.FieldsDescription.MachineName, 400);
        private readonly TableAdapterField m_LicenseKey = new TableAdapterField(License.FieldsName.LicenseKey, License.FieldsDescription.LicenseKey, 4000);
        private readonly TableAdapterField m_ProductName = new TableAdapterField(License.FieldsName.ProductName, License.FieldsDescription.ProductName, 4000);
        private readonly TableAdapterField m_HashLicenseId = new TableAdapterField(License.FieldsName.HashLicenseId, License.FieldsDescription.HashLicenseId, 4000);
        /// <summary>
        /// Declared as 4000-character text rather than DateTime because it holds the encrypted
        /// string written by the LastCheckDate setter.
        /// </summary>
        private readonly TableAdapterField m_LastCheck = new TableAdapterField(License.FieldsName.LastCheck, License.FieldsDescription.LastCheck, 4000);

        public struct Definition
        {
            public static readonly string TableName = "License";
        }

        /// <summary>
        /// These names are passed as the first argument of each field above; FieldsDescription
        /// holds the matching labels under the same member names.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Id = "Id";
            public static readonly string DateAdd = "DateAdd";
            public static readonly string UserName = "UserName";
            public static readonly string MachineName = "MachineName";
            public static readonly string LicenseKey = "LicenseKey";
            public static readonly string ProductName = "ProductName";
            public static readonly string HashLicenseId = "HashLicenseId";
            public static readonly string LastCheck = "LastCheck";
        }

        public struct FieldsDescription
        {
            public static readonly string Id = "Nº";
            public static readonly string DateAdd = "Data Criação";
            public static readonly string UserName = "UserName";
            public static readonly string MachineName = "MachineName";
            public static readonly string LicenseKey = "LicenseKey";
            public static readonly string ProductName = "Nome do Produto";
            public static readonly string HashLicenseId = "Hash id da licença no plugin";
            public static readonly string LastCheck = "Ultima verificação";

        }
        /// <summary>
        /// The other constructors chain here, so the table name is always set before DBName or any
        /// copied values.
        /// </summary>
        public License() : base(License.Definition.TableName, false)
        {
        }

        public License(string dbName) : this()
        {
            this.DBName = dbName;
        }

        /// <summary>
        /// DBName is taken from the source through the constructor chain before CopyBy copies the
        /// rest; a null pLicence throws at pLicence.DBName before anything is copied.
        /// </summary>
        public License(License pLicence) : this(pLicence.DBName)
        {
            this.CopyBy<License>(pLicence);
        }

        public int Id
        {
            get => this.m_Id.GetInt32();
            set => this.m_Id.Value = (object)value;
        }

        public System.DateTime DateAdd
        {
            get => this.m_DateAdd.GetDateTime();
            set => this.m_DateAdd.Value = (object)value;
        }

        public string UserName
        {
            get => this.m_UserName.GetString();
            set => this.m_UserName.Value = (object)value;
        }

        public string MachineName
        {
            get => this.m_MachineName.GetString();
            set => this.m_MachineName.Value = (object)value;
        }

        /// <summary>
        /// The property is spelled LicenceKey but reads and writes the LicenseKey column.
        /// </summary>
        public string LicenceKey
        {
            get => this.m_LicenseKey.GetString();
            set => this.m_LicenseKey.Value = (object)value;
        }

        public string ProductName
        {
            get => this.m_ProductName.GetString();
            set => this.m_ProductName.Value = (object)value;
        }


        public string HashLicenseId
        {
            get => this.m_HashLicenseId.GetString();
            set => this.m_HashLicenseId.Value = (object)value;
        }

        /// <summary>
        /// Read-only and returns the stored encrypted text, not a date; writes go through
        /// LastCheckDate.
        /// </summary>
        public string LastCheck
        {
            get => this.m_LastCheck.GetString();
        }

        public DateTime LastCheckDate
        {
            get
            {
                // The null-conditional means a null result from DecryptString reaches TryParse as
                // null, which fails and falls through to MinValue.
                var data = BasicEncrypt.DecryptString(this.m_LastCheck.GetString())?.Trim();
                if (DateTime.TryParse(data, out var obj))
                    return obj;

                // Any stored text that does not decrypt to a parseable date yields
                // DateTime.MinValue instead of throwing.
                return DateTime.MinValue;
            }
            // value.ToString() uses the current culture's general format, which drops fractions of
            // a second, and the getter parses with the current culture, so a value written under
            // one culture may fail to parse back under another.
            set => this.m_LastCheck.Value = (object)BasicEncrypt.EncryptString(value.ToString());
        }

    }
}
