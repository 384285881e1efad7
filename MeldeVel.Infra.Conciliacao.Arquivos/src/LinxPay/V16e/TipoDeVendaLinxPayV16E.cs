/*
 * Sale-type letters; the LinxPay reader maps D and V to debit sales, and C or any unknown letter
 * to credit sales.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e
{
    public class TipoDeVendaLinxPayV16E
    {
        public const string TipoVendaDebito = "D";
        public const string TipoVendaCredito = "C";
        public const string TipoVendaVoucher = "V";
    }
}
