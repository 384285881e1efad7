/*
 * Service for credit card contracts that also draws on consolidators, products, statement types
 * and operator layouts. Contracts are read in full, by consolidator, by operator or by code, and
 * some reads can also request lines. Writes cover insert, which returns an int, update, removal
 * and duplication. One contract's settings can also be replicated to others.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;

public interface IServicoDeContratoDeCartaoDeCredito
{
    List<ContratoDeCartaoDeCredito> ObterTodos();
    List<ContratoDeCartaoDeCredito> ObterPorConsoliador(string consolidadorCodigo);
    List<ContratoDeCartaoDeCredito> ObterPorOperadora(string consolidadorCodigo, string operadoraCodigo);
    ContratoDeCartaoDeCredito ObterPor(int codigoDoContrato);
    /// <summary>
    /// comLinhas defaults to false, so a plain call asks for contracts without their lines.
    /// </summary>
    List<ContratoDeCartaoDeCredito> ObterPor(int[] codigosDosContratos, bool comLinhas = false);
    ContratoDeCartaoDeCredito ObterPorComLinhas(int codigoDoContrato);
    List<ILayoutDeConciliacaoDeCartao> ObterLayoutsDaOperadora(string codigoDaOperadora);
    /// <summary>
    /// The last three parameters default to null. An account can therefore be resolved from type
    /// and product alone, with point of sale, bank or account passed only when they apply.
    /// </summary>
    string ObterContaContabil(ContratoDeCartaoDeCredito contratoDeCartao, TipoDeContaContabilEnum tipoDeContaContabil, string produto, string pontoDeVendaCodigo = null, string banco = null, string conta = null);
    int Incluir(ContratoDeCartaoDeCredito contratoDeCartao);
    void Atualizar(ContratoDeCartaoDeCredito contratoDeCartao);
    void Remover(ContratoDeCartaoDeCredito contratoDeCartao);
    ContratoDeCartaoDeCredito Duplicar(ContratoDeCartaoDeCredito contratoDeCartao);
    List<ILayoutDeConciliacaoDeCartao> ObterTodosLayouts();
    bool ValidaSeHabilitaGeracaoDeContasAReceber();
    List<ProdutoDoContrato> ObterProdutosPor(List<int> contratosCodigos);
    bool ValidaSeHabilitaGeracaoLcms();
    void CarregarProdutosDoLayoutParaOContrato(ContratoDeCartaoDeCredito contratoDeCartao);
    void AtualizarConsolidador(ConsolidadorDeCartao consolidador);
    /// <summary>
    /// The progress callback takes two ints and a string, so a long replication can report back to
    /// the caller.
    /// </summary>
    void ReplicarConfiguracoes(ConsolidadorDeCartao consolidador, ContratoDeCartaoDeCredito contratoOrigem, List<ContratoDeCartaoDeCredito> contratosDestino, Action<int, int, string> barraDeProgresso);
    /// <summary>
    /// Lists candidate target contracts for an origin contract, consolidator and operator. Its
    /// result has the same type as ReplicarConfiguracoes' contratosDestino.
    /// </summary>
    List<ContratoDeCartaoDeCredito> ObterContratosParaReplicarConfiguracao(ContratoDeCartaoDeCredito contratoOrigem, ConsolidadorDeCartao consolidador, OperadoraDeCartao operadora);
    List<ConsolidadorDeCartao> ObterConsolidadoresPor(List<string> consolidadoCodigos, bool comLinhas = false);
}
