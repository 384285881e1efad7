/*
 * Store for card movement imports. Imports are read by code, codes, filters or in full; insert
 * returns an int; update and removal work on one import.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;

public interface ITodasImportacaoDeMovimentoDeCartao
{
    ImportacaoDeMovimentoDeCartao ObterPor(int codigo);
    List<ImportacaoDeMovimentoDeCartao> ObterPor(List<int> codigos);
    List<ImportacaoDeMovimentoDeCartao> ObterTodas();
    List<ImportacaoDeMovimentoDeCartao> ObterPor(params IFiltraImportacaoDeMovimentoDeCartao[] filtros);
    /// <summary>
    /// Tells whether a consolidator already has an import with this file name, so callers can test
    /// for a repeated file before Incluir.
    /// </summary>
    bool ExisteMovimentoComNomeDeArquivoEConsolidador(string consolidadorCodigo, string fileName);
    int Incluir(ImportacaoDeMovimentoDeCartao importacaoDeMovimento);
    void Remover(ImportacaoDeMovimentoDeCartao importacaoDeMovimento);
    void Atualizar(ImportacaoDeMovimentoDeCartao movimentoDeCartao);
}
