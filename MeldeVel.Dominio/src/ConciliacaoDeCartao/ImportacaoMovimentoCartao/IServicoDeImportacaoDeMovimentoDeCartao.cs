/*
 * Service for importing card movement files and handling the resulting imports. A file path is
 * imported for a reconciliation type, either directly or automatically per consolidator. Imports
 * are then found by code, codes or filters, loaded with lines, and approved, cancelled or removed,
 * and notes can be saved on selected lines.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;

public interface IServicoDeImportacaoDeMovimentoDeCartao
{
    bool ChamadoPeloServico { get; set; }
    /// <summary>
    /// Returns an int; the origin list and the progress callback are optional and default to null.
    /// </summary>
    int Aberto(string pathDoArquivo, TipoDeConciliacao tipoDeConciliacao, List<OrigemDeImportacaoDeCartao> origemDaImportacao = null, Action<int, int, string> barraProgresso = null);
    ImportacaoDeMovimentoDeCartao ObterPor(int importacaoDeMovimentoCodigo);
    List<ImportacaoDeMovimentoDeCartao> ObterPor(List<int> importacaoDeMovimentoCodigos);
    List<ImportacaoDeMovimentoDeCartao> ObterPor(params IFiltraImportacaoDeMovimentoDeCartao[] filtros);
    ImportacaoDeMovimentoDeCartao ObterPorComLinhas(int codigo);
    void Remover(ImportacaoDeMovimentoDeCartao importacaoDeMovimentoDeCartao);
    void Aprovar(ImportacaoDeMovimentoDeCartao importacaoDeMovimento);
    void Cancelar(ImportacaoDeMovimentoDeCartao importacaoDeMovimento);
    /// <summary>
    /// Runs per consolidator and returns a list of ints, so one automatic run can report several
    /// results.
    /// </summary>
    List<int> ImportacaoAutomatica(ConsolidadorDeCartao consolidador, Action<int, int, string> barraProgresso = null);
    void SalvarObservacaoMovimentoDeCartao(List<ImportacaoDeMovimentoDeCartaoLinha> importacaoDeMovimentoDeCartaoLinhas, string observacao);
    string ObterCredenciamento(ContratoDeCartaoDeCredito contratoCartao);
}
