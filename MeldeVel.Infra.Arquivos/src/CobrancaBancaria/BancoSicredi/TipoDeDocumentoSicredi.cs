/*
 * String codes for Sicredi document kinds: "1" traditional, "2" book-entry.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi
{
    public class TipoDeDocumentoSicredi
    {
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }
}
