/*
 * Describes the selection list for banks. It opens a screen titled "Bancos" with code, name and
 * country columns, each a text column 100 wide.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroBanco : IListaDeSelecaoParametro
    {
        /// <summary>
        /// The default "Codigo" is the field searched first; a caller can pass another column's
        /// name to change it.
        /// </summary>
        public ListaDeSelecaoParametroBanco(string campoPadraoPesquisa = "Codigo")
        {
            var colunas = new List<CampoColuna>();
            colunas.Add(new CampoColuna().Para<Banco, object>(c => c.Codigo, "Codigo", TipoDaColuna.Texto, 100));
            colunas.Add(new CampoColuna().Para<Banco, object>(c => c.Nome, "Nome", TipoDaColuna.Texto, 100));
            colunas.Add(new CampoColuna().Para<Banco, object>(c => c.Pais, "Pais", TipoDaColuna.Texto, 100));
            Colunas = colunas;
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Bancos";

        public string CampoPadraoPesquisa { get;}

        public List<CampoColuna> Colunas { get; }
    }
}
