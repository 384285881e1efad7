/*
 * Declares the service for bank return files of payment orders. It opens a file for a contract,
 * then validates, processes, cancels and removes the resulting returns, and can mark them as
 * failed in validation or in processing. It also reads each return's occurrences and the payment
 * entries for a slip number. Both Validar and Processar take an optional error log that receives a
 * string and an object.
 */
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public interface IServicoDeRetornoDePagamento
    {
        bool ChamadoPeloServico { get; set; }
        void Aberto(ContratoBancarioDePagamento contrato, string fileName);
        void Cancelar(List<RetornoDeOrdemDePagamento> retornosDeOrdemDePagamento);
        List<RetornoDeOrdemDePagamento> ObterPor(params IFiltraRetornoDeOrdemDePagamento[] filtros);
        void Remover(List<RetornoDeOrdemDePagamento> retornosDeOrdemDePagamento);
        void Validar(List<RetornoDeOrdemDePagamento> retornosDeOrdemDePagamento, Action<string, object> logDeErro = null);
        void Processar(List<RetornoDeOrdemDePagamento> retornosDeOrdemDePagamento, Action<string, object> logDeErro = null);
        
        /// <summary>
        /// Both arguments are optional, so it can be called with no contract and no log.
        /// </summary>
        void ProcessarRetornoAutomatico(ContratoBancarioDePagamento contratoBancario = null, Action<string, object> logDeErro = null);
        void AtualizarStatusRetornoComoErroNoProcessamento(List<RetornoDeOrdemDePagamento> retornos);
        void AtualizarStatusRetornoComoErroNaValidacao(List<RetornoDeOrdemDePagamento> retornos);
        /// <summary>
        /// This overload of ObterPor takes one FiltroRetornoDePagamento object instead of a params
        /// array of filter interfaces.
        /// </summary>
        List<RetornoDeOrdemDePagamento> ObterPor(FiltroRetornoDePagamento filtrosRetornoDePagamento);
        List<OcorrenciaDoRetornoDeOrdemDePagamento> ObterOcorrenciaDoRetornoDePagamento(int codigoDoRetorno, bool preencherCombo = false);
        List<LancamentoPagamento> ObterLancamentoPagamento(int numeroDoBoleto, int codigoDoRetorno, bool preencherCombo = false);
    }
}
