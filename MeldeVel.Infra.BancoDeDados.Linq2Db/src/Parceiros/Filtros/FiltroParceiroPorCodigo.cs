/*
 * Filter object that matches a partner by exact Codigo.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    public class FiltroParceiroPorCodigo : IFiltroParceiroPorCodigo
    {
        public string Codigo { get; set; }

        public Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Plain equality on the code, so partial codes do not match.
            return p => p.Codigo == Codigo;
        }
    }
}
