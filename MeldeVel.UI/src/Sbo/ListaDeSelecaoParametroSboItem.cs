/*
 * Configures the selection list for SboItem: the screen title Itens, three columns built with
 * Para, and a default search field that is Codigo unless another property name is passed.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.Itens;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroSboItem : IListaDeSelecaoParametro
    {
        public ListaDeSelecaoParametroSboItem(string campoPadraoPesquisa = nameof(SboItem.Codigo))
        {
            var camposColunas = new List<CampoColuna>();

            // Codigo is typed Inteiro, while Nome and GrupoCodigo are Texto; GrupoCodigo carries
            // the caption Grupo.
            camposColunas.Add(new CampoColuna().Para<SboItem, object>(c => c.Codigo, "Código", TipoDaColuna.Inteiro, 10));
            camposColunas.Add(new CampoColuna().Para<SboItem, object>(c => c.Nome, "Nome", TipoDaColuna.Texto, 100));
            camposColunas.Add(new CampoColuna().Para<SboItem, object>(c => c.GrupoCodigo, "Grupo", TipoDaColuna.Texto, 100));

            this.Colunas = camposColunas;

            this.CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Itens";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
