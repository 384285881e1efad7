/*
 * Declares a lookup listing the PropriedadeDadoUsuario entries for a given usuario.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.PropriedadeDados
{
    public interface ITodasAsPropriedadeDadoUsuario
    {
        List<PropriedadeDadoUsuario> ObterPor(string usuario);
    }
}
