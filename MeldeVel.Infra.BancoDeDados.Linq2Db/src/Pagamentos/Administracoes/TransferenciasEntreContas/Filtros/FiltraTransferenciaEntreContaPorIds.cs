/*
 * Builds a filter that keeps transfers whose Id is in ListaDeIds, for the repository to join with
 * other filters.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasEntreContas.Filtros
{
    public class FiltraTransferenciaEntreContaPorIds : IFiltraTransferenciaEntreContaPorIds
    {
        public List<int> ListaDeIds { get; set; } = null!;

        public Expression<Func<TransferenciaEntreConta, bool>>? ObterExpressaoLambdaParaFiltro()
        {
            // The list is read when the query runs, not when this expression is built; an empty
            // list matches no transfer.
            return s => ListaDeIds.Contains(s.Id);
        }
    }
}
