/*
 * Declares the step that renders a given list of RelatorioPagamento rows, together with their
 * filter, into a PDF held in a MemoryStream.
 */
using MeldeVel.Dominio.Pagamentos.RelatoriosPagamento.Filtros;
using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Dominio.Pagamentos.RelatoriosPagamento
{
    public interface ITodosOsRelatorioDePagamento
    {
        MemoryStream ObterRelatorioPdf(List<RelatorioPagamento> relatoriosPagamento, 
            FiltroRelatorioPagamento filtroRelatorioPagamento);
    }
}
