/*
 * Configures the selection list for SboCentroDeCusto: the screen title, three columns built with
 * Para, and a default search field that is Codigo unless another property name is passed.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroSboCentroDeCusto : IListaDeSelecaoParametro
    {
        public ListaDeSelecaoParametroSboCentroDeCusto(string campoPadraoPesquisa = nameof(SboCentroDeCusto.Codigo))
        {
            var camposColunas = new List<CampoColuna>();

            // All three columns are Texto, Codigo included, whereas the Parceiro and SboItem lists
            // type their Codigo as Inteiro.
            camposColunas.Add(new CampoColuna().Para<SboCentroDeCusto, object>(c => c.Codigo, "Código", TipoDaColuna.Texto, 30));
            camposColunas.Add(new CampoColuna().Para<SboCentroDeCusto, object>(c => c.Nome, "Nome", TipoDaColuna.Texto, 100));
            camposColunas.Add(new CampoColuna().Para<SboCentroDeCusto, object>(c => c.EhAtivo, "Ativo", TipoDaColuna.Texto, 10));

            this.Colunas = camposColunas;

            this.CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Centros de Custo";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
