/*
 * Builds a predicate keeping remittances whose Status appears in StatusIds.
 */
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca.Filtros
{
    public class FiltraRemessaCobrancaPorStatus : IFiltraRemessaCobrancaPorStatus
    {
        public Expression<Func<RemessaCobranca, bool>> ObterExpressaoParaFiltro()
        {
            // StatusIds is read through the captured instance when the query runs, and LINQ
            // providers translate Contains on a list into an IN test over its values.
            return s => StatusIds.Contains(s.Status);
        }

        public List<int> StatusIds { get; set; }

    }
}
