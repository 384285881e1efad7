/*
 * Returns the InscricaoEstadualFilial list for one branch id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Filiais
{
    public interface ITodosAsInscricaoEstadualFilial
    {
        List<InscricaoEstadualFilial> ObterPor(int filialId);
    }
}
