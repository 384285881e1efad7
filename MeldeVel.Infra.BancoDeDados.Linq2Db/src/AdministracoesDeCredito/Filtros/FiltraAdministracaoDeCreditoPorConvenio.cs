/*
 * Filters credit administration file records to a single agreement.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Filtros
{
    public class FiltraAdministracaoDeCreditoPorConvenio : IFiltraAdministracaoDeCreditoPorConvenio
    {
        public int ConvenioId { get; set; }

        public Expression<Func<ArquivosAdministracaoDeCredito, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda captures this, so ConvenioId is read when the query runs, not when the
            // expression is built.
            return a => a.ConvenioId == ConvenioId;
        }
    }
}
