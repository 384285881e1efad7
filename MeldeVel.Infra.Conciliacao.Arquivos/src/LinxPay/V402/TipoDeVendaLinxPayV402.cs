/*
 * Single-letter sale type codes, kept as string constants so they can be compared directly with
 * text read from fixed-width fields.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    public class TipoDeVendaLinxPayV402
    {
        public const string TipoVendaDebito = "D";
        public const string TipoVendaCredito = "C";
        public const string TipoVendaVoucher = "V";
        public const string TipoVendaQrCode = "Q";
        public const string TipoVendaBoleto = "B";
        public const string TipoVendaPix = "P";
    }
}
