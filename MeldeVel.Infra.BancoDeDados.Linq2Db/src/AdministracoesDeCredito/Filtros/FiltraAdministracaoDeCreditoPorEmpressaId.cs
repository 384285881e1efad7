/*
 * Filters credit administration file records to those whose EmpresaId is in a given list of
 * companies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Filtros
{
    /// <summary>
    /// An empty list matches no record.
    /// </summary>
    public class FiltraAdministracaoDeCreditoPorEmpressaId : IFiltraAdministracaoDeCreditoPorEmpressaId
    {
        public List<int> EmpresaIds { get; set; }

        public Expression<Func<ArquivosAdministracaoDeCredito, bool>> ObterExpressaoParaFiltro()
        {
            // EmpresaIds is read through the captured instance when the query runs, so later
            // changes to the list still apply.
            return a => EmpresaIds.Contains(a.EmpresaId);
        }
    }
}
