/*
 * Applies the same optional, inclusive range logic as the creation-date filter, but to
 * DataDoArquivo.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.Filtros;
using System;

using System.Linq.Expressions;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros
{
    public class FiltraImportacaoDeMovimentoDeCartaoPorDataDoExtrato : FiltraImportacaoDeMovimentoDeCartao, IFiltraImportacaoDeMovimentoDeCartaoPorDataDoExtrato, IFiltroPorPeriodo
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public override Expression<Func<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ImportacaoDeMovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio != null && DataDeTermino != null)
            {
                // The full DataDoArquivo value is compared without taking .Date. If DataDeTermino
                // is midnight, any later time on that day falls outside the range.
                return c => (c.DataDoArquivo >= DataDeInicio && c.DataDoArquivo <= DataDeTermino);
            }
            else if (DataDeInicio == null && DataDeTermino != null)
            {
                return c => (c.DataDoArquivo <= DataDeTermino);
            }
            else if (DataDeInicio != null && DataDeTermino == null)
            {
                return c => (c.DataDoArquivo >= DataDeInicio);
            }
            // Both bounds null yields a null expression, not a filter that accepts everything.
            return null;
        }
    }
}
