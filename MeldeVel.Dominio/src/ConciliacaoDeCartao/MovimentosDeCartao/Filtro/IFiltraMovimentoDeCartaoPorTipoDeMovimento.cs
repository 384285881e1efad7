/*
 * A movement filter variant that carries a list of integer movement types.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro
{
    public interface IFiltraMovimentoDeCartaoPorTipoDeMovimento : IFiltraMovimentoDeCartao
    {
        List<int> TipoDeMovimentos { get; set; }
    }
}
