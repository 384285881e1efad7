/*
 * Narrows the payment-form link filter by one TiposDeFormaDePagamentoBancoEnum value taken from
 * the Administracoes namespace.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;

namespace MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros
{
    public interface IFiltroFormaDePagamentoBancoComMeioDePagamentoPorFormaDePagamento : IFiltroFormaDePagamentoBancoComMeioDePagamento
    {
        TiposDeFormaDePagamentoBancoEnum FormaDePagamentoBanco { get; set; }
    }
}
