/*
 * Holds three three-digit clearing-house codes as strings, so the leading zero in "018" is kept
 * when written.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg
{
    public class CodigoCamaraCompensadoraBtg
    {
        public const string CamaraCompensadoraParaDoc = "700";
        public const string CamaraCompensadoraParaTed = "018";
        public const string CamaraCompensadoraParaCodigoIspbInstituicaoFinanceira = "988";
    }
}
