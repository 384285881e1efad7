/*
 * Sets up the selection list for financial categories: two grid columns, Codigo as an integer
 * column of width 20 and Nome as a text column of width 100, plus the screen title and the default
 * search field, which is "Codigo" unless the caller passes another name.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.Categorias;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using System.Collections.Generic;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AnalisesFinanceiras;

public class ListaDeSelecaoParametroCategoriaFinanceira : IListaDeSelecaoParametro
{
    public ListaDeSelecaoParametroCategoriaFinanceira(string campoPadraoPesquisa = "Codigo")
    {
        var colunas = new List<CampoColuna>();

        colunas.Add(new CampoColuna().Para<CategoriaFinanceira, object>(c => c.Codigo, "Codigo", TipoDaColuna.Inteiro, 20));
        colunas.Add(new CampoColuna().Para<CategoriaFinanceira, object>(c => c.Nome, "Nome", TipoDaColuna.Texto, 100));

        // Both properties have no setter, so the columns and the default search field are fixed
        // once the constructor ends.
        Colunas = colunas;
        CampoPadraoPesquisa = campoPadraoPesquisa;
    }
    public string NomeDaTela => "Categorias Financeira";
    public string CampoPadraoPesquisa { get; }
    public List<CampoColuna> Colunas { get; }
}
