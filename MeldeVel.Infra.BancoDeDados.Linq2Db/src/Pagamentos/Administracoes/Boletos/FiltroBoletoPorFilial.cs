/*
 * Keeps boletos whose CodigoDaFilial appears in the CodigoDaFilial list; this class implements its
 * interface directly, not through FiltroBoleto.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorFilial : IFiltroBoletoPorFilial
    {
        public List<int> CodigoDaFilial { get; set; }

        public Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Contains becomes a membership test, so an empty list matches no boleto.
            return s => CodigoDaFilial.Contains(s.CodigoDaFilial);
        }
    }
}
