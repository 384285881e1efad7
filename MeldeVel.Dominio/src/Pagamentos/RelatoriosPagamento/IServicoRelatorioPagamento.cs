/*
 * Declares the service that turns a FiltroRelatorioPagamento into a payment report PDF, returned
 * in a MemoryStream.
 */
using MeldeVel.Dominio.Pagamentos.RelatoriosPagamento.Filtros;
using System.IO;

namespace MeldeVel.Dominio.Pagamentos.RelatoriosPagamento
{
    public interface IServicoRelatorioPagamento
    {
        MemoryStream ObterRelatorioPdf(FiltroRelatorioPagamento filtroRelatorioPagamento);
    }
}
