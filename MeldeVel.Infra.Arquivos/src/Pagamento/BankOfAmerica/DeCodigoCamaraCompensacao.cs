/*
 * Three-digit clearing-house codes, held as strings so a leading zero, as in "018", is kept.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica
{
    public class DeCodigoCamaraCompensacao
    {
        public const string CamaraCompensadoraParaDoc = "700";
        public const string CamaraCompensadoraParaTed = "018";
        public const string CamaraCompensadoraParaCodigoIspbInstituicaoFinanceira = "988";
    }
}
