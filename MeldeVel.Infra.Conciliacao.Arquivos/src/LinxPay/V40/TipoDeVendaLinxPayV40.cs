/*
 * Names the one-letter sale types: D debit, C credit, V voucher, Q QR code and B boleto.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    public class TipoDeVendaLinxPayV40
    {
        public const string TipoVendaDebito = "D";
        public const string TipoVendaCredito = "C";
        public const string TipoVendaVoucher = "V";
        public const string TipoVendaQrCode = "Q";
        public const string TipoVendaBoleto = "B";
    }
}
