/*
 * Holds two three-digit clearing-chamber codes as string constants, one for DOC and one for TED.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Enumeradores
{
    public class CodigosCamaraCompensadoraVotorantim
    {
        public const string CamaraCompensadoraParaDoc = "700";

        public const string CamaraCompensadoraParaTed = "018";
    }
}
