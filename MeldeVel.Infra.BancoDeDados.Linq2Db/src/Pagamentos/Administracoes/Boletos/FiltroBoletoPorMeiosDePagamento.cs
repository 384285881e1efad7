/*
 * Keeps boletos whose TipoMeioPagamento is one of the MeiosDePagamento values; this class
 * implements its interface directly, without the FiltroBoleto base.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorMeiosDePagamento : IFiltroBoletoPorMeiosDePagamento
    {
        public List<int> MeiosDePagamento { get; set; }

        public Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // An empty list gives a predicate that no boleto satisfies.
            return c => MeiosDePagamento.Contains(c.TipoMeioPagamento);
        }
    }
}
