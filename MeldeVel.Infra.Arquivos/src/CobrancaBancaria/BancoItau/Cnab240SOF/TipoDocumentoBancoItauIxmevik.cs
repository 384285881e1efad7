/*
 * Document type codes as single-digit strings, from 0 (not informed) to 2.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF
{
    public class TipoDocumentoBancoItauIxmevik
    {
        public const string NaoInformado = "0";

        public const string Tradicional = "1";

        public const string Escritural = "2";
    }
}
