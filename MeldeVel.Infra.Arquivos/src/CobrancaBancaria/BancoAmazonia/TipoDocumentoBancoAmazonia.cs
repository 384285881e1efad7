/*
 * String codes for the document type: "1" Tradicional, "2" Escritural.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia
{
    public class TipoDocumentoBancoAmazonia
    {
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }
}
