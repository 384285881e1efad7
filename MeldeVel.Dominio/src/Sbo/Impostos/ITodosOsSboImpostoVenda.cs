/*
 * Declares sales-tax reads for all records or by string code.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Impostos
{
    public interface ITodosOsSboImpostoVenda
    {
        List<SboImpostoVenda> ObterTodos();
        SboImpostoVenda ObterPor(string codigo);
    }
}
