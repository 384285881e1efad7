/*
 * Filters debit returns to rows whose ContratoId is in ContratoIds. The lambda captures this
 * object, so the list's contents when the expression is evaluated decide the match.
 */
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros;
using System.Linq.Expressions;
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc.Filtros
{
    public class FiltroRetornoDeDebitoCcPorContrato : IFiltroRetornoDeDebitoCcPorContrato
    {
        public Expression<Func<RetornoDeDebitoCc, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return r => ContratoIds.Contains(r.ContratoId);
        }

        /// <summary>
        /// An empty list matches no row.
        /// </summary>
        public List<int> ContratoIds { get; set; }
    }
}
