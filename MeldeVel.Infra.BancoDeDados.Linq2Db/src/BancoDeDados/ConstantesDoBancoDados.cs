/*
 * Names shared by the database layer: provider labels for runtime and for migrations,
 * configuration keys for connection strings, the SAP common database name for each engine, and the
 * add-on database name.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class ConstantesDoBancoDados
    {
        public static string Hana = "Hana";
        public static string Sql = "Sql";
        public static string SqlServerForMigration = "SqlServer";
        public static string HanaForMigration = "Hana";

        public const string CONECTION_STRING = "B1Connection";
        public const string CONECTION_STRING_ADDON = "AddOnConnection";
        public const string COMMONDB_NAME_SQL = "SBO-COMMON";
        public const string COMMONDB_NAME_HANA = "SBOCOMMON";

        public const string BancoDeDadosDoAddOn = "IxverentionBank";
    }
}
