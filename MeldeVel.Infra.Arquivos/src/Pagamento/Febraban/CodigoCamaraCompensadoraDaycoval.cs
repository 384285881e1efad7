/*
 * Three-character clearing chamber codes for DOC, TED and transfers identified by an institution's
 * ISPB code.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban
{
    public class CodigoCamaraCompensadoraDaycoval
    {
        public const string CamaraCompensadoraParaDoc = "700";

        public const string CamaraCompensadoraParaTed = "018";

        public const string CamaraCompensadoraParaCodigoIspbInstituicaoFinanceira = "988";
    }
}
