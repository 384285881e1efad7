/*
 * Read-only contract exposing a single call that lists transfer types.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia
{
    public interface ITodosTipoDeTransferencia
    {
        List<TiposDeTransferencia> ObterTodos();
    }
}
