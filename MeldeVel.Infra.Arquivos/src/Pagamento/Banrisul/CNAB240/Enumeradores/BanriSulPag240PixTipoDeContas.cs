/*
 * Two-digit account-type codes, held as static strings so the leading zero is kept.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Enumeradores
{
    public class BanriSulPag240PixTipoDeContas
    {
        public static string ContaCorrente = "01";
        public static string ContaPagamento = "02";
        public static string ContaPoupaca = "03";
    }
}
