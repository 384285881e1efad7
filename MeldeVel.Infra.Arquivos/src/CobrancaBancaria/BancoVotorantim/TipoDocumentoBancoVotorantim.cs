/*
 * Two one-character codes, "1" and "2", naming the document kinds.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim
{
    public class TipoDocumentoBancoVotorantim
    {
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }
}
