/*
 * Selects open installments, closed ones or both by comparing CodigoDoStatusDaParcela with status
 * codes taken from the Parcela domain type. With neither flag set, no condition results.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorStatusDaParcela : FiltroParaParcela, IFiltroPorStatusDaParcela
    {
        public bool ParcelasAbertas { get; set; }
        public bool ParcelasFechadas { get; set; }

        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            Expression<Func<Parcela, bool>> filtro = null;

            if (this.ParcelasAbertas)
            {
                // A temporary Parcela with Status set gives the matching code string, so the code
                // is not written into this filter.
                string codigoDoStatusDaParcela = new Parcela
                {
                    Status = StatusDaParcela.Aberto
                }.CodigoDoStatusDaParcela;

                // The code is captured as a local, so the expression holds a fixed string.
                filtro = s => s.CodigoDoStatusDaParcela == codigoDoStatusDaParcela;
            }

            if (this.ParcelasFechadas)
            {
                string codigoDoStatusDaParcelaFechada = new Parcela
                {
                    Status = StatusDaParcela.Fechado
                }.CodigoDoStatusDaParcela;

                // With both flags set, the closed condition is ORed onto the open one, so both
                // statuses pass.
                filtro = filtro == null
                    ? s => s.CodigoDoStatusDaParcela == codigoDoStatusDaParcelaFechada
                    : filtro.CombinarComAClausulaOr(s => s.CodigoDoStatusDaParcela == codigoDoStatusDaParcelaFechada);
            }

            // With neither flag set, this returns null, meaning no status condition.
            return filtro;
        }
    }
}
