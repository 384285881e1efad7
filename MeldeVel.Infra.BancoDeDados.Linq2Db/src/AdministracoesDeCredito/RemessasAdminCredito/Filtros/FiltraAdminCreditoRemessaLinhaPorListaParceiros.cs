/*
 * Gives a predicate keeping remittance lines whose partner code is one of ParceirosCodigo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.Filtros
{
    /// <summary>
    /// An empty list matches no line.
    /// </summary>
    public class FiltraAdminCreditoRemessaLinhaPorListaParceiros : IFiltraAdminCreditoRemessaLinhaPorListaParceiros
    {
        public List<string> ParceirosCodigo { get; set; }

        public Expression<Func<AdminCreditoRemessaLinha, bool>> ObterExpressaoParaFiltro()
        {
            // ParceirosCodigo is read through this when the expression is translated, not when it
            // is returned, so later edits to the list still count.
            return l => ParceirosCodigo.Contains(l.ParceiroCodigo);
        }
    }
}
