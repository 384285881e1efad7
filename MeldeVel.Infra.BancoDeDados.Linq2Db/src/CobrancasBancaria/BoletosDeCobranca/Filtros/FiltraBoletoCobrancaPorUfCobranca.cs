/*
 * Builds a predicate that keeps only BoletoDeCobranca rows whose UfCobranca equals this filter's
 * UfCobranca.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    public class FiltraBoletoCobrancaPorUfCobranca : IFiltraBoletoCobrancaPorUfCobranca
    {
        public string UfCobranca { get; set; }
        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
            => (b) => b.UfCobranca == UfCobranca;
    }
}
