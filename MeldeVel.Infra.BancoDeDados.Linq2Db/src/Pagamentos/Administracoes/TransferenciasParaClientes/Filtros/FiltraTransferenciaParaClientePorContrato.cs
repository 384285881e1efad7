/*
 * Builds a predicate that keeps transfers whose ContratoOrigem is one of the codes held in
 * ContratosCodigo.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.Filtros
{
    public class FiltraTransferenciaParaClientePorContrato : IFiltraTransferenciaParaClientePorContrato
    {
        public List<int> ContratosCodigo { get; set; }

        public Expression<Func<TransferenciaParaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The list is read when the query is evaluated, and an empty list matches no transfer.
            return s => ContratosCodigo.Contains(s.ContratoOrigem);

        }
    }
}
