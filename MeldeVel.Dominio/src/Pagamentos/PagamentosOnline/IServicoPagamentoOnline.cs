/*
 * Declares online payment operations: send and query selected payments with optional progress
 * callbacks, test API communication for a contract, and query a contract's webhook with an
 * optional error log callback.
 */
using System;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Contratos;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.PagamentosOnline
{
    public interface IServicoPagamentoOnline
    {
        /// <summary>
        /// ehOrdemDePagmento defaults to false, so callers sending payments of an order must set
        /// it. Failures come back as PagamentoExcessao items rather than as the return of a void
        /// call.
        /// </summary>
        List<PagamentoExcessao> EnviarPagamento(List<PagamentoSelecao> pagamentos, bool ehOrdemDePagmento = false, Action<int, int, string> barraProgresso = null);
        List<PagamentoExcessao> ConsultarPagamento(List<PagamentoSelecao> pagamentos, Action<int, int, string> barraProgresso = null);
        string TestarComunicacaoPagamentoOnlineApi(ContratoBancarioDePagamento contratoBancario);

        void ConsultarWebHook(ContratoBancarioDePagamento contratoBancario, Action<string, object> logDeErroServico = null);
    }
}
