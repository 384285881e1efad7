/*
 * Builds a filter that keeps transfers whose ProtocoloPagamentoOnline is in Protocolos; the list
 * is read when the query runs, and an empty list matches no transfer.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasEntreContas.Filtros
{
    public class FiltraTransferenciaEntreContaPorProtocoloPagamentoOnline : IFiltraTransferenciaEntreContaPorProtocoloPagamentoOnline
    {
        public List<string>? Protocolos { get; set; }

        public Expression<Func<TransferenciaEntreConta, bool>>? ObterExpressaoLambdaParaFiltro()
        {
            return x => Protocolos!.Contains(x.ProtocoloPagamentoOnline!);
        }
    }
}
