/*
 * Persistence contract for card contracts. Contracts are found by code, codes, operator or
 * consolidator; insert returns an int; update, removal and a separate key update are also
 * declared.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;

public interface ITodosOsContratosDeCartaoDeCredito
{
    ContratoDeCartaoDeCredito ObterPor(int codigo);
    List<ContratoDeCartaoDeCredito> ObterPor(int[] codigos);
    List<ContratoDeCartaoDeCredito> ObterTodos();
    List<ContratoDeCartaoDeCredito> ObterPorOperadora(string codigoDoConsolidador, string codigoDaOperadora);
    int Incluir(ContratoDeCartaoDeCredito contratoDeCartao);
    void Atualizar(ContratoDeCartaoDeCredito contratoDeCartao);
    void Remover(ContratoDeCartaoDeCredito contratoDeCartao);
    /// <summary>
    /// These two checks take no arguments, so their answer cannot depend on a particular contract.
    /// </summary>
    bool ValidaSeHabilitaGeracaoDeContasAReceber();
    bool ValidaSeHabilitaGeracaoLcms();
    List<ContratoDeCartaoDeCredito> ObterPorConsoliador(string consolidadorCodigo);
    void AtualizarChavesContrato(ContratoDeCartaoDeCredito contratoDeCartao);
}
