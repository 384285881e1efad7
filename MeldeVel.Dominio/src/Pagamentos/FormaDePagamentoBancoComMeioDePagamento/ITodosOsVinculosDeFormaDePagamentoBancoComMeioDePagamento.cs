/*
 * Declares read-only access to links between bank payment forms and payment means: one by code,
 * all, or those matching filters.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;

namespace MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento
{
    public interface ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento
    {
        VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterPor(int codigo);
        /// <summary>
        /// Because of params, any number of payment-form link filters may be passed, including
        /// none.
        /// </summary>
        IEnumerable<VinculoDeFormaDePagamentoBancoComMeioDePagamento> ObterPor(params IFiltroFormaDePagamentoBancoComMeioDePagamento[] filtros);
        IEnumerable<VinculoDeFormaDePagamentoBancoComMeioDePagamento> Todos();
    }
}
