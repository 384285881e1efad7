/*
 * Describes a selection list of form items: a 20-wide code column and a 100-wide description
 * column, searched by "Codigo" by default.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroItemFormulario : IListaDeSelecaoParametro
    {
        public ListaDeSelecaoParametroItemFormulario(string campoPadraoPesquisa = "Codigo")
        {
            var colunas = new List<CampoColuna>();
            colunas.Add(new CampoColuna().Para<SboItensDeFormulario, object>(c => c.Codigo, "Codigo", TipoDaColuna.Texto, 20));
            colunas.Add(new CampoColuna().Para<SboItensDeFormulario, object>(c => c.Descricao, "Descrição", TipoDaColuna.Texto, 100));
            Colunas = colunas;
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        /// <summary>
        /// The title shown is "Items de Fluxo de Caixa", whatever the column contents are.
        /// </summary>
        public string NomeDaTela => "Items de Fluxo de Caixa";

        public string CampoPadraoPesquisa { get;}

        public List<CampoColuna> Colunas { get; }
    }
}
