using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    /// <summary>
    /// Carries the row limit; the repository applies it, so no predicate is returned.
    /// </summary>
    public class FiltroParceiroPorLimitarLinha : IFiltroParceiroPorLimitarLinha
    {
        public int LimiteRegistro { get; set; }

        public Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return null;
        }
    }
}
