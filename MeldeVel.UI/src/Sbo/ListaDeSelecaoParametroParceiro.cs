/*
 * Configures the selection list for Parceiro: the screen title, five Parceiro columns and the
 * property searched by default. Each column is built with the Para extension from a property
 * selector, a caption, a TipoDaColuna and a number.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public  class ListaDeSelecaoParametroParceiro : IListaDeSelecaoParametro
    {

        /// <summary>
        /// The default search field is the name of Parceiro.Codigo, taken with nameof, so it
        /// follows a rename of that property; a caller may pass another property name instead.
        /// </summary>
        public ListaDeSelecaoParametroParceiro(string campoPadraoPesquisa = nameof(Parceiro.Codigo))
        {
            var camposColunas = new List<CampoColuna>();

            // Codigo is the only Inteiro column; the other four are Texto.
            camposColunas.Add(new CampoColuna().Para<Parceiro, object>(c => c.Codigo, "Código", TipoDaColuna.Inteiro, 20));
            camposColunas.Add(new CampoColuna().Para<Parceiro, object>(c => c.RazaoSocial, "Razão Social", TipoDaColuna.Texto, 100));
            camposColunas.Add(new CampoColuna().Para<Parceiro, object>(c => c.NomeFantasia, "Nome Fantasia", TipoDaColuna.Texto, 100));
            camposColunas.Add(new CampoColuna().Para<Parceiro, object>(c => c.EstadoUf, "UF", TipoDaColuna.Texto, 10));
            camposColunas.Add(new CampoColuna().Para<Parceiro, object>(c => c.CpfCnpj, "CPF/CNPJ", TipoDaColuna.Texto, 20));

            this.Colunas = camposColunas;

            this.CampoPadraoPesquisa = campoPadraoPesquisa;

        }

        public string NomeDaTela => "Parceiros";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }

}
