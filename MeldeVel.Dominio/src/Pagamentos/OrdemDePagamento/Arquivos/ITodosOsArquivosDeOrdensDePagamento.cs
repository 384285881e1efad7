/*
 * Declares storage for payment order files. File metadata and binary content are read separately,
 * and content is only written together with the metadata on include.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos
{
    public interface ITodosOsArquivosDeOrdensDePagamento
    {
        List<ArquivoDaOrdemDePagamento> ObterTodos();
        List<ArquivoDaOrdemDePagamento> ObterPor(int codigoDaOrdem);
        ArquivoDaOrdemDePagamento ObterPorCodigo(int codigoDoArquivo);
        byte[] ObterDadosBinarios(int codigoDoArquivo);
        /// <summary>
        /// Incluir takes the metadata and the bytes together and returns an int, which callers can
        /// pass to ObterDadosBinarios and Remover.
        /// </summary>
        int Incluir(ArquivoDaOrdemDePagamento arquivoDaOrdemDePagamento, byte[] dadosBinarios);
        void Remover(int codigoDoArquivo);
    }
}
