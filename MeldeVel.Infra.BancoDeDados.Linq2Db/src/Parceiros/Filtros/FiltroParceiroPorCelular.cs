/*
 * Filter object that matches partners by part of their mobile number.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    public class FiltroParceiroPorCelular : IFiltroParceiroPorCelular
    {
        public string Celular { get; set; }

        public Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The null check drops partners without a mobile number before Contains is evaluated.
            return p => p.Celular != null && p.Celular.Contains(Celular);
        }
    }
}
