/*
 * Filters debit returns to rows whose Status is one of StatusIds, read from the property when the
 * expression is evaluated.
 */
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc;
using System.Collections.Generic;
using System.Linq.Expressions;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc.Filtros
{
    public class FiltroRetornoDeDebitoCcPorStatus : IFiltroRetornoDeDebitoCcPorStatus
    {
        public Expression<Func<RetornoDeDebitoCc, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return r => StatusIds.Contains(r.Status);
        }

        /// <summary>
        /// Integer status codes are compared directly with Status; an empty list matches nothing.
        /// </summary>
        public List<int> StatusIds { get; set; }
    }
}
