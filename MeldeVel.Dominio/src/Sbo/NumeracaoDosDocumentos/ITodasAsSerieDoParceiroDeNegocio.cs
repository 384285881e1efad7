/*
 * Declares two parameterless lookups of SerieDoParceiroDeNegocio lists, one for clients and one
 * for suppliers.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.NumeracaoDosDocumentos
{
    public interface ITodasAsSerieDoParceiroDeNegocio
    {
        List<SerieDoParceiroDeNegocio> ObterTodosDosClientes();

        List<SerieDoParceiroDeNegocio> ObterTodosDosFornecedores();
    }
}
