/*
 * Builds a predicate that keeps only BoletoAvulso rows whose StatusId appears in the StatusIds
 * list.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros
{
    public class FiltraBoletoAvulsoPorStatusIds : IFiltraBoletoAvulsoPorStatusIds
    {
        public List<int> StatusIds { get; set; }
        public Expression<Func<BoletoAvulso, bool>> ObterExpressaoParaFiltro()
        {
            // StatusIds is reached through this instance, so the list's contents at query
            // translation time decide which statuses match.
            return (b) => StatusIds.Contains(b.StatusId);
        }
    }
}
