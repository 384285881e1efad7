/*
 * Import filter by status, with two flags, Aberto and Aprovado, that can be set independently.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;

public interface IFiltraImportacaoDeMovimentoDeCartaoPorStatus : IFiltraImportacaoDeMovimentoDeCartao
{
    bool Aberto { get; set; }
    bool Aprovado { get; set; }
}
