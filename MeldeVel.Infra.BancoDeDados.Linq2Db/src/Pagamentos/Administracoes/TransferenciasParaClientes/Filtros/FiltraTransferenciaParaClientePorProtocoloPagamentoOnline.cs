/*
 * Builds a predicate that keeps transfers whose ProtocoloPagamentoOnline is one of the strings in
 * Protocolos.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasParaClientes.Filtros
{
    public class FiltraTransferenciaParaClientePorProtocoloPagamentoOnline : IFiltraTransferenciaParaClientePorProtocoloPagamentoOnline
    {
        public List<string> Protocolos { get; set; }

        public Expression<Func<TransferenciaParaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Matching is exact string equality against the list, and an empty list matches no
            // transfer.
            return x => Protocolos.Contains(x.ProtocoloPagamentoOnline);
        }
    }
}
