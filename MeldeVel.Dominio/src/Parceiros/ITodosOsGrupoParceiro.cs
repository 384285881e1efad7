/*
 * Declares the read of all partner groups, with an optional bancoDeDados name.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Parceiros
{
    public interface ITodosOsGrupoParceiro
    {
        List<GrupoParceiro> ObterTodos(string bancoDeDados = null);
    }
}
