/*
 * Read-only Banco lookups by string code, int id or lists of either, most with an optional
 * bancoDeDados.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Bancos
{
    public interface ITodosOsBancos
    {
        List<Banco> ObterTodos();
        List<Banco> ObterTodosPor(string bancoDeDados = null);
        Banco ObterPor(string codigo, string bancoDeDados = null);
        Banco ObterPor(int bancoId, string bancoDeDados = null);
        /// <summary>
        /// The code-list overload returns IEnumerable and has no bancoDeDados parameter.
        /// </summary>
        IEnumerable<Banco> ObterPor(List<string> codigosDebanco);
        List<Banco> ObterPor(List<int> bancosId, string bancoDeDados = null);
    }
}
