/*
 * Builds a predicate that keeps only BoletoDeCobranca rows whose TipoCobranca appears in the
 * TiposCobranca list.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    public class FiltraBoletoCobrancaPorTipoCobranca : IFiltraBoletoCobrancaPorTipoCobranca
    {
        /// <summary>
        /// TiposCobranca is declared below; it is read through this instance when the query is
        /// translated.
        /// </summary>
        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
            => (b) => TiposCobranca.Contains(b.TipoCobranca);

        public List<int> TiposCobranca { get; set; }
    }
}
