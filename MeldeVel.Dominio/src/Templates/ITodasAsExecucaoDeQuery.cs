/*
 * Declares running a SQL text and returning its result as a DataTable.
 */
using System.Data;

namespace MeldeVel.Dominio.Templates
{
    public interface ITodasAsExecucaoDeQuery
    {
        DataTable ObterExecucaoDeQuery(string querySql);
    }
}
