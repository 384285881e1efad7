/*
 * Clearing-house codes for DOC, TED and Pix payments, kept as strings so their leading zeros are
 * written.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Enumeradores
{
    public class CodigosCamaraCompensadoraBancoAbc
    {
        public const string CamaraCompensadoraParaDoc = "700";
        public const string CamaraCompensadoraParaTed = "018";
        public const string CamaraCompensadoraParaPix = "009";
    }
}
