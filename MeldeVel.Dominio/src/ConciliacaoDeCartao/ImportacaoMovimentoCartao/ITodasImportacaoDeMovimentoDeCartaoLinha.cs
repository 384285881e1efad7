/*
 * Store for the lines of a movement import. Lines are read per movement or in full, and written in
 * batches.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;

public interface ITodasImportacaoDeMovimentoDeCartaoLinha
{
    List<ImportacaoDeMovimentoDeCartaoLinha> ObterPorMovimento(int movimentoCodigo);
    List<ImportacaoDeMovimentoDeCartaoLinha> ObterTodas();
    void Incluir(List<ImportacaoDeMovimentoDeCartaoLinha> linhasDoMovimento);
    void Atualizar(List<ImportacaoDeMovimentoDeCartaoLinha> linhasDoMovimento);
    /// <summary>
    /// Takes only a movement code and the new status, so all it needs is the code, not the line
    /// entities.
    /// </summary>
    void AtualizarStatusPara(int codigoDaMovimentacao, StatusDoMovimentoDeCartaoEnum novoStatus);
    void Remover(List<ImportacaoDeMovimentoDeCartaoLinha> linhasDoMovimento);
    /// <summary>
    /// Removes by import code rather than by a list of lines.
    /// </summary>
    void Remover(int importacaoCodigo);
}
