/*
 * Supplies a predicate that keeps only remittance lines whose BoletoId is absent from
 * BoletosNaoListaveis, so it can be ANDed with other line filters into one query.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.Filtros
{
    public class FiltraAdminCreditoRemessaLinhaPorBoletosNaoListaveis : IFiltraAdminCreditoRemessaLinhaPorBoletosNaoListaveis
    {
        public Expression<Func<AdminCreditoRemessaLinha, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda captures this instance, not a copy of the list.
            return b => !BoletosNaoListaveis.Contains(b.BoletoId);
        }

        public List<int> BoletosNaoListaveis { get; set; }
    }
}
