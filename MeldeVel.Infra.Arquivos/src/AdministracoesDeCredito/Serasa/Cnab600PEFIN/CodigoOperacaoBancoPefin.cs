/*
 * String codes that mark an operation as an inclusion or an exclusion.
 */
namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN
{
    public class CodigoOperacaoBancoPefin
    {
        public const string Inclusao = "I";
        public const string Exclusao = "E";
    }
}
