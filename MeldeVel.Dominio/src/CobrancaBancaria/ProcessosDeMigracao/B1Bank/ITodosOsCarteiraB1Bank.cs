/*
 * Reads every CarteiraB1Bank record, taking no filter parameters.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank
{
    public interface ITodosOsCarteiraB1Bank
    {
        List<CarteiraB1Bank> ObterTodos();
    }
}
