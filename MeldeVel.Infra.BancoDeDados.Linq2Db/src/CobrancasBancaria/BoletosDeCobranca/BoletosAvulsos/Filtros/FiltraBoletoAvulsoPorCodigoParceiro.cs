/*
 * Builds a predicate that keeps only BoletoAvulso rows whose ParceiroCodigo equals CodigoParceiro.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros
{
    public class FiltraBoletoAvulsoPorCodigoParceiro : IFiltraBoletoAvulsoPorCodigoParceiro
    {
        /// <summary>
        /// Codigo do cliente
        /// </summary>
        public string CodigoParceiro { get; set; }
        public Expression<Func<BoletoAvulso, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda captures this instance, so CodigoParceiro is read when the query is
            // translated, not when this method returns; a later assignment changes the filter.
            return b => b.ParceiroCodigo == CodigoParceiro;
        }
    }
}
