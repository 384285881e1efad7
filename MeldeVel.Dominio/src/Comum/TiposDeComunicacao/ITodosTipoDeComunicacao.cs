/*
 * Repository contract whose only member, ObterTodos, returns a list of TipoDeComunicacao.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Comum.TiposDeComunicacao
{
    public interface ITodosTipoDeComunicacao
    {
        List<TipoDeComunicacao> ObterTodos();
    }
}
