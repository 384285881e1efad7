/*
 * Keeps payments whose BoletoId is in ListaDeIds, comparing long ids. If ids 10 and 20 are listed,
 * only those two boletos remain, and an empty list keeps none.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorIds : IFiltroPagamentoPorIds
    {
        public List<long> ListaDeIds { get; set; }
        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => ListaDeIds.Contains(c.BoletoId);
        }
    }
}
