/*
 * Builds a condition on whether an installment is linked to a payment from two independent flags.
 * When both are set, the conditions are combined with OR.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorPagamentoVinculado : FiltroParaParcela, IFiltroPorPagamentoVinculado
    {
        public bool ComPagamentoVinculado { get; set; }

        public bool SemPagamentoVinculado { get; set; }

        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            Expression<Func<Parcela, bool>> filtro = null;

            // With this flag set, any positive payment code counts as linked.
            if (this.ComPagamentoVinculado)
                filtro = s => s.CodigoDoPagamento > 0;

            if (this.SemPagamentoVinculado)
            {
                // If the first condition exists, this one is ORed onto it; otherwise it stands
                // alone.
                filtro = filtro == null
                    ? s => s.CodigoDoPagamento.ToString().Equals(null)
                    : filtro.CombinarComAClausulaOr(s => s.CodigoDoPagamento.ToString().Equals(null));
            }

            // With neither flag set, the method returns null and no condition applies.
            return filtro;
        }
    }
}
