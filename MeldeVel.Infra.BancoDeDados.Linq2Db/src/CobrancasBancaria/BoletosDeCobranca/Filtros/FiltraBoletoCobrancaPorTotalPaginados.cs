/*
 * Carries a page size in RegistrosPaginados but contributes no row predicate, because
 * ObterExpressaoParaFiltro always returns null.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    public class FiltraBoletoCobrancaPorTotalPaginados : IFiltraBoletoCobrancaPorTotalPaginados
    {
        /// <summary>
        /// Null marks this as a filter with no row condition; RegistrosPaginados plays no part in
        /// the expression.
        /// </summary>
        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
            => null;

        public int RegistrosPaginados { get; set; }
    }
}
