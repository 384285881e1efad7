/*
 * Builds a predicate that keeps transfers whose Status is one of the integer values in
 * ListaDeStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.Filtros
{
    public class FiltraTransferenciaParaClientePorStatus : IFiltraTransferenciaParaClientePorStatus
    {
        /// <summary>
        /// Starts with an empty list, so a filter used without adding any values matches no
        /// transfer rather than all of them.
        /// </summary>
        public FiltraTransferenciaParaClientePorStatus()
        {
            ListaDeStatus = new List<int>();
        }
        public Expression<Func<TransferenciaParaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return (x) => ListaDeStatus.Contains(x.Status);

        }

        public List<int> ListaDeStatus { get; set; }
    }
}
