/*
 * Sets up two DevExpress grids on the payment-order return form, one listing return batches and
 * one listing a batch's occurrences, and keeps them in step. FormataGridRetornoPagamento defines
 * the batch columns, checkbox multi-selection and export, paints batches that have a processing
 * error, and hooks FocusedRowChanged. On each focus change the occurrences of the focused batch
 * are reloaded first, and only then is the posting grid filled from the occurrence view, so it
 * reads fresh data. FormataGridOcorrenciaAbertas only shapes an occurrence view: columns, lookup
 * combos, footer sums, links, export and row numbers.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using System.Collections.Generic;
using System.Linq;
using System;
using Obberel.UI;
using MeldeVel.Dominio.Pagamentos.Parametros;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.OrdensDePagamento
{
    public partial class RetornoOrdemDePagamentoForm : Form
    {
        /// <summary>
        /// Shapes the occurrence view. The two lookup lists are read once per call and handed to
        /// combo columns that map each stored key to its display text.
        /// </summary>
        private void FormataGridOcorrenciaAbertas(GridView viewOcorrenciasAbertas)
        {
            var listaTiposDePagamento = _todosOsTiposDeMeioDePgto.ObterTodos();
            // ToList enumerates the return payment forms once, so the combo works on a fixed list.
            var formaDePgtoRetorno = FormaDePagamentoRetorno.GetFormaDePagamentoRetorno().ToList();
            // Monetary columns use the {0:N2} footer format, so footer totals of 10.5 and 2.25
            // show as 12.75 with two decimals.
            viewOcorrenciasAbertas
                .DefinirColunasCom<OcorrenciaDoRetornoDeOrdemDePagamento>().IncluirCampo(o => o.Ocorrencia, "Ocorrência")
                .IncluirCampo(o => o.Data, "Data").ComoData()
                .IncluirCampo(o => o.Boleto, "Nº Boleto")
                .IncluirCampo(o => o.ParceiroCodigo, "Nº do Parceiro").ComSetaLaranja(BoLinkedObject.lo_BusinessPartner)
                .IncluirCampo(o => o.ParceiroNome, "Nome do Parceiro")
                .IncluirCampo(c => c.ContratoOrigem, "Conta Origem").ComoCombo(_dicionarioDeTodosOsContratos, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.ContratoDestino, "Conta Destino").ComoCombo(_dicionarioDeTodosOsContratos, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.NrTransferencia, "Nr.Transferência")
                .IncluirCampo(o => o.Pago, "Pago").ComoBooleano()
				.IncluirCampo(o => o.Documento, "Documento")
				.IncluirCampo(o => o.NossoNumero, "Nosso Nº no Banco")
                .IncluirCampo(o => o.Desconto, "Desconto").SomarNoRodape("{0:N2}")
				.IncluirCampo(o => o.Juros, "Juros").ComoDecimal(2).SomarNoRodape("{0:N2}")
				.IncluirCampo(o => o.Multa, "Multa").ComoDecimal(2).SomarNoRodape("{0:N2}")
				.IncluirCampo(o => o.OutrasTaxas, "Outras taxas").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorPago, "Valor pago").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
				.IncluirCampo(o => o.TaxaBancaria, "Taxa bancária").ComoDecimal(2).SomarNoRodape("{0:N2}")
				.IncluirCampo(o => o.ValorLancamento, "Valor do lançamento").ComoDecimal(2).SomarNoRodape("{0:N2}")
				.IncluirCampo(o => o.JurosDeDesconto, "Juros de desconto").ComoDecimal(2).SomarNoRodape("{0:N2}")
				.IncluirCampo(o => o.IofDeDesconto, "IOF de desconto").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TipoDePagamento, "Tipo de pagamento").ComoCombo(listaTiposDePagamento, k => k.Key, v => v.Value)
                .IncluirCampo(o => o.FormaDePagamento, "Forma de Pagamento").ComoCombo(formaDePgtoRetorno, f => f.Key, f => f.Value)
                .IncluirCampo(o => o.TipoDePagamentoAnterior, "Tipo pagamento anterior")
                .IncluirCampo(o => o.AutenticacaoDoPagamento, "Autenticação do Pagamento")
				.IncluirCampo(o => o.DescricaoDaOcorrencia, "Descrição da ocorrência");

            // The Boleto column becomes a link to the bill-of-exchange object only when the
            // parameter does not turn off the SAP boleto feature. The column is looked up by
            // property name, so the IncluirCampo chain above must have created it first.
            if (!_parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                var campoBoletoPedido = viewOcorrenciasAbertas.Columns[nameof(OcorrenciaDoRetornoDeOrdemDePagamento.Boleto)];
                campoBoletoPedido.ComoSetaLaranja(BoLinkedObject.lo_BillOfExchange);
            }

            viewOcorrenciasAbertas.CreateMenuExport();
            viewOcorrenciasAbertas.ImprimirNumeroDeLinhas();
        }

        /// <summary>
        /// Shapes the batch view and links it to the occurrence view passed in, which later
        /// handlers fill.
        /// </summary>
        private void FormataGridRetornoPagamento(GridView viewRetornoDePagamento, GridView viewOcorrencias)
        {
            viewRetornoDePagamento.DefinirColunasCom<RetornoDeOrdemDePagamento>()
                                  .IncluirCampo(c => c.Codigo, "Nº").ComoNumerico()
                                  .IncluirCampo(c => c.StatusEnum, "Status")
                                  .IncluirCampo(c => c.CodigoDoContrato, "Contrato Bancário").ComoCombo(_dicionarioDeTodosOsContratos, c => c.Key, c => c.Value)
                                  .IncluirCampo(c => c.Descricao, "Descrição")
                                  .IncluirCampo(c => c.DataDeCriacao, "Data de Processamento").ComoDataHora()
                                  .IncluirCampo(c => c.UsuarioProcesso, "Usuário Responsável")
                                  .IncluirCampo(c => c.ErroDeProcessamento, "Erro no Processamento")
                                  .IncluirCampo(c => c.NrTentativaProcessamento, "Nº Tentativas de Processamento")
                                  ;

            // Lets the user tick several batches with checkboxes.
            viewRetornoDePagamento.MultiSelecaoComCheckoBox();

            viewRetornoDePagamento.CustomDrawCell += ViewRetornoDePagamento_CustomDrawCell;
            // Reloads the occurrences before the postings because PreencheGridLancamentoPagamento
            // reads from viewOcorrencias. Errors are shown in a message and do not leave the event
            // handler.
            viewRetornoDePagamento.FocusedRowChanged += (object s, FocusedRowChangedEventArgs e) =>
            {
                try
                {
                    PreencheGridOcorrenciasRetornoDePagamentoELancamentoPagamento(viewRetornoDePagamento, viewOcorrencias);
                    PreencheGridLancamentoPagamento(viewOcorrencias, ViewLancamentoPagamento);
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            };
            viewRetornoDePagamento.CreateMenuExport();
        }

        /// <summary>
        /// Runs once for each cell that is drawn. It paints every cell of a batch with
        /// ErroDeProcessamento set, so the whole row shows orange-red.
        /// </summary>
        private void ViewRetornoDePagamento_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                var viewTitulosDetalhe = sender as GridView;
                // If sender is not a GridView, the null view passes this check, and the ?. below
                // gives a null row, so the method returns there.
                if (viewTitulosDetalhe != null && !viewTitulosDetalhe.IsValidRowHandle(e.RowHandle))
                    return;

                var retorno = viewTitulosDetalhe?.GetRow(e.RowHandle) as RetornoDeOrdemDePagamento;
                if (retorno == null)
                    return;

                if (!retorno.ErroDeProcessamento)
                    return;

                e.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }


        /// <summary>
        /// Clears the occurrence grid first, so when no valid batch has focus it shows an empty
        /// list and not the previous batch's occurrences.
        /// </summary>
        private void PreencheGridOcorrenciasRetornoDePagamentoELancamentoPagamento(GridView viewRetornoDePagamento, GridView viewOcorrencias)
        {
            viewOcorrencias.GridControl.DataSource = new List<OcorrenciaDoRetornoDeOrdemDePagamento>();

            if (!viewRetornoDePagamento.IsValidRowHandle(viewRetornoDePagamento.FocusedRowHandle))
                return;

            var model = viewRetornoDePagamento.GetFocusedRow() as RetornoDeOrdemDePagamento;
            if (model == null)
                return;

            // Loads only the occurrences that belong to the focused batch's Codigo.
            viewOcorrencias.GridControl.DataSource = _todasAsOcorrenciasDeRetornoDePagamento.ObterTodasCodigoRetorno(model.Codigo);
            // Resizes the posting columns and the occurrence columns to fit their contents.
            ViewLancamentoPagamento.BestFitColumns();
            viewOcorrencias.BestFitColumns();
        }
    }

}
