/*
 * Builds an optional date range on the day part of DataDeCriacao. Either bound may be left null,
 * and both bounds are inclusive.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.Filtros;
using System;

using System.Linq.Expressions;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros
{
    public class FiltraImportacaoDeMovimentoDeCartaoPorDataDeCriacao : FiltraImportacaoDeMovimentoDeCartao, IFiltraImportacaoDeMovimentoDeCartaoPorDataDeCriacao, IFiltroPorPeriodo
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }

        public override Expression<Func<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ImportacaoDeMovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (DataDeInicio != null && DataDeTermino != null)
            {
                // Comparing .Date drops the time of day. For example, a record created at 15:30 on
                // the end date still passes when DataDeTermino is midnight of that day.
                return c => (c.DataDeCriacao.Date >= DataDeInicio && c.DataDeCriacao.Date <= DataDeTermino);
            }
            else if (DataDeInicio == null && DataDeTermino != null)
            {
                return c => (c.DataDeCriacao.Date <= DataDeTermino);
            }
            else if (DataDeInicio != null && DataDeTermino == null)
            {
                return c => (c.DataDeCriacao.Date >= DataDeInicio);
            }
            // With neither bound set no expression is returned, so callers get null rather than a
            // match-all filter.
            return null;
        }
    }
}
