/*
 * Read-only contract whose single method returns a list of TipoDeAutenticacao records.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.TiposDeAutenticacao
{
    public interface ITodosTipoDeAutenticacao {
        List<TipoDeAutenticacao> ObterTodos();
    }
}
