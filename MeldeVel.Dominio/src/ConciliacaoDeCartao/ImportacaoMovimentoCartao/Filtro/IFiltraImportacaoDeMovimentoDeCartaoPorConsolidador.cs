/*
 * Import filter by consolidator code string, exposed as a predicate expression.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;

public interface IFiltraImportacaoDeMovimentoDeCartaoPorConsolidador : IFiltraImportacaoDeMovimentoDeCartao
{
    string CodigoDoConsolidador { get; set; }
}
