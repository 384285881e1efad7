/*
 * Filter object that matches partner contacts by part of their mobile number.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    public class FiltroParceiroContatoPorCelular : IFiltroParceiroContatoPorCelular
    {
        public string Celular { get; set; }

        public Expression<Func<ParceiroContato, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The null check drops contacts without a mobile number before Contains is evaluated.
            return c => c.Celular != null && c.Celular.Contains(Celular);
        }
    }
}
