/*
 * Declares ledger-account reads with an optional database name that defaults to null. The reads go
 * by one string code, a list of codes, all accounts, or a list of filial ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.ContasContabils
{
    public interface ITodasAsContaContabilDoSap
    {   
        ContaContabilDoSap ObterPor(string codigo, string bancoDeDados = null);
        List<ContaContabilDoSap> ObterPor(List<string> codigos, string bancoDeDados = null);
        List<ContaContabilDoSap> ObterTodosPor(string bancoDeDados = null);
        /// <summary>
        /// Unlike the code lookups, this read selects by integer filial ids.
        /// </summary>
        List<ContaContabilDoSap> ObterPorFilial(List<int> filialIds, string bancoDeDados = null);
    }
}
