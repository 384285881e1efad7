/*
 * Keeps return files whose StatusId appears in StatusIds, allowing several statuses in one query;
 * an empty list matches no row.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito.Filtros
{
    public class FiltraAdminCreditoRetornoPorStatus : IFiltraAdminCreditoRetornoPorStatus
    {
        public Expression<Func<AdminCreditoRetorno, bool>> ObterExpressaoParaFiltro()
        {
            return b => StatusIds.Contains(b.StatusId);
        }

        public List<int> StatusIds { get; set; }
    }
}
