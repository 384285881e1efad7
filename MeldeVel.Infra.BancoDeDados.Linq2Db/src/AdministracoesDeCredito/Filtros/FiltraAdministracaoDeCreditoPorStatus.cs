/*
 * Filters credit administration file records to those whose nullable AdminCreditoStatus is among
 * the given status ids.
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
    /// Records without a credit-administration status never match; an empty list matches none.
    /// </summary>
    public class FiltraAdministracaoDeCreditoPorStatus : IFiltraAdministracaoDeCreditoPorStatus
    {
        public List<int> StatusIds { get; set; }

        public Expression<Func<ArquivosAdministracaoDeCredito, bool>> ObterExpressaoParaFiltro()
        {
            // The && short-circuits, so Value is read only after HasValue holds, which keeps the
            // predicate from throwing if it is compiled and run in memory.
            return a => a.AdminCreditoStatus.HasValue && StatusIds.Contains(a.AdminCreditoStatus.Value);
        }
    }
}
