/*
 * Declares the store of occurrences for payment order returns. It reads all occurrences, or reads
 * them by status, by code or by return code. It can add and update lists and remove one or
 * several.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public interface ITodasAsOcorrenciasDeRetornoDePagamento
    {
        List<OcorrenciaDoRetornoDeOrdemDePagamento> ObterTodas();
        List<OcorrenciaDoRetornoDeOrdemDePagamento> ObterTodasPorStatus(StatusDoRetornoDeOrdemDePagamento tiposDeStatus);
        OcorrenciaDoRetornoDeOrdemDePagamento ObterPeloCodigo(int codigo);
        void IncluirListaDeOcorrencia(List<OcorrenciaDoRetornoDeOrdemDePagamento> listaDeOcorrencias);
        void Remover(int codigo);
        /// <summary>
        /// Takes an array of return codes rather than occurrence codes, so one call removes the
        /// occurrences of several returns.
        /// </summary>
        void RemoverTodos(int[] codigoRetornoDePagamento);
        void Atualizar(OcorrenciaDoRetornoDeOrdemDePagamento ocorrenciaDoRetorno);
        void AtualizarLista(List<OcorrenciaDoRetornoDeOrdemDePagamento> listaDeOcorrencias);
        List<OcorrenciaDoRetornoDeOrdemDePagamento> ObterTodasCodigoRetorno(int codigoRetorno);
    }
}
