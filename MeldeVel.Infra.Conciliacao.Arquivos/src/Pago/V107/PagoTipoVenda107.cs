/*
 * Names the TipoVenda values of Pago1TransacaoV107: 0 none, 1 debit, 3 credit.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago.V107
{
    public class PagoTipoVenda107
    {
        public const int TipoVendaNenhuma = 0;
        public const int TipoVendaDebito = 1;
        public const int TipoVendaCredito = 3;
    }
}
