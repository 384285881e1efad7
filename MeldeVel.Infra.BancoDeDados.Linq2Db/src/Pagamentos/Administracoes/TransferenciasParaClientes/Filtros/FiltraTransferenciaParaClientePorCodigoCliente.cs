/*
 * Builds a query predicate that keeps transfers whose CodigoCliente equals this object's
 * CodigoCliente, for the repository to combine with other filters.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.Filtros
{
    public class FiltraTransferenciaParaClientePorCodigoCliente : IFiltraTransferenciaParaClientePorCodigoCliente
    {
        public Expression<Func<TransferenciaParaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The expression reads the property when it is evaluated, so a later change to
            // CodigoCliente still affects the query.
            return x => x.CodigoCliente == CodigoCliente;
        }

        public string CodigoCliente
        {
            get; set;
        }
    }
}
