/*
 * Declares list lookups of SboMunicipio records: all of them, by state code, or by state code and
 * name, each with an optional database argument.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Municipios
{
    public interface ITodoOsSboMunicipio
    {
        List<SboMunicipio> ObterTodosPor(string bancoDeDados = null);

        List<SboMunicipio> ObterPor(string codigoEstado, string bancoDeDados = null);

        List<SboMunicipio> ObterPor(string codigoEstado, string nomeMunicipio, string bancoDeDados = null);
    }
}
