/*
 * Describes a picker list of payment contracts: its screen title, the field searched by default,
 * and three columns with the code, the description and the bank and account text.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Pagamentos.Extensoes
{
    /// <summary>
    /// Column and title setup for a payment-contract picker list; the search field is the one the caller names.
    /// </summary>
    public class ListaDeSelecaoParametroContratoDePagamento : IListaDeSelecaoParametro
    {
        /// <summary>
        /// Searches by Codigo unless the caller passes another field name. The name isn't checked
        /// against the columns.
        /// </summary>
        public ListaDeSelecaoParametroContratoDePagamento(string campoPadraoPesquisa = nameof(ContratoBancarioDePagamento.Codigo))
        {
            // The columns show in this order, Código typed as an integer and both descriptions as
            // text.
            Colunas = new List<CampoColuna>
            {
                new CampoColuna().Para<ContratoBancarioDePagamento, object>(c => c.Codigo, "Código", TipoDaColuna.Inteiro, 20),
                new CampoColuna().Para<ContratoBancarioDePagamento, object>(c => c.Descricao, "Descrição", TipoDaColuna.Texto, 100),
                new CampoColuna().Para<ContratoBancarioDePagamento, object>(c => c.DescricaoComContaEBanco, "Banco / Conta", TipoDaColuna.Texto, 100)
            };
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Contratos de Pagamento";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
