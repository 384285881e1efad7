/*
 * Narrows payment orders to a list of statuses given as ints.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros
{
    public interface IFiltraOrdemDePagamentoPorStatus : IFiltraOrdemDePagamento
    {
        List<int> ListaDeStatus { get; set; }
    }
}
