/*
 * Builds a filter that keeps transfers whose ContratoOrigem is in ContratosCodigo, for the
 * repository to join with other filters.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasEntreContas.Filtros
{
    public class FiltraTransferenciaEntreContaPorContrato : IFiltraTransferenciaEntreContaPorContrato
    {
        public List<int>? ContratosCodigo { get; set; }

        public Expression<Func<TransferenciaEntreConta, bool>>? ObterExpressaoLambdaParaFiltro()
        {
            // ContratosCodigo is read when the query runs, because the lambda captures this
            // filter; an empty list matches no transfer.
            return x => ContratosCodigo!.Contains(x.ContratoOrigem!);
        }
    }
}
