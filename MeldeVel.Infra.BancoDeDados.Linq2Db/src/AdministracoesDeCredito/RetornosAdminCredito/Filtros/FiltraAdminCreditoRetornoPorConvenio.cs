/*
 * Restricts bureau return files to one agreement: the predicate matches rows whose ConvenioId
 * equals this filter's ConvenioId, which is read through the captured instance.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito.Filtros
{
    public class FiltraAdminCreditoRetornoPorConvenio : IFiltraAdminCreditoRetornoPorConvenio
    {
        public int ConvenioId { get; set; }

        public Expression<Func<AdminCreditoRetorno, bool>> ObterExpressaoParaFiltro()
        {
            return b => b.ConvenioId == ConvenioId;
        }
    }
}
