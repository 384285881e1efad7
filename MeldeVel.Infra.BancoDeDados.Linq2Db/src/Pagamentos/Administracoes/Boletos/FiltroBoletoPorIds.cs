/*
 * Selects boletos whose BoeKey is in ListaDeIds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorIds : FiltroBoleto, IFiltroBoletoPorIds
    {
        public List<long> ListaDeIds
        {
            get; set;
        }
        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Tests BoeKey for membership in a List<long>; duplicate ids in the list change
            // nothing, and an empty list matches no boleto.
            return c => ListaDeIds.Contains(c.BoeKey);
        }
    }
}
