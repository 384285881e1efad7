/*
 * Service contract for bank return files of custodied checks. A return is added from a file name
 * for a contract, then validated or processed, and validation can be cancelled. The status enum
 * numbers these steps as open 1, validated 2 and processed 3. Its occurrences and accounting
 * entries can be read back. ImportacaoRetorno also takes a local company and an optional error-log
 * callback, and every progress callback defaults to null.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    public interface IServicoCustodiaDeChequeRetorno
    {
        List<CustodiaDeChequeRetornoOcorrencia> ObterOcorrencias(int retornoId);
        /// <summary>
        /// Takes the concrete FiltroCustodiaDeChequeRetorno type, not the filter interfaces the
        /// repository accepts.
        /// </summary>
        List<CustodiaDeChequeRetorno> ObterPor(FiltroCustodiaDeChequeRetorno filtro);
        void AdicionarRetorno(ContratoBancario contratoBancario, string nomeDoArquivo, Action<int, int, string> barraDeProgresso = null);
        void Remover(CustodiaDeChequeRetorno retorno);
        void CancelarValidacao(CustodiaDeChequeRetorno retorno);
        void ValidarRetorno(CustodiaDeChequeRetorno retorno, Action<int, int, string> barraDeProgresso = null);
        void ProcessarRetorno(CustodiaDeChequeRetorno retorno, Action<int, int, string> barraDeProgresso = null);
        CustodiaDeChequeRetorno ObterPor(int retornoId);
        void Atualizar(CustodiaDeChequeRetorno retornoCobranca);
        void AtualizarOcorrencias(List<CustodiaDeChequeRetornoOcorrencia> ocorrencias);
        void ImportacaoRetorno(ContratoBancario contratoBancario, EmpresaLocal empresaLocal, Action<string> logDeErroServico = null, Action<int, int, string> barraDeProgresso = null);
        List<CustodiaDeChequeRetornoLancamento> ObterLancamentoContabil(int retornoId);
    }
}
