/*
 * Gives a predicate keeping remittance lines whose credit administration status is one of
 * StatusEnum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Dominio.AdministracoesDeCredito;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.Filtros
{
    /// <summary>
    /// The enum values are compared with the stored int status.
    /// </summary>
    public class FiltraAdminCreditoRemessaLinhaPorStatusAdmCredito : IFiltraAdminCreditoRemessaLinhaPorStatusAdmCredito
    {
        public List<AdminCreditoStatusEnum> StatusEnum { get; set; }

        public Expression<Func<AdminCreditoRemessaLinha, bool>> ObterExpressaoParaFiltro()
        {
            // The ints are copied now, so editing StatusEnum afterwards does not change an
            // expression already returned; a null StatusEnum throws here in Select, before any
            // query exists.
            var statusIds = StatusEnum.Select(s => (int)s).ToList();
            return l => statusIds.Contains(l.AdminCreditoStatus);
        }
    }
}
