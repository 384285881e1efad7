/*
 * Maps rows of table INV12 onto a TableAdapter subclass, one instance per address row. Each column
 * is described by a private TableAdapterField built from the FieldsName and FieldsDescription
 * constants, and each public property reads and writes the value held in that field. GetDocument
 * points the adapter at a company database, filters on document entry and object type, and returns
 * the first matching row as a new instance, or null when none match.
 */
using Obberel.DI;
using System.Data;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    public class DocumentAddressDestination : TableAdapter
    {
        public struct Definition
        {
            public static readonly string TableName = "INV12";
        }

        /// <summary>
        /// Column names as given to each TableAdapterField; the public properties below use the
        /// same spellings.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string DocEntry = "DocEntry";
            public static readonly string ObjectType = "ObjectType";
            public static readonly string TaxId0 = "TaxId0";
            public static readonly string AddrTypeS = "AddrTypeS";
            public static readonly string StreetS = "StreetS";
            public static readonly string StreetNoS = "StreetNoS";
            public static readonly string BlockS = "BlockS";
            public static readonly string BuildingS = "BuildingS";
            public static readonly string County = "County";
            public static readonly string CityS = "CityS";
            public static readonly string ZipCodeS = "ZipCodeS";
            public static readonly string StateS = "StateS";
            public static readonly string CountryS = "CountryS";
        }

        /// <summary>
        /// Descriptions repeat the column names one for one, so both structs need a new entry when
        /// a column is added.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string DocEntry = "DocEntry";
            public static readonly string ObjectType = "ObjectType";
            public static readonly string TaxId0 = "TaxId0";
            public static readonly string AddrTypeS = "AddrTypeS";
            public static readonly string StreetS = "StreetS";
            public static readonly string StreetNoS = "StreetNoS";
            public static readonly string BlockS = "BlockS";
            public static readonly string BuildingS = "BuildingS";
            public static readonly string County = "County";
            public static readonly string CityS = "CityS";
            public static readonly string ZipCodeS = "ZipCodeS";
            public static readonly string StateS = "StateS";
            public static readonly string CountryS = "CountryS";
        }

        /// <summary>
        /// Overridden with an empty body, so calling Create on this adapter does nothing.
        /// </summary>
        public override void Create()
        {
        }

        /// <summary>
        /// DocEntry is the only field built with the longer constructor, declaring DbType.Int64
        /// plus the arguments 11, 0 and true; the other columns use the shorter overloads.
        /// </summary>
        private readonly TableAdapterField
            m_DocEntry = new TableAdapterField(FieldsName.DocEntry, FieldsDescription.DocEntry, DbType.Int64, 11, 0, true);

        private readonly TableAdapterField
            m_ObjectType = new TableAdapterField(FieldsName.ObjectType, FieldsDescription.ObjectType, DbType.Int32);

        private readonly TableAdapterField
            m_TaxId0 = new TableAdapterField(FieldsName.TaxId0, FieldsDescription.TaxId0, 100);

        private readonly TableAdapterField
            m_AddrTypeS = new TableAdapterField(FieldsName.AddrTypeS, FieldsDescription.AddrTypeS, 100);

        private readonly TableAdapterField
            m_StreetS = new TableAdapterField(FieldsName.StreetS, FieldsDescription.StreetS, 100);

        private readonly TableAdapterField
            m_StreetNoS = new TableAdapterField(FieldsName.StreetNoS, FieldsDescription.StreetNoS, 20);

        private readonly TableAdapterField
            m_BlockS = new TableAdapterField(FieldsName.BlockS, FieldsDescription.BlockS, 100);

        private readonly TableAdapterField
            m_BuildingS = new TableAdapterField(FieldsName.BuildingS, FieldsDescription.BuildingS, 1000);

        private readonly TableAdapterField
            m_County = new TableAdapterField(FieldsName.County, FieldsDescription.County, 100);

        private readonly TableAdapterField
            m_CityS = new TableAdapterField(FieldsName.CityS, FieldsDescription.CityS, 100);

        private readonly TableAdapterField
            m_ZipCodeS = new TableAdapterField(FieldsName.ZipCodeS, FieldsDescription.ZipCodeS, 20);

        /// <summary>
        /// StateS and CountryS are declared with 3, the smallest size given in this table;
        /// BuildingS is declared with 1000.
        /// </summary>
        private readonly TableAdapterField
            m_StateS = new TableAdapterField(FieldsName.StateS, FieldsDescription.StateS, 3);

        private readonly TableAdapterField
            m_CountryS = new TableAdapterField(FieldsName.CountryS, FieldsDescription.CountryS, 3);

        /// <summary>
        /// Passes INV12 and false to the base adapter; DBName is not set here and is assigned only
        /// inside GetDocument.
        /// </summary>
        public DocumentAddressDestination()
            : base(Definition.TableName, false)
        {
        }

        /// <summary>
        /// Each property below passes straight through to its field: the getter converts the stored
        /// value with the typed Get method and the setter assigns Value with no checks.
        /// </summary>
        public int DocEntry
        {
            get { return m_DocEntry.GetInt32(); }
            set { m_DocEntry.Value = value; }
        }

        public int ObjectType
        {
            get { return m_ObjectType.GetInt32(); }
            set { m_ObjectType.Value = value; }
        }

        public string TaxId0
        {
            get { return m_TaxId0.GetString(); }
            set { m_TaxId0.Value = value; }
        }

        public string AddrTypeS
        {
            get { return m_AddrTypeS.GetString(); }
            set { m_AddrTypeS.Value = value; }
        }

        public string StreetS
        {
            get { return m_StreetS.GetString(); }
            set { m_StreetS.Value = value; }
        }

        public string StreetNoS
        {
            get { return m_StreetNoS.GetString(); }
            set { m_StreetNoS.Value = value; }
        }

        public string BlockS
        {
            get { return m_BlockS.GetString(); }
            set { m_BlockS.Value = value; }
        }

        public string BuildingS
        {
            get { return m_BuildingS.GetString(); }
            set { m_BuildingS.Value = value; }
        }

        public string County
        {
            get { return m_County.GetString(); }
            set { m_County.Value = value; }
        }

        public string CityS
        {
            get { return m_CityS.GetString(); }
            set { m_CityS.Value = value; }
        }

        public string ZipCodeS
        {
            get { return m_ZipCodeS.GetString(); }
            set { m_ZipCodeS.Value = value; }
        }

        public string StateS
        {
            get { return m_StateS.GetString(); }
            set { m_StateS.Value = value; }
        }

        public string CountryS
        {
            get { return m_CountryS.GetString(); }
            set { m_CountryS.Value = value; }
        }


        /// <summary>
        /// Looks up the address row for one document in the given company database; for example
        /// GetDocument(120, 13, companyDb) filters on DocEntry 120 and ObjectType 13.
        /// </summary>
        public DocumentAddressDestination GetDocument(int docEntry, int docType, string companyDb)
        {
            // DBName is changed on this instance and never restored, so later queries through the
            // same adapter keep using companyDb.
            DBName = companyDb;

            TableQuery query = new TableQuery(this, false);
            query.Where.Add(new QueryParam(m_DocEntry, docEntry));
            query.Where.Add(new QueryParam(m_ObjectType, docType));

            // The results are turned into a list and only the first element is returned, so extra
            // matches are ignored and no match yields null rather than an exception.
            return FillCollection<DocumentAddressDestination>(query).ToList().FirstOrDefault();
        }
    }
}
