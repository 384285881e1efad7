/*
 * Filter object that matches the contacts of one partner by its exact ParceiroCodigo.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    public class FiltroParceiroContatoPorParceiroCodigo : IFiltroParceiroContatoPorParceiroCodigo
    {
        public string ParceiroCodigo { get; set; }

        public Expression<Func<ParceiroContato, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Exact equality, unlike the other contact filters, which match substrings.
            return c => c.ParceiroCodigo == ParceiroCodigo;
        }
    }
}
