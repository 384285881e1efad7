/*
 * Turns object names into table names with the "IV_IB_" prefix. The migration form adds the prefix
 * only in cloud environments, as read from the static TipoDeAmbiente, which must be assigned
 * before PrefixoDaMigrationCobranca or EhAmbienteCcc is called.
 */
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public static class ExtencoesParaObjetosDoBancoDeDados
    {
        public static ITipoDeAmbiente TipoDeAmbiente { get; set; }
        public static string PrefixoDeTabela(this string objectName)
        {
            return $"IV_IB_{objectName}";
        }

        public static string PrefixoDaCobranca(this string objectName)
        {
            return $"IV_IB_{objectName}";
        }
        
        public static string PrefixoDaMigrationCobranca(this string objectName)
        {
            // Example: "Banco" gives "IV_IB_Banco" in the cloud and "Banco" otherwise.
            var nomeDoObjeto = TipoDeAmbiente.AmbienteCloud ? $"IV_IB_{objectName}" : objectName;
            return $"{nomeDoObjeto}";
        }

        // Plain-call forms for the files that import this class with "using static", which brings the extension
        // methods above in only for extension calls ("X".PrefixoDeTabela()), not for PrefixoDeTabela("X").
        public static string PrefixoDeTabela(string objectName, bool chamadaSimples = true) => objectName.PrefixoDeTabela();
        public static string PrefixoDaCobranca(string objectName, bool chamadaSimples = true) => objectName.PrefixoDaCobranca();
        public static string PrefixoDaMigrationCobranca(string objectName, bool chamadaSimples = true) => objectName.PrefixoDaMigrationCobranca();

        public static bool EhAmbienteCcc()
        {
            return TipoDeAmbiente.AmbienteCloud;
        }
    }
}
