/*
 * Builds database-specific SQL text from the shared connection: the null-replacement function is
 * chosen by whether the connection is HANA, and the extension methods put the IV_IB_ prefix on
 * table names.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common
{
    public static class DataBaseConstants
    {
        public static string HanaIsnullFunction = "IFNULL";
        public static string SqlServerIsnullFunction = "IsNull";

        public static string ObterFuncaoIsNullDoBancoDeDados()
        {
            return Obberel.DI.Connection.Instance.IsHana ? HanaIsnullFunction : SqlServerIsnullFunction;
        }

        public static string PrefixoDeTabela(this string objectName)
        {
            return $"IV_IB_{objectName}";
        }

        public static string ObterPrefixoDeTabelaCobranca(this string nomeDaTabela)
        {
            return $"IV_IB_{nomeDaTabela}";
        }

        /// <summary>
        /// Adds the prefix only in a hosted environment; otherwise it returns the name unchanged,
        /// or an empty string when the name is null.
        /// </summary>
        public static string ObterPrefixoDaMigrationCobranca(this string objectName)
        {
            return Obberel.DI.Connection.Instance.ConnectionParameter.IsHostedEnvironment
                ? $"IV_IB_{objectName}"
                : objectName ?? "";
        }
    }
}
