/*
 * Builds a predicate that keeps only BoletoAvulso rows whose FormaDePagamento equals this filter's
 * FormaDePagamento.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros
{
    public class FiltraBoletoAvulsoPorFormaDePagamento : IFiltraBoletoAvulsoPorFormaDePagamento
    {
        public string FormaDePagamento { get; set; }
        public Expression<Func<BoletoAvulso, bool>> ObterExpressaoParaFiltro()
        {
            // The property is captured through this instance and read when the query is
            // translated, not when the expression is built.
            return b => b.FormaDePagamento == FormaDePagamento;
        }
    }
}
