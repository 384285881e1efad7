/*
 * Describes the columns, screen title and default search field for two selection lists, one of
 * bank collection contracts and one of payment methods. Each class builds its column list once in
 * the constructor and exposes it, along with a fixed title, through the IListaDeSelecaoParametro
 * properties.
 */
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.FormasDePagamento;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public class ListaDeSelecaoParametroContratoBancario : IListaDeSelecaoParametro
    {
        /// <summary>
        /// The search field defaults to the property name "Codigo". The value is stored as given
        /// and is not checked against the columns.
        /// </summary>
        public ListaDeSelecaoParametroContratoBancario(string campoPadraoPesquisa = nameof(ContratoBancario.Codigo))
        {
            var campoColuna = new List<CampoColuna>();
            // Column order in the list sets display order. The text columns get widths of 10 and
            // 100.
            campoColuna.Add(new CampoColuna().Para<ContratoBancario, object>(c => c.Codigo, "Codigo", TipoDaColuna.Texto, 10));
            campoColuna.Add(new CampoColuna().Para<ContratoBancario, object>(c => c.Descricao, "Nome", TipoDaColuna.Texto, 100));
            // This boolean column passes no width argument.
            campoColuna.Add(new CampoColuna().Para<ContratoBancario, object>(c => c.ProcessarRetornoAutomatico, "Processar Retorno pelo Serviço", TipoDaColuna.Booleano));
            Colunas = campoColuna;
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela { get => "Contrato Bancário de Cobrança"; }

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }

    /// <summary>
    /// Built the same way as the contract list, but over FormaDePagamento.
    /// </summary>
    public class ListaDeSelecaoParametroFormaDePagamento : IListaDeSelecaoParametro
    {
        public ListaDeSelecaoParametroFormaDePagamento(string campoPadraoPesquisa = nameof(FormaDePagamento.Codigo))
        {
            var campoColuna = new List<CampoColuna>();
            campoColuna.Add(new CampoColuna().Para<FormaDePagamento, object>(c => c.Codigo, "Codigo", TipoDaColuna.Texto, 10));
            campoColuna.Add(new CampoColuna().Para<FormaDePagamento, object>(c => c.Descricao, "Descrição", TipoDaColuna.Texto, 100));
            // TipoDePagamento is shown as a text column of width 50.
            campoColuna.Add(new CampoColuna().Para<FormaDePagamento, object>(c => c.TipoDePagamento, "Tipo", TipoDaColuna.Texto, 50));
            Colunas = campoColuna;
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela { get => "Forma de Pagamento"; }

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
