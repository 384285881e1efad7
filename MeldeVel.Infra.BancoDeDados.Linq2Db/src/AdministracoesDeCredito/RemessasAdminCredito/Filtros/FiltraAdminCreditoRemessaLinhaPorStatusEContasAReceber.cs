/*
 * Gives a predicate keeping remittance lines that have one of the listed slip statuses and still
 * owe money on their instalment.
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
    /// Slip status in the list, and the receivable instalment still has a balance to pay.
    /// </summary>
    public class FiltraAdminCreditoRemessaLinhaPorStatusEContasAReceber : IFiltraAdminCreditoRemessaLinhaPorStatusEContasAReceber
    {
        public List<StatusDeBoletoEnum> BoletoStatus { get; set; }

        public Expression<Func<AdminCreditoRemessaLinha, bool>> ObterExpressaoParaFiltro()
        {
            var statusIds = BoletoStatus.Select(s => (int)s).ToList();
            // Both tests must pass, and the balance test is strict: a listed status with
            // SaldoDaParcela 0 is left out, as is any negative balance.
            return l => statusIds.Contains(l.BoletoStatus) && l.SaldoDaParcela > 0;
        }
    }
}
