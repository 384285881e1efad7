/*
 * Import filter over a list of TipoDeConciliacao values from the infrastructure enums, turned into
 * a predicate expression.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;

public interface IFiltraImportacaoDeMovimentoDeCartaoPorOrigem : IFiltraImportacaoDeMovimentoDeCartao
{
    List<TipoDeConciliacao> Origem { get; set; }
}
