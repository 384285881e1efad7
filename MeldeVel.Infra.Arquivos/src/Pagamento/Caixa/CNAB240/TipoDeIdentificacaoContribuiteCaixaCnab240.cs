/*
 * String codes for the type of contributor identification in this CNAB 240 layout; no constant has
 * the value "5".
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    public class TipoDeIdentificacaoContribuiteCaixaCnab240
    {
        /// <summary>
        /// As strings, these codes can be assigned directly to string fields such as
        /// TipoDeInscricaoCedente.
        /// </summary>
        public const string CNPJ = "1";
        public const string CPF = "2";

        public const string NITPISPASEP = "3";
        public const string CEI = "4";
        public const string NB = "6";
        public const string NTitulo = "7";
        public const string DEBCAD = "8";
        public const string REFERENCIA = "9";
    }
}
