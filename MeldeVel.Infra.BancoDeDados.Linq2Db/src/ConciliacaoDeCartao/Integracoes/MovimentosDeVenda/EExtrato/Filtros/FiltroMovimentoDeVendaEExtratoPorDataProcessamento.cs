/*
 * Builds a predicate on a sale movement's processing date, comparing only its date part. A null
 * bound and a bound equal to `DateTime.MinValue` both count as unset. With both bounds set it
 * keeps dates inclusively between them, with one bound it filters on that side only, and with
 * neither it returns null so no filter is applied.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros
{
    public class FiltroMovimentoDeVendaEExtratoPorDataProcessamento : IFiltroMovimentoDeVendaEExtratoPorDataProcessamento
    {
        public Expression<Func<MovimentoDeVendaEExtrato, bool>> ObterExpressaoLambdaParaFiltro()
        {

            // `GetValueOrDefault` turns null into `MinValue`, which is how both cases collapse
            // into "unset".
            if (DataDeInicio.GetValueOrDefault() != DateTime.MinValue && DataDeTermino.GetValueOrDefault() != DateTime.MinValue)
            {
                // The bounds are used unchanged, so a `DataDeTermino` carrying 10:00 still admits
                // rows from that day, since their date part is midnight.
                return c => c.DataProcessamento.Date >= DataDeInicio && c.DataProcessamento.Date <= DataDeTermino;
            }
            else if (DataDeInicio.GetValueOrDefault() == DateTime.MinValue && DataDeTermino.GetValueOrDefault() != DateTime.MinValue)
            {
                return c => c.DataProcessamento.Date <= DataDeTermino;
            }
            else if (DataDeInicio.GetValueOrDefault() != DateTime.MinValue && DataDeTermino.GetValueOrDefault() == DateTime.MinValue)
            {
                return c => c.DataProcessamento.Date >= DataDeInicio;
            }

            return null;
        }

        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
    }
}
