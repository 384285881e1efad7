/*
 * Three-digit clearing-house codes for Sicredi DOC and TED transfers, each sized to fill a
 * three-character field.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Enumeradores
{
    public class CodigosCamaraCompensadoraSicredi
    {
        public const string CamaraCompensadoraParaDoc = "700";
        public const string CamaraCompensadoraParaTed = "018";
    }
}
