using System.Collections.Generic;
using System.Data;

namespace Obberel.DI.B1.Version
{
    /// <summary>
    /// The version of SAP Business One of the connected company, as CINF keeps it: 920050 is
    /// 9.2 patch level 05.
    /// </summary>
    public static class SboVersion
    {
        public const int Sap92Pl05 = 920050;

        public static int GetVersion()
        {
            var connection = Connection.Instance;
            var sql = new SqlBuilder(connection.IsHana);
            return connection.Scalar<int>("SELECT " + sql.Quote("Version") + " FROM " + sql.TableRef(connection.ConnectionParameter.CompanyDb, "CINF"));
        }

        public static bool EqualOrMoreThenSap92Pl05() => GetVersion() >= Sap92Pl05;
    }

    /// <summary>The licence server of the installation (SLIC of the common database).</summary>
    public class LicenseServer : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string LSRV = "LSRV";
        }

        private readonly TableAdapterField m_LSRV = new TableAdapterField(FieldsName.LSRV, "Servidor de Licença", DbType.String, 254, isPk: true);

        public LicenseServer() : base("SLIC", false)
        {
            DBName = Connection.Instance.IsHana ? "SBOCOMMON" : "SBO-COMMON";
        }

        public override void Create()
        {
        }

        public string LSRV { get { return m_LSRV.GetString(); } set { m_LSRV.Value = value; } }

        public List<LicenseServer> GetAll() => FillCollection<LicenseServer>(new TableQuery(this));
    }
}
