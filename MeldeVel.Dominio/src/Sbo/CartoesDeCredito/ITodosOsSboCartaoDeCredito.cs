/*
 * Declares credit-card reads by one code, by a list of codes, or for all records.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.CartoesDeCredito
{
    public interface ITodosOsSboCartaoDeCredito
    {
        SboCartaoDeCredito ObterPor(int codigo);
        List<SboCartaoDeCredito> ObterPor(List<int> codigos);
        List<SboCartaoDeCredito> ObterTodos();
    }
}
