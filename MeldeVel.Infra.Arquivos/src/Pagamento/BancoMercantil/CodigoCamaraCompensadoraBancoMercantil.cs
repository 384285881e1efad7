/*
 * Groups the clearing-house codes for DOC, TED and the financial-institution ISPB code as string
 * constants, so their leading zeros are kept.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil
{
    public class CodigoCamaraCompensadoraBancoMercantil
    {
        public const string CamaraCompensadoraParaDoc = "700";
        public const string CamaraCompensadoraParaTed = "018";
        public const string CamaraCompensadoraParaCodigoIspbInstituicaoFinanceira = "988";
    }
}
