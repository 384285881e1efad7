/*
 * Gives a predicate keeping remittance lines of exactly one partner code, compared by equality;
 * the list filter in this namespace covers several partners at once.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.Filtros
{
    public class FiltraAdminCreditoRemessaLinhaPorParceiro : IFiltraAdminCreditoRemessaLinhaPorParceiro
    {
        public string ParceiroCodigo { get; set; }

        public Expression<Func<AdminCreditoRemessaLinha, bool>> ObterExpressaoParaFiltro()
        {
            return l => l.ParceiroCodigo == ParceiroCodigo;
        }
    }
}
