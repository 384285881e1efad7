/*
 * Two-digit document type codes; the remittance sends "06" when the bank emits the boleto,
 * otherwise "08".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul
{
    public class TipoDeDocumentoBanrisul
    {
        public const string CobrancaDireta = "04";
        public const string Escritural = "06";
        public const string CredenciadaBanrisul = "08";
        public const string TitulosTerceirosl = "09";
    }
}
