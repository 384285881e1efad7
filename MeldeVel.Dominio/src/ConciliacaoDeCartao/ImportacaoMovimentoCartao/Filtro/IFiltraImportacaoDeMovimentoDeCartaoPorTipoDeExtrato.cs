/*
 * Import filter by statement type code string, exposed as a predicate expression.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;

public interface IFiltraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato : IFiltraImportacaoDeMovimentoDeCartao
{
    string CodigoDoTipoDeExtrato { get; set; }
}
