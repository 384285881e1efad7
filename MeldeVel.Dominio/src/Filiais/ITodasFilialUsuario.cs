/*
 * Returns the FilialUsuario links for one user code.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Filiais
{
    public interface ITodasFilialUsuario
    {
        List<FilialUsuario> ObterPor(string usuarioCodigo);
    }
}
