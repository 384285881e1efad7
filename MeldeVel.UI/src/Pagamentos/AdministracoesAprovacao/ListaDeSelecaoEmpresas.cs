/*
 * Describes a selection list over Filial records: a fixed screen title, a caller-chosen default
 * search field, and two columns built per instance.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Pagamentos.AdministracoesAprovacao
{
    public class ListaDeSelecaoEmpresas : IListaDeSelecaoParametro
    {
        public ListaDeSelecaoEmpresas(string campoPadraoPesquisa = "Codigo")
        {
            // Each construction builds a new column list, so instances don't share it; Codigo is
            // the wildcard column and NomeDaEmpresa the flex default-search column.
            this.Colunas = new System.Collections.Generic.List<CampoColuna>() {
                 new CampoColuna()
                    .Para<Filial, object>(c=>c.Codigo,"Código", TipoDaColuna.CampoCoringa),
                new CampoColuna()
                    .Para<Filial, object>(c=>c.NomeDaEmpresa,"Nome da Empresa", TipoDaColuna.CampoDePesquisaPadraoFlex, 100),

            };
            // The default "Codigo" matches the first column's property, and the value is stored as
            // given.
            this.CampoPadraoPesquisa= campoPadraoPesquisa;
        }


        public string NomeDaTela { get => "Selecionar Empresa"; }
        public string CampoPadraoPesquisa { get; }
        public System.Collections.Generic.List<CampoColuna> Colunas { get; }
    }
}
