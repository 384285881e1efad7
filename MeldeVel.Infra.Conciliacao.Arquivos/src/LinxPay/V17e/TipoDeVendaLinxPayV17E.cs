/*
 * Transaction type letters for LinxPay V1.7e; for non-forecast entries, debit, voucher and QR code
 * map to CartaoRv and credit maps to CartaoRo.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e
{
    public class TipoDeVendaLinxPayV17E
    {
        public const string TipoVendaDebito = "D";

        public const string TipoVendaCredito = "C";

        public const string TipoVendaVoucher = "V";

        public const string TipoVendaQrCode = "Q";
    }
}
