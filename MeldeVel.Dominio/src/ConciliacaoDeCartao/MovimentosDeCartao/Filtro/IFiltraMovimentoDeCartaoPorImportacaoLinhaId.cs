/*
 * A movement filter variant that carries a list of import line ids, ImportacaoLinhaIds.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorImportacaoLinhaId : IFiltraMovimentoDeCartao
    {
        List<int> ImportacaoLinhaIds { get; set; }
    }
}
