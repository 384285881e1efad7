/*
 * Builds a predicate that keeps only the transfers whose Id appears in ListaDeIds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.Filtros
{
    public class FiltraTransferenciaParaClientePorIds : IFiltraTransferenciaParaClientePorIds
    {
        public Expression<Func<TransferenciaParaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {

            // An empty ListaDeIds matches no transfer, and the list is read when the query runs
            // rather than here.
            return s => ListaDeIds.Contains(s.Id);
        }

        public List<int> ListaDeIds
        {
            get; set;
        }
    }
}
