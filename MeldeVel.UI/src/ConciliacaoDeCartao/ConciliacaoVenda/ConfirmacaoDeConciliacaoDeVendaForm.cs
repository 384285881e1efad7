/*
 * Shows a list of card movements in a DevExpress grid with every row preselected, lets the user
 * untick rows and edit a few columns, and on OK refills the caller's list with only the rows still
 * selected. The constructor builds the columns, binds a copy of the list, selects all rows and
 * wires the buttons. Each selection change recomputes a label with the selected count and a money
 * total. The caller keeps the same list object and reads the result from it once the dialog
 * returns DialogResult.OK.
 */
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeMovimentoDeVendaCartao;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using Obberel.UI;
using MeldeVel.UI.Pagamentos.Extensoes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Form = Obberel.UI.Form;
using Label = System.Windows.Forms.Label;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public class ConfirmacaoDeConciliacaoDeVendaForm : Form
    {
        /// <summary>
        /// The caller's own list, kept by reference: OK clears and refills it, while Cancel leaves
        /// it as it was passed in.
        /// </summary>
        private readonly List<MovimentoDeCartao> _movimentos;
        private readonly ITodosTipoDeMovimentoDeVendaComCartao _todosTipoDeMovimentoDeCartao;
        private Obberel.UI.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl gridMovimentos;
        private GridView ViewMovimentos;
        private Obberel.UI.Button buttonCancel;
        private Obberel.UI.Button cmdOk;
        private Label lblExtratoAdquirenteSelecionado;
        private IContainer components = null;

        public ConfirmacaoDeConciliacaoDeVendaForm(List<MovimentoDeCartao> movimentos, ITodosTipoDeMovimentoDeVendaComCartao todosTipoDeMovimentoDeVendaComCartao)
        {
            _movimentos = movimentos;
            _todosTipoDeMovimentoDeCartao = todosTipoDeMovimentoDeVendaComCartao;
            // InitializeComponent must run first because both following calls use ViewMovimentos;
            // the columns and the SelectionChanged handler are set up before PreencherDaddos binds
            // the data and selects every row.
            InitializeComponent();

            FormatarListaDeMovimentoDeCartao();
            PreencherDaddos();
            cmdOk.Click += ButtonOK_Click;
            buttonCancel.Click += ButtonCancel_Click;

            // Maximizing works with the anchors set in InitializeComponent, so the group box and
            // the grid inside it stretch to the window.
            WindowState = FormWindowState.Maximized;
        }
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected the user is asked to confirm; answering Yes goes on and
                // closes with OK and an empty list.
                if (ViewMovimentos.SelectedRowsCount <= 0)
                {
                    if (MessageBox("Não foram selecionados nenhum Movimento para ser conciliado!\nDeseja continuar mesmo assim?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                // Clearing is safe because the grid is bound to a separate copy made in
                // PreencherDaddos, so the selected rows are still readable below.
                _movimentos.Clear();
                for (var i = 0; i < ViewMovimentos.SelectedRowsCount; i++)
                {
                    // The i-th selected row handle is mapped to its bound object, and anything
                    // that is not a MovimentoDeCartao is skipped instead of being added.
                    if (!(ViewMovimentos.GetRow(ViewMovimentos.GetSelectedRows()[i]) is MovimentoDeCartao item)) continue;
                    _movimentos.Add(item);
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any error is shown and the dialog stays open, since DialogResult is only set
                // after the loop completes.
                ShowMessageError(ex);
            }
        }
        private void PreencherDaddos()
        {
            // ToList binds a new list, so later changes to _movimentos do not change the rows the
            // grid shows.
            gridMovimentos.DataSource = _movimentos.ToList();
            ViewMovimentos.SelectAll();
        }
        private void FormatarListaDeMovimentoDeCartao()
        {
            // Both lookup lists are loaded once here and used to turn stored codes into readable
            // text in the two combo columns.
            var todosTiposDeAgrupadores = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoAgrupadorNaBaixaEnum>().ToList();
            var todosTipoDeMovimento = _todosTipoDeMovimentoDeCartao.ObterTodos();
            
            // Tipo de Movimento shows each Value for its Key and Baixado Por shows each
            // Description for its ID; the columns marked with PermitirEdicao are the ones the user
            // can type into.
            ViewMovimentos.DefinirColunasCom<MovimentoDeCartao>()
                .IncluirCampo(o => o.TipoDeMovimento, "Tipo de Movimento", false)
                .ComoCombo(todosTipoDeMovimento, k => k.Key, v => v.Value, null)
                .IncluirCampo(o => o.Operadora, "Operadora", false)
                .IncluirCampo(o => o.ContratoCodigo, "Contrato", false)
                .IncluirCampo(o => o.ComprovanteDeCartaoCodigo, "Contas a Receber", false)
                .ComSetaLaranja(BoLinkedObject.lf_ARInvoice)
                .IncluirCampo(o => o.CodigoDoParceiro, "Codigo do Parceiro", false)
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartners)
                .IncluirCampo(o => o.NomeDoParceiro, "Nome do Parceiro", false)
                .IncluirCampo(o => o.FilialId, "Filial", false)
                .IncluirCampo(o => o.NumeroDoPvFilial, "Numero do PV", false)
                .IncluirCampo(o => o.DataDoProcessamento, "Data de Processamento", false)
                .IncluirCampo(o => o.NumeroDoResumo, "Nº Resumo", false)
                .IncluirCampo(o => o.DataDoResumo, "Data do Resumo", false)
                .IncluirCampo(o => o.TipoDeTransacao, "Tipo de Transação", false)
                .IncluirCampo(o => o.DataDaTransacao, "Data da Transação", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoComprovante, "Nº Doc/Nsu", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDaAutorizacao, "Nº Autorização", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.AgrupadorNaBaixa, "Baixado Por", false)
                .ComoCombo(todosTiposDeAgrupadores, x => x.ID, x => x.Description, null)
                .IncluirCampo(o => o.NumeroDoCartao, "Nº do Cartão", false)
                .IncluirCampo(o => o.NumeroDeParcelas, "Parcelas", false)
                .IncluirCampo(o => o.NumeroDaParcela, "Nº Parcela", false)
                .IncluirCampo(o => o.DataDeVencimento, "Vencimento", false)
                .ComoData()
                .IncluirCampo(o => o.ValorDaVenda, "Valor da Venda", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorBrutoDaParcela, "Valor Bruto da Parcela", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TaxaDeAdministracao, "Taxa de Administração", false)
                .ComoDecimal(2)
                .ExibirRodape()
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.PercentualTaxaAdministracao, "% Taxa de Administração", false)
                .ComoDecimal(2)
                .IncluirCampo(o => o.ValorLiquidoVenda, "Valor Liquido", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ComprovanteDeCartaoValor, "Valor Comprovantes SAP", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.Banco, "Nº Banco", false)
                .IncluirCampo(o => o.Agencia, "Nº Agencia", false)
                .IncluirCampo(o => o.ContaCorrente, "Nº Conta", false)
                .IncluirCampo(o => o.DataDebitoCredito, "Data do Crédito", false)
                .IncluirCampo(o => o.NumeroOrdemDebitoCredito, "Nr.Ordem De Debito/Crédito", false)
                .IncluirCampo(o => o.Produto, "Produto", false)
                .IncluirCampo(o => o.Bandeira, "Bandeira", false)
                .IncluirCampo(o => o.TipoDeAjuste, "Tipo de Ajuste", false)
                .IncluirCampo(o => o.MotivoAjuste, "Motivo do Ajuste", false)
                .IncluirCampo(o => o.NumeroDoPvAjustado, "PV do Ajuste", false)
                .IncluirCampo(o => o.NumeroResumoAjustado, "Resumo do Ajuste", false)
                .IncluirCampo(o => o.ValorDoAjuste, "Valor do Ajuste", false)
                .IncluirCampo(o => o.ValorCancelado, "Valor Cancelado", false)
                .IncluirCampo(o => o.TipoDeCaptura, "Tipo de Captura", false)
                .IncluirCampo(o => o.StatusDoCredito, "Status do Crédito", false)
                .IncluirCampo(o => o.NumeroDoProcesso, "Nº do Processo", false)
                .IncluirCampo(o => o.NumeroDaCarta, "Nº da Carta", false)
                .IncluirCampo(o => o.DataDaCarta, "Data da Carta", false)
                .IncluirCampo(o => o.NumeroTid, "Nº TID", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoPedido, "Nº do Pedido", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.Projeto, "Projeto", false)
                .IncluirCampo(o => o.NumeroSerieTerminal, "Nr.Série Terminal", false);

            ViewMovimentos.MultiSelecaoComCheckoBox();
            ViewMovimentos.ImprimirNumeroDeLinhas();

            // Every selection change, including the SelectAll in PreencherDaddos, recalculates the
            // label through SomarTotalizador.
            ViewMovimentos.SelectionChanged += ViewExtratoAdquirente_SelectionChanged;
        }

        private void ViewExtratoAdquirente_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Errors are shown in a message box so they do not escape from the grid's event.
                SomarTotalizador();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }

        }
        private void SomarTotalizador()
        {
            // Above this many selected rows the total is skipped, so large selections do not
            // require reading every selected row on each change; for example, 6000 selected rows
            // give the label "Muitos Registros Selecionados: 6000".
            int limite = 5000;

            // For these four movement types the total takes ValorDoAjuste instead of
            // ValorDaParcela.
            List<TipoDeMovimentoCartaoEnum> tipoAjustes = new List<TipoDeMovimentoCartaoEnum>()
            {
                TipoDeMovimentoCartaoEnum.VendaCancelada,
                TipoDeMovimentoCartaoEnum.VendaCanceladaAjuste,
                TipoDeMovimentoCartaoEnum.AjusteARecebera,
                TipoDeMovimentoCartaoEnum. AjusteARecebere,
            };

            if (ViewMovimentos.SelectedRowsCount > limite)
            {
                lblExtratoAdquirenteSelecionado.Visible = true;
                lblExtratoAdquirenteSelecionado.Text = $"Muitos Registros Selecionados: {ViewMovimentos.SelectedRowsCount}";
                return;
            }

            List<MovimentoDeCartao> itens = new List<MovimentoDeCartao>();
            for (var i = 0; i < ViewMovimentos.SelectedRowsCount; i++)
            {
                if (!(ViewMovimentos.GetRow(ViewMovimentos.GetSelectedRows()[i]) is MovimentoDeCartao item)) continue;
                itens.Add(item);
            }

            // The values are added as stored, with no sign change; for example, one ordinary row
            // with ValorDaParcela 100.00 and one VendaCancelada row with ValorDoAjuste 20.00 give
            // 120.00.
            decimal sumTotal = itens.Sum(x => tipoAjustes.Contains(x.TipoDeMovimentoEnum) ? x.ValorDoAjuste : x.ValorDaParcela);

            // The count passed is the number of rows actually collected, which can be lower than
            // SelectedRowsCount when rows were skipped.
            AtualizarLabelExtratoAdquirenteSelecionados(itens.Count(), sumTotal);
        }
        private void AtualizarLabelExtratoAdquirenteSelecionados(int totalDocSel, decimal sumTotal = 0)
        {
            // The label is hidden when nothing is selected, but its text is still rewritten,
            // showing a total of 0.00 in that case.
            lblExtratoAdquirenteSelecionado.Visible = totalDocSel > 0;
            lblExtratoAdquirenteSelecionado.Text = $"Registros Selecionados: {totalDocSel} Total R$ :  {sumTotal:N2} ";
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not when the object is
            // finalized.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid fills the group box, columns are not created automatically
        /// because FormatarListaDeMovimentoDeCartao defines them, multi-select is on, and the
        /// totals label starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new Obberel.UI.GroupBox();
            this.gridMovimentos = new DevExpress.XtraGrid.GridControl();
            this.ViewMovimentos = new GridView();
            this.buttonCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.lblExtratoAdquirenteSelecionado = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.gridMovimentos)).BeginInit();
            ((ISupportInitialize)(this.ViewMovimentos)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gridMovimentos);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(781, 430);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Comprovantes Identificados na conciliação";
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // gridMovimentos
            // 
            this.gridMovimentos.Dock = DockStyle.Fill;
            this.gridMovimentos.Location = new System.Drawing.Point(3, 18);
            this.gridMovimentos.MainView = this.ViewMovimentos;
            this.gridMovimentos.Name = "gridMovimentos";
            this.gridMovimentos.Size = new System.Drawing.Size(775, 409);
            this.gridMovimentos.TabIndex = 56;
            this.gridMovimentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMovimentos});
            // 
            // ViewMovimentos
            // 
            this.ViewMovimentos.GridControl = this.gridMovimentos;
            this.ViewMovimentos.Name = "ViewMovimentos";
            this.ViewMovimentos.OptionsBehavior.AutoPopulateColumns = false;
            this.ViewMovimentos.OptionsSelection.MultiSelect = true;
            this.ViewMovimentos.OptionsView.ColumnAutoWidth = false;
            this.ViewMovimentos.OptionsView.ShowGroupPanel = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(91, 447);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 23);
            this.buttonCancel.TabIndex = 117;
            this.buttonCancel.Text = "Cancelar";
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(6, 447);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 23);
            this.cmdOk.TabIndex = 116;
            this.cmdOk.Text = "OK";
            // 
            // lblExtratoAdquirenteSelecionado
            // 
            this.lblExtratoAdquirenteSelecionado.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblExtratoAdquirenteSelecionado.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtratoAdquirenteSelecionado.ForeColor = System.Drawing.Color.Black;
            this.lblExtratoAdquirenteSelecionado.Location = new System.Drawing.Point(362, 447);
            this.lblExtratoAdquirenteSelecionado.Name = "lblExtratoAdquirenteSelecionado";
            this.lblExtratoAdquirenteSelecionado.Size = new System.Drawing.Size(425, 17);
            this.lblExtratoAdquirenteSelecionado.TabIndex = 119;
            this.lblExtratoAdquirenteSelecionado.Text = "Registros Selecionados : 0 Total R$ :";
            this.lblExtratoAdquirenteSelecionado.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblExtratoAdquirenteSelecionado.Visible = false;
            // 
            // ConfirmacaoDeConciliacaoDeVendaForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 482);
            this.Controls.Add(this.lblExtratoAdquirenteSelecionado);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.groupBox1);
            this.Name = "ConfirmacaoDeConciliacaoDeVendaForm";
            this.Text = "Confirmação da Conciliação de Vendas";
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridMovimentos)).EndInit();
            ((ISupportInitialize)(this.ViewMovimentos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
