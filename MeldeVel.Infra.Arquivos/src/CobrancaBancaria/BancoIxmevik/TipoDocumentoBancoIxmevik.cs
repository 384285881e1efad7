/*
 * String codes for the bank 637 document type: not informed, Tradicional or Escritural.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik {
    public class TipoDocumentoBancoIxmevik {
        public const string NaoInformado = "0";
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }
}
