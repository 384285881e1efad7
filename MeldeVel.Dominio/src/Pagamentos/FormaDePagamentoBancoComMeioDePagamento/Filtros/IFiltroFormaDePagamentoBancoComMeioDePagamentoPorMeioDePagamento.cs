/*
 * Narrows the payment-form link filter by one TiposDeMeioPagamento value from the Administracoes
 * namespace.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;

namespace MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros
{
    public interface IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento : IFiltroFormaDePagamentoBancoComMeioDePagamento
    {
        TiposDeMeioPagamento MeioDePagamento { get; set; }
    }
}
