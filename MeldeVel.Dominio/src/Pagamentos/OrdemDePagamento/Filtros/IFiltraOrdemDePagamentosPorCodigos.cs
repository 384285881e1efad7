/*
 * Narrows payment orders to a list of order ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros
{
    public interface IFiltraOrdemDePagamentosPorCodigos : IFiltraOrdemDePagamento
    {
        List<int> ListaIds { get; set; }
    }
}
