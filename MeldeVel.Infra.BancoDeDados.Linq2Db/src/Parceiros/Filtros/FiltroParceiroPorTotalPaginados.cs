using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    /// <summary>
    /// Carries the number of rows to skip; the repository applies it, so no predicate is returned.
    /// </summary>
    public class FiltroParceiroPorTotalPaginados : IFiltroParceiroPorTotalPaginados
    {
        public int RegistrosPaginados { get; set; }

        public Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return null;
        }
    }
}
