/*
 * Two string codes: "1" for Tradicional and "2" for Escritural.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio
{
    public class TipoDocumentoBancoTornevio
    {
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }
}
