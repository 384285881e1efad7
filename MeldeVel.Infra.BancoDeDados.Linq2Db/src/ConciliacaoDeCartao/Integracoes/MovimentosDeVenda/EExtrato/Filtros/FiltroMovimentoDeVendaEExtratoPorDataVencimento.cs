/*
 * Builds a predicate on a sale movement's due date, comparing only its date part against optional
 * inclusive bounds. A bound that is null or equal to `DateTime.MinValue` is treated as absent. Two
 * bounds give a range, one bound gives a one-sided test, and none returns null.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public class FiltroMovimentoDeVendaEExtratoPorDataVencimento : IFiltroMovimentoDeVendaEExtratoPorDataVencimento
    {
        public Expression<Func<MovimentoDeVendaEExtrato, bool>> ObterExpressaoLambdaParaFiltro()
        {

            // The `??` operator maps null to `MinValue`, so either form of "unset" takes the same
            // branch.
            if ((DataDeInicio ?? DateTime.MinValue) != DateTime.MinValue && (DataDeTermino ?? DateTime.MinValue) != DateTime.MinValue)
            {
                // A start bound with a time of day, such as 08:00, excludes rows from that same
                // day, because their date part is midnight and falls before it.
                return c => c.DataVencimento.Date >= DataDeInicio && c.DataVencimento.Date <= DataDeTermino;
            }
            else if ((DataDeInicio ?? DateTime.MinValue) == DateTime.MinValue && (DataDeTermino ?? DateTime.MinValue) != DateTime.MinValue)
            {
                return c => c.DataVencimento.Date <= DataDeTermino;
            }
            else if ((DataDeInicio ?? DateTime.MinValue) != DateTime.MinValue && (DataDeTermino ?? DateTime.MinValue) == DateTime.MinValue)
            {
                return c => c.DataVencimento.Date >= DataDeInicio;
            }

            return null;
        }

        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
