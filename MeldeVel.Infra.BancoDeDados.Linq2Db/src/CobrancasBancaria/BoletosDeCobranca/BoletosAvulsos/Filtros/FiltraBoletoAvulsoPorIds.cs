/*
 * Builds a predicate that keeps only BoletoAvulso rows whose Codigo appears in the Ids list.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros
{
    public class FiltraBoletoAvulsoPorIds : IFiltraBoletoAvulsoPorIds
    {
        public List<int> Ids { get; set; }

        public Expression<Func<BoletoAvulso, bool>> ObterExpressaoParaFiltro()
        {
            // Codigo is the same key the repository uses for its lookups and deletes by id; Ids is
            // read when the query is translated.
            return (x) => Ids.Contains(x.Codigo);
        }
    }
}
