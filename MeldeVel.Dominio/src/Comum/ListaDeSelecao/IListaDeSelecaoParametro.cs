/*
 * Read-only description of a selection-list screen: its name, default search field and columns.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Comum.ListaDeSelecao
{
    public interface IListaDeSelecaoParametro
    {
        string NomeDaTela { get; }
        string CampoPadraoPesquisa { get; }
        List<CampoColuna> Colunas { get; }
    }
}
