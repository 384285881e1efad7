/*
 * Builds a predicate that keeps transfers whose Situacao is one of the integer values in
 * ListaDeSituacao.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.Filtros
{
    public class FiltraTransferenciaParaClientePorSituacao : IFiltraTransferenciaParaClientePorSituacao
    {
        /// <summary>
        /// Starts with an empty list, so a filter used without adding any values matches no
        /// transfer rather than all of them.
        /// </summary>
        public FiltraTransferenciaParaClientePorSituacao()
        {
            ListaDeSituacao = new List<int>();
        }
        public Expression<Func<TransferenciaParaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return (x) => ListaDeSituacao.Contains(x.Situacao);

        }

        public List<int> ListaDeSituacao { get; set; }
    }
}
