/*
 * Handles card operators, contracts, file filters and the card receipt grid for the sale
 * reconciliation form. Picking a consolidator clears and refills the statement-type combo and then
 * loads that consolidator's contracts. Operators are not listed directly: they are derived from
 * the consolidator's contracts and deduplicated before filling the operator combo. Contract and
 * operator data come from _servicoDeContratoDeCartaoDeCredito and _todasAsOperadoras. FormataGrid
 * sets up five grids in a fixed order, and the receipt grid gets links to accounts receivable and
 * a log viewer.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.UI.Properties;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm : Form
    {
        /// <summary>
        /// When both arguments are given, the consolidator takes precedence and the operator is
        /// ignored. With neither, an empty list is returned. Each call reads every contract through
        /// ObterTodos and filters in memory.
        /// </summary>
        private List<ContratoDeCartaoDeCredito> ObterContratosDoConsolidadorOuOperadora(ConsolidadorDeCartao consolidador = null, OperadoraDeCartao operadora = null)
        {
            if (consolidador == null && operadora == null)
                return new List<ContratoDeCartaoDeCredito>();
            else if (consolidador != null)
            {
                // Matches only on consolidator code. The operator branch below also requires the
                // contract's operator code, using the operator's own consolidator code.
                return _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(c => c.ConsolidadorCodigo == consolidador.Codigo).ToList();
            }
            else
                return _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(c => c.ConsolidadorCodigo == operadora.ConsolidadorCodigo && c.OperadoraCodigo == operadora.Codigo).ToList();
        }

        /// <summary>
        /// The combo is emptied before refilling, so operators from a previously chosen
        /// consolidator never remain.
        /// </summary>
        private void PreecherOperadorasDoConsolidador(ConsolidadorDeCartao consolidador)
        {
            operadoraConciliacaoCombo.Text = "";
            operadoraConciliacaoCombo.Properties.Items.Clear();

            var consolidadoresOperadoras = ObterOperadorasDoConsolidador(consolidador);
            
            operadoraConciliacaoCombo.PreencherComboCom(consolidadoresOperadoras, c => c.Codigo, c => OperadoraDeCartaoDisplay(c));

            // A single operator is selected automatically, so the user does not have to pick the
            // only choice.
            if (consolidadoresOperadoras.Count == 1 )
            {
                operadoraConciliacaoCombo.SelectedItem = operadoraConciliacaoCombo.Properties.Items[0];
            }

            // Enabled only with two or more operators. One operator is preselected and locked, and
            // zero operators leaves the combo empty and disabled.
            operadoraConciliacaoCombo.Enabled = operadoraConciliacaoCombo.Properties.Items.Count > 1;
        }

        /// <summary>
        /// Builds the operator list from the consolidator's contracts and keeps the first
        /// occurrence of each operator code. For example, three contracts with operator codes 5, 7
        /// and 5 yield two operators, in the order 5 then 7. The consolidator must be non-null
        /// because its Codigo is read.
        /// </summary>
        private List<OperadoraDeCartao> ObterOperadorasDoConsolidador(ConsolidadorDeCartao consolidador)
        {
            var contratos = _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(c => c.ConsolidadorCodigo == consolidador.Codigo);
            var operadoras = new List<OperadoraDeCartao>();

            foreach (var contrato in contratos)
            {
                // The operator is looked up by the pair of consolidator code and the contract's
                // operator code.
                var operadoraDoContrato = _todasAsOperadoras.ObterPor(consolidador.Codigo, contrato.OperadoraCodigo);

                // A count below 1 means no operator with this code has been added yet.
                if (operadoras.Count(x => x.Codigo == operadoraDoContrato.Codigo) < 1)
                    operadoras.Add(operadoraDoContrato);                
            }

            return operadoras;
        }

        /// <summary>
        /// Statement types are cleared before the null checks, so clearing the consolidator also
        /// empties that combo. Exceptions are shown to the user instead of escaping the event.
        /// </summary>
        private void ConsolidadorCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                tipoDeExtratoCombo.Text = "";
                tipoDeExtratoCombo.Properties.Items.Clear();

                var valorSelecionado = ((ComboBoxSimple)sender).EditValue;

                if (valorSelecionado == null) return;

                var consolidador = consolidadorCombo.ObterSelecionadoGenerico<ConsolidadorDeCartao>();
                if (consolidador == null) return;

                PreecherTipoDeExtratoCombo(consolidador);

                // Passes null as the second argument, so contracts are loaded for the consolidator
                // alone.
                PreecherContratosDoConsolidador(consolidador, null);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Resets every file-search filter and binds both file grids to empty lists, so results
        /// from the previous search disappear.
        /// </summary>
        private void DefinirLimpezaDeFiltrosDeArquivo()
        {
            dataDeCriacaoInicialEdit.EditValue = "";
            dataDeCriacaoFinalEdit.EditValue = "";
            dataDoExtratoInicialEdit.EditValue = "";
            dataDoExtratoFinalEdit.EditValue = "";
            consolidadorCombo.EditValue = null;
            tipoDeExtratoCombo.EditValue = null;
            tipoDeExtratoCombo.Properties.Items.Clear();

            foreach (CheckedListBoxItem item in ckbComboBoxEditArquivoStatus.Properties.Items)
            {
                item.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }

            ViewArquivos.GridControl.DataSource = new List<ImportacaoDeMovimentoDeCartao>();
            ViewArquivoLinhas.GridControl.DataSource = new List<ImportacaoDeMovimentoDeCartaoLinha>();
        }

        /// <summary>
        /// Formats the grids in this order: files, file lines, acquirer statement, reconciled
        /// movement, card receipts.
        /// </summary>
        private void FormataGrid()
        {
            FormataGridArquivos();
            FormataGridArquivoLinhas();
            FormataGridExtratoAdquirente();
            FormataGridMovimentoConciliado();
            FormataGridComprovanteCartao();
        }
        private void FormataGridComprovanteCartao()
        {
            // Maps the Parcelado value to display text, 0 to "Não" and 1 to "Sim".
            var listaCombo = new Dictionary<int, string> {
                { 0, "Não" },
                { 1, "Sim" }
            }.ToList();
            // Branches are read once, when the grid is formatted, and shown as "code - company
            // name".
            var filiais = this.Resolve<ITodasAsFiliais>().ObterTodas();
            // ReceberNum opens accounts receivable through its orange arrow. CodigoDoParceiro
            // opens the business partner linked object.
            ViewComprovanteCartao
             .DefinirColunasCom<ComprovanteDeCartaoSap>()
             .IncluirCampo(o => o.DocNumero, "Nº Interno")
             .IncluirCampo(o => o.ReceberNum, "Contas Receber").ComSetaLaranja(AoClicarNaSetaLaranjaContasReceber)
             .PermitirEdicao()
             .IncluirCampo(o => o.FilialId, "Filial")
             .ComoCombo(filiais, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}", null)
             .IncluirCampo(o => o.DataDoDocumento, "Data da Transação")
             .IncluirCampo(o => o.DataDeVencimentoSap, "Data de Vencimento")
             .IncluirCampo(o => o.Parcelado, "Parcelado")
             .ComoCombo(listaCombo, p => p.Key, p => p.Value)
             .IncluirCampo(o => o.NumeroDeParcelas, "Nº Parcelas")
             .IncluirCampo(o => o.Comprovante, "Nº Comprovante")
             .PermitirEdicao()
             .IncluirCampo(o => o.Parcela, "Nº da Parcela")
             .IncluirCampo(o => o.ParcelaLegado, "Nº da Parcela Legado")
             .IncluirCampo(o => o.NumeroDoResumoDeVenda, "Nº Resumo")
             .IncluirCampo(o => o.ValorDaParcela, "Valor da Parcela").ComoDecimal(2)
             .IncluirCampo(o => o.Operadora, "Operadora")
             .IncluirCampo(o => o.Produto, "Produto")
             .IncluirCampo(o => o.CodigoDoParceiro, "Código do Parceiro").ComSetaLaranja(BoLinkedObject.BusinessPartner)
             .IncluirCampo(o => o.NomeDoParceiro, "Nome do Parceiro")
             .IncluirCampo(o => o.NumeroComprovanteCartao, "N° Comprovante BankPlus")
             .PermitirCopiar();

            Obberel.UI.Helpers.Extentions.GridViewExtension.CreateMenuExport(ViewComprovanteCartao);

            ViewComprovanteCartao.CreateMenuExport();
            // Adds a context-menu entry that opens the log of the focused receipt.
            ViewComprovanteCartao.IncluirMenuItem("Visualizar Log", VisualizarLogComprovanteDeCartao_Click, Resources.PrintPreviewHS);
        }
        private void AoClicarNaSetaLaranjaContasReceber(object sender, ButtonPressedEventArgs e)
        {
            // The view is taken from the first view of the grid that hosts the button editor. If
            // the sender is not a ButtonEdit, the view is null, and the resulting exception is
            // shown by the catch below.
            var gridControl = (sender as ButtonEdit)?.Parent as GridControl;
            var gridViewBase = gridControl?.Views[0] as GridView;
            try
            {
                ExibirTelaDoContasAReceber(gridViewBase);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ExibirTelaDoContasAReceber(GridView gridViewBase)
        {
            // An invalid focused handle, such as no row being focused, opens nothing.
            if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle)) return;
            var comprovanteDeCartaoSap = gridViewBase.GetFocusedRow() as ComprovanteDeCartaoSap;
            var docEntry = comprovanteDeCartaoSap?.ReceberNum;
            // ReceberNum is nullable here, so a null row gives a null docEntry, which is not equal
            // to 0 and does not return. Only an explicit zero stops the link from opening.
            if (docEntry == 0) return;
            // ReceberNum is passed as the single key value of the incoming-receipt linked object.
            var linkedButtonEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = BoLinkedObject.ReceiptsIncoming, //Contas a receber
                Values = new List<object>() { comprovanteDeCartaoSap?.ReceberNum }
            };
            Obberel.UI.Application.GetInstance()
                .PeformLinkedButton(this, linkedButtonEventArgs);
        }
        private void VisualizarLogComprovanteDeCartao_Click(object sender, EventArgs e)
        {
            // A focused row that is missing or not a ComprovanteDeCartaoSap gives null and opens
            // nothing.
            var model = ViewComprovanteCartao.GetRow(ViewComprovanteCartao.FocusedRowHandle) as ComprovanteDeCartaoSap;
            if (model == null)
                return;
            // The receipt is handed to the resolved form under the name "comprovanteSelecionado"
            // and shown modally with this form as owner.
            var tela = this.Resolve<ComprovanteLogsForm>(new KeyValuePair<string, object>("comprovanteSelecionado", model));
            tela.ShowDialog(this);
        }
    }
}
