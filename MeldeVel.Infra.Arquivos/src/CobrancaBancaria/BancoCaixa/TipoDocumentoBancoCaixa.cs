/*
 * String codes for the Caixa document kind: "1" for traditional and "2" for escritural.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa
{
    public class TipoDocumentoBancoCaixa
    {
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }
}
