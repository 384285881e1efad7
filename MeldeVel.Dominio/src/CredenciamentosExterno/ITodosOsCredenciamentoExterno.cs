/*
 * Repository contract for CredenciamentoExterno. It inserts in batches, lists everything, and
 * looks up by an array of ids, one integer id, an external string id, or partner code, external
 * item and company id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CredenciamentosExterno
{
    public interface ITodosOsCredenciamentoExterno
    {
        void Incluir(List<CredenciamentoExterno> credenciamentoExterno);
        List<CredenciamentoExterno> ObterTodos();
        List<CredenciamentoExterno> ObterTodosPor(int[] id);
        CredenciamentoExterno ObterPorId(int id);
        CredenciamentoExterno ObterPorIdExterno(string idExterno);
        CredenciamentoExterno ObterPorParceiroItemExterno(string codigoParceiro, string itemExterno, int empresaId);
    }
}
