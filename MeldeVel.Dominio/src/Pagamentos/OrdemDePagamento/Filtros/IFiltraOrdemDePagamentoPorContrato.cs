/*
 * Narrows payment orders to a list of contract codes.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros
{
    public interface IFiltraOrdemDePagamentoPorContrato : IFiltraOrdemDePagamento
    {
        List<int> ContratosCodigo { get; set; }
    }
}
