/*
 * Municipality lookups, each with an optional database name. ObterPor(x, y) binds to the code
 * overload and takes y as the database, not to the search by state and name.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Localizacoes
{
    public interface ITodosOsMunicipios
    {
        Municipio ObterPor(string codigoDoMunicipio, string bancoDeDados = null);
        List<Municipio> ObterTodosPor(string bancoDeDados = null);
        List<Municipio> ObterTodosPor(List<string> codigosDosMunicipios, string bancoDeDados = null);
        List<Municipio> ObterPor(string codigoEstado, string nomeMunicipio, string bancoDeDados = null);
    }
}
