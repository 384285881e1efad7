/*
 * Shows a list of card movements in an editable grid, tracks each edited row, and on OK sends the
 * edited rows to the movement service to update their values. The constructor's order matters:
 * controls are created first, then the grid columns are defined and the cell-change handler
 * attached, then the data is bound. A cell edit records the row and switches the OK button into
 * update mode. OK in find mode just closes the dialog with an OK result; in update mode it saves
 * the recorded rows and returns to find mode.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeMovimentoDeVendaCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public class AlteracaoValorMovimentoDeCartaoForm : Obberel.UI.Form
    {
        /// <summary>
        /// The grid gets a copy of this list, but the copy holds the same movement objects, so grid
        /// edits change the objects the caller passed in.
        /// </summary>
        private readonly List<MovimentoDeCartao> _movimentos;
        private readonly IServicoDeMovimentoDeCartao _servicoDeMovimentoDeCartao;
        private readonly ITodosTipoDeMovimentoDeVendaComCartao _tipoDeMovimentoDeVendaComCartao;
        /// <summary>
        /// Each edited movement is held once here, matched by Id, and this whole list is what OK
        /// sends to the service.
        /// </summary>
        private readonly List<MovimentoDeCartao> _movimentosAlterados;
        private Obberel.UI.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl gridMovimentos;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewMovimentos;
        private Obberel.UI.Button buttonCancel;
        private Obberel.UI.Button cmdOk;
        /// <summary>
        /// Used as the zero in the count checks of the OK and cell-change handlers.
        /// </summary>
        private int NumeroZero = 0;
        private System.ComponentModel.IContainer components = null;

        public AlteracaoValorMovimentoDeCartaoForm(List<MovimentoDeCartao> movimentos, IServicoDeMovimentoDeCartao servicoDeMovimentoDeCartao, ITodosTipoDeMovimentoDeVendaComCartao tipoDeMovimentoDeVendaComCartao)
        {
            _movimentos = movimentos;
            _servicoDeMovimentoDeCartao = servicoDeMovimentoDeCartao;
            _tipoDeMovimentoDeVendaComCartao = tipoDeMovimentoDeVendaComCartao;

            // The designer controls must exist before FormatarGrid can define columns on
            // ViewMovimentos.
            InitializeComponent();

            FormatarGrid();

            // Created before the grid is bound, so the cell-change handler attached in
            // FormatarGrid always finds a list to add to.
            _movimentosAlterados = new List<MovimentoDeCartao>();

            PreencherDaddos();

            cmdOk.Click += new EventHandler(this.ButtonOK_Click);
            buttonCancel.Click += new EventHandler(this.ButtonCancel_Click);

            // Starts in find mode, so OK only closes the form until a cell is edited.
            UpdateFormMode(cmdOk, BoFormMode.BoModeFind);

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
                // Find mode means nothing was edited since loading or since the last save, so the
                // form closes without calling the service.
                if (this.FormMode == BoFormMode.BoModeFind)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                    return;
                }

                // The answer only decides when to return: on No it returns here, on Yes the empty
                // check below returns anyway, so the service is never called with an empty list.
                if ((_movimentosAlterados.Count <= NumeroZero))
                {
                    if (MessageBox("Não foram alterados nenhum Movimento para ser Atualizado!\nDeseja continuar mesmo assim?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                }

                if (!_movimentosAlterados.Any()) return;

                // The recorded objects already hold the new values because the grid edits them in
                // place.
                _servicoDeMovimentoDeCartao.AtuazarValoresDosMovimentos(_movimentosAlterados);

                // Returning to find mode makes the next OK close the dialog instead of saving
                // again.
                UpdateFormMode(cmdOk, BoFormMode.BoModeFind);

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exc)
            {
                // On failure the mode stays in update, so the user can press OK again to retry.
                this.ShowMessageError(exc, false);
            }
        }

        private void PreencherDaddos()
        {
            gridMovimentos.DataSource = _movimentos.ToList();
            ViewMovimentos.BestFitColumns();
        }

        private void FormatarGrid()
        {
            var tipoDeMovimento = _tipoDeMovimentoDeVendaComCartao.ObterTodos();
            // The options for the "Baixado Por" combo come from the enumerator service resolved
            // through the form, listed by ID and Description.
            var itensDeAgrupadorNaBaixa = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoAgrupadorNaBaixaEnum>().ToList();

            // The four value columns at the end have no gray background and show their sums in the
            // footer, with two decimals.
            ViewMovimentos.DefinirColunasCom<MovimentoDeCartao>()
                          .IncluirCampo(o => o.TipoDeMovimento, "Tipo de Movimento").ComoCombo(tipoDeMovimento, k => k.Key, v => v.Value).ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.Operadora, "Operadora").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.ContratoCodigo, "Contrato").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.FilialId, "Filial").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.NumeroDoPvFilial, "Numero do PV").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.DataDoProcessamento, "Data de Processamento").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.NumeroDoResumo, "Nº Resumo").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.DataDoResumo, "Data do Resumo").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.TipoDeTransacao, "Tipo de Transação").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.DataDaTransacao, "Data da Transação").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.NumeroDoComprovante, "Nº Doc/Nsu").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.NumeroDaAutorizacao, "Nº Autorização").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.AgrupadorNaBaixa, "Baixado Por").ComoCombo(itensDeAgrupadorNaBaixa, x => x.ID, x => x.Description).ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.NumeroDoCartao, "Nº do Cartão").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.NumeroDeParcelas, "Parcelas").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.NumeroDaParcela, "Nº Parcela").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.DataDeVencimento, "Vencimento").ComoData().ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.Produto, "Produto").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.Bandeira, "Bandeira").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.Banco, "Nº Banco").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.Agencia, "Nº Agencia").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.ContaCorrente, "Nº Conta").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.DataDebitoCredito, "Data do Crédito").ColorirFundoDaCelula(Color.Gray)
                          .IncluirCampo(o => o.ValorDaVenda, "Valor da Venda", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                          .IncluirCampo(o => o.ValorBrutoDaParcela, "Valor Bruto da Parcela", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                          .IncluirCampo(o => o.TaxaDeAdministracao, "Taxa de Administração", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                          .IncluirCampo(o => o.ValorLiquidoVenda, "Valor Liquido", true).ComoDecimal(2).SomarNoRodape("{0:N2}").ExibirRodape();

            // Attached after the columns exist; every later cell edit goes through this handler.
            ViewMovimentos.CellValueChanged += ViewMovimentos_CellValueChanged;

            ViewMovimentos.CreateMenuExport();
        }

        private void ViewMovimentos_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                // Rows whose handle is not valid are ignored.
                if (!ViewMovimentos.IsValidRowHandle(e.RowHandle)) return;

                var objeto = ViewMovimentos.GetRow(e.RowHandle);

                var movimentoAlterado = objeto as MovimentoDeCartao;

                if (movimentoAlterado == null) return;

                // Editing several cells of the same row adds it once: a second edit on the
                // movement with Id 7 finds it already recorded and only keeps the form in update
                // mode.
                if (_movimentosAlterados.Count(x => x.Id == movimentoAlterado.Id) != NumeroZero)
                {
                    UpdateFormMode(cmdOk, BoFormMode.BoModeUpdate);
                    return;
                }

                _movimentosAlterados.Add(movimentoAlterado);

                UpdateFormMode(cmdOk, BoFormMode.BoModeUpdate);
            }
            catch (Exception exc)
            {
                this.ShowMessageError(exc, false);
            }
        }

        /// <summary>
        /// Releases the designer's component container, when it exists, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box is anchored on all sides and the grid fills it, so the grid grows with the
        /// maximized window, while the buttons stay anchored at the bottom left.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new Obberel.UI.GroupBox();
            this.gridMovimentos = new DevExpress.XtraGrid.GridControl();
            this.ViewMovimentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMovimentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMovimentos)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gridMovimentos);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(965, 438);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Extrato de Movimento da Adquirente";
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // gridMovimentos
            // 
            this.gridMovimentos.Dock = DockStyle.Fill;
            this.gridMovimentos.Location = new System.Drawing.Point(3, 18);
            this.gridMovimentos.MainView = this.ViewMovimentos;
            this.gridMovimentos.Name = "gridMovimentos";
            this.gridMovimentos.Size = new System.Drawing.Size(959, 417);
            this.gridMovimentos.TabIndex = 56;
            this.gridMovimentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMovimentos});
            // 
            // ViewMovimentos
            // 
            this.ViewMovimentos.GridControl = this.gridMovimentos;
            this.ViewMovimentos.Name = "ViewMovimentos";
            this.ViewMovimentos.OptionsView.ColumnAutoWidth = false;
            this.ViewMovimentos.OptionsView.ShowGroupPanel = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(91, 455);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 23);
            this.buttonCancel.TabIndex = 117;
            this.buttonCancel.Text = "Cancelar";
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(6, 455);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 23);
            this.cmdOk.TabIndex = 116;
            this.cmdOk.Text = "OK";
            // 
            // AlteracaoValorMovimentoDeCartaoForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 490);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.groupBox1);
            this.Name = "AlteracaoValorMovimentoDeCartaoForm";
            this.Text = "Alteração de Valor de Movimento de Cartão";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMovimentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMovimentos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
