/*
 * Configures the selection list for SboImpostoVenda: the screen title, three columns built with
 * Para, and a default search field that is Codigo unless another property name is passed.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.Impostos;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    /// <summary>
    /// Códigos de Impostos Sobre Vendas
    /// </summary>
    public class ListaDeSelecaoParametroSboImpostoVenda : IListaDeSelecaoParametro
    {
        public ListaDeSelecaoParametroSboImpostoVenda(string campoPadraoPesquisa = nameof(SboImpostoVenda.Codigo))
        {
            // The search field is stored before the columns are built; the two assignments don't
            // depend on each other, so their order has no effect.
            this.CampoPadraoPesquisa = campoPadraoPesquisa;

            var camposColunas = new List<CampoColuna>();

            camposColunas.Add(new CampoColuna().Para<SboImpostoVenda, object>(c => c.Codigo, "Código", TipoDaColuna.InteiroCaixaBaixa));
            // Nome uses InteiroCaixaBaixa, the same type as Codigo, and none of the three columns
            // passes a trailing number.
            camposColunas.Add(new CampoColuna().Para<SboImpostoVenda, object>(c => c.Nome, "Nome", TipoDaColuna.InteiroCaixaBaixa));
            camposColunas.Add(new CampoColuna().Para<SboImpostoVenda, object>(c => c.Taxa, "Taxa", TipoDaColuna.DecimalPorcentagem));

            this.Colunas = camposColunas;
        }
        public string NomeDaTela => "Lista de Códigos de Imposto";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }

    }
}
