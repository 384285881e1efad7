/*
 * String codes "1" and "2" for the Banese document types Tradicional and Escritural.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese
{
    public class TipoDocumentoBanese
    {
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }
}
