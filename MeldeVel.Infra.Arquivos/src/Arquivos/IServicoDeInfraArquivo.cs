/*
 * Declares the file-system operations the file exchange uses: finding, reading and writing files,
 * building paths, moving files into import, processed and error locations, comparing and hashing
 * files, and copying.
 */
using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Infra.Arquivos.Arquivos
{
    /// <summary>
    /// The file-system operations of the file exchange; ServicoDeInfraArquivo is the implementation.
    /// </summary>
    public interface IServicoDeInfraArquivo
    {
        /// <summary>
        /// filtros defaults to null, so a caller may search a path without a filter.
        /// </summary>
        string[] BuscarArquivos(string caminho, string filtros = null);
        byte[] LerArquivo(string caminho);
        string EscreverArquivo(string arquivo, string conteudo);
        string EscreverArquivo(string arquivo, byte[] conteudo);
        /// <summary>
        /// EscreverArquivo takes its content as text, bytes or a list of lines, and every overload
        /// returns a string.
        /// </summary>
        string EscreverArquivo(string arquivo, List<string> linhasDoArquivo);
        string Combinar(string caminho1, string caminho2);
        string CombinarComAnoMesDia(string caminho);
        string CombinarComCaminhoTemporario(string nomeDoArquivo);
        string ObterNomeDoArquivo(string arquivo);
        string ObterExtensaoDoArquivo(string arquivo);
        string ObterDiretorioDoArquivo(string arquivo);
        void MoverPara(string arquivo, string destino);
        void MoverParaImportados(string arquivo);
        void MoverParaProcessados(string arquivo);
        void MoverParaErros(string arquivoOrigem);
        bool VerificaSeOArquivoExiste(string arquivo);
        /// <summary>
        /// Two ways to compare files: a direct comparison of two paths, or the hash string of one
        /// file.
        /// </summary>
        bool VerificaSeOsArquivosSaoIguais(string arquivo1, string arquivo2);
        string ObterHashCodeDoArquivo(string arquivo);
        bool VerificaSeODiretorioExiste(string camimho);
        void Remover(string caminho);
        FileInfo ObterInformacaoArquivo(string caminho);
        void CopiarArquivo(string caminhoDestino, byte[] conteudo);
        /// <summary>
        /// novoNome defaults to null and this overload returns a string; the overload above takes a
        /// destination and bytes and returns nothing.
        /// </summary>
        string CopiarArquivo(string caminhoOrigem, string caminhoDestino, string novoNome = null);
    }
}
