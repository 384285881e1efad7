/*
 * A movement filter variant that carries a list of contract ids, ContratoIds.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorContrato : IFiltraMovimentoDeCartao
    {
        List<int> ContratoIds { get; set; }
    }
}
