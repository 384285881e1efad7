/*
 * Narrows the payment-form link filter by one TiposDeTransferenciaEnum value taken from the
 * Administracoes.Transferencia namespace.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;

namespace MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros
{
    public interface IFiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia : IFiltroFormaDePagamentoBancoComMeioDePagamento
    {
        TiposDeTransferenciaEnum TipoDeTransferencia { get; set; }
    }
}
