/*
 * Gives a predicate keeping remittance lines whose slip status is one of BoletoStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.Filtros
{
    /// <summary>
    /// The enum values are compared with the stored int slip status.
    /// </summary>
    public class FiltraAdminCreditoRemessaLinhaPorStatusBoleto : IFiltraAdminCreditoRemessaLinhaPorStatusBoleto
    {
        public List<StatusDeBoletoEnum> BoletoStatus { get; set; }

        public Expression<Func<AdminCreditoRemessaLinha, bool>> ObterExpressaoParaFiltro()
        {
            // Conversion happens at this call: members with ints 1 and 4 become the list {1, 4},
            // which the query then tests against the stored status; a null BoletoStatus throws in
            // Select.
            var statusIds = BoletoStatus.Select(s => (int)s).ToList();
            return l => statusIds.Contains(l.BoletoStatus);
        }
    }
}
