/*
 * Builds a predicate on a remittance's processing start and end dates, comparing only their date
 * parts. Here only null counts as a missing bound, so `DateTime.MinValue` is used as a real limit.
 * With no bounds it returns null.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public class FiltroRemessaEExtratoPorDataProcessamento : IFiltroRemessaEExtratoPorDataProcessamento
    {
        public Expression<Func<RemessaEExtrato, bool>> ObterExpressaoLambdaParaFiltro()
        {

            if (DataDeInicio is not null && DataDeTermino is not null)
            {
                // Both the start and the end of processing must fall inside the inclusive range,
                // so a remittance that runs past `DataDeTermino` is excluded.
                return c =>  c.ProcessamentoInicio.Date >= DataDeInicio
                          && c.ProcessamentoInicio.Date <= DataDeTermino
                          && c.ProcessamentoFinal.Date >= DataDeInicio
                          && c.ProcessamentoFinal.Date <= DataDeTermino;
            }
            else if (DataDeInicio is null && DataDeTermino is not null)
            {
                // With only an upper bound, only the processing end date is checked.
                return c => c.ProcessamentoFinal.Date <= DataDeTermino;
            }
            else if (DataDeInicio is not null && DataDeTermino is null)
            {
                // With only a lower bound, only the processing start date is checked.
                return c => c.ProcessamentoInicio.Date >= DataDeInicio;
            }

            return null;
        }

        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
