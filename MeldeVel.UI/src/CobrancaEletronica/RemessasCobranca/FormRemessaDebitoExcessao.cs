/*
 * Shows the payment slips that were left out of a remittance in a grid, with footer totals and two
 * in-cell arrow buttons. The arrow buttons open the focused slip's business partner or source
 * document in the host application. The constructor first builds the controls, then resolves four
 * services, defines the columns with lookups those services supply, and finally binds the caller's
 * list. The two arrow handlers share the same steps: they find the focused row, check the slip's
 * company, then ask the host application to navigate. OK and Cancel only set DialogResult and
 * close, so the form never edits the list.
 */
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using Obberel.Framework;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Button = Obberel.UI.Button;
using DataGrid = Obberel.UI.DataGrid;
using Form = Obberel.UI.Form;
using GroupBox = Obberel.UI.GroupBox;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.RemessasCobranca
{
    public partial class FormRemessaDebitoExcessao : Form

    {
        /// <summary>
        /// Holds the caller's list, which is bound as the grid's data source in PreencherControles.
        /// </summary>
        private readonly List<RemessaCobrancaBoleto> _remessaBoletos;
        /// <summary>
        /// Read only by the arrow handlers, which compare its BancoDeDados with that of the slip's
        /// company.
        /// </summary>
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        /// <summary>
        /// Turns a slip's EmpresaId into a company record, whose BancoDeDados the arrow handlers
        /// check.
        /// </summary>
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// Supplies the key/value pairs behind the Situação combo column.
        /// </summary>
        private readonly ITodasAsSituacoesDoBoleto _todasAsSituacoesDoBoleto;

        private Button cmdCancel;
        private Button cmdOk;
        private GroupBox gbParceirosSemEmail;
        private DataGrid grdBoe;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewBoe;
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lists the payment slips left out of the remittance. The list is bound to the grid as
        /// passed, not copied, so the grid shows the caller's own objects.
        /// </summary>
        public FormRemessaDebitoExcessao(List<RemessaCobrancaBoleto> remessaBoletos)
        {
            // Must come first, because FormatGridBoletos and PreencherControles use ViewBoe and
            // grdBoe, which are created here.
            InitializeComponent();
            // Services are resolved before FormatGridBoletos, because the combo columns read the
            // enumerators and situations while the columns are being defined.
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _todasAsSituacoesDoBoleto = this.Resolve<ITodasAsSituacoesDoBoleto>();
            _remessaBoletos = remessaBoletos;

            // Columns are defined before the list is bound, so the fit in PreencherControles sizes
            // the final columns.
            FormatGridBoletos();
            PreencherControles();
        }

        private void FormatGridBoletos()
        {
            // The footer counts Nosso Número and sums ValorParcela with two decimals, so two slips
            // of 100.50 and 49.50 show 2 and 150.00. Situação shows the Value for each Key, and
            // Tipo de Documento shows the Description for each enum Value. The arrow editors on
            // Documento and Código Parceiro call the two handlers below.
            ViewBoe.DefinirColunasCom<RemessaCobrancaBoleto>()
                .ExibirRodape()
                .IncluirCampo(b => b.NossoNumero, "Nosso Número").QuantidadeNoRodape()
                .IncluirCampo(b => b.Situacao, "Situação").ComoCombo(_todasAsSituacoesDoBoleto.ObterTodos(), s => s.Key, s => s.Value)
                .IncluirCampo(b => b.TipoDeDocumento, "Tipo de Documento").ComoCombo(_todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>(), t => t.Value, t => t.Description)
                .IncluirCampo(b => b.DocumentoId, "Documento").ComSetaLaranja(CriarSetaLaranjaParaDocumento)
                .IncluirCampo(b => b.SerialNota, "Nota")
                .IncluirCampo(b => b.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(CriarSetaLaranjaParaParceiro)
                .IncluirCampo(b => b.ParceiroNome, "Nome Parceiro")
                .IncluirCampo(b => b.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo(b => b.ValorParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}");
            ViewBoe.CreateMenuExport();
        }

        private void PreencherControles()
        {
            // The list itself becomes the data source, so the rows are the caller's objects.
            grdBoe.DataSource = _remessaBoletos;
            // Runs after binding, because column widths are fitted to the rows now loaded.
            ViewBoe.BestFitColumns();
        }

        /// <summary>
        /// Button handler for an in-grid editor that opens the focused slip's business partner in
        /// SAP Business One. Every failure ends in the SAP status bar, not a dialog.
        /// </summary>
        private void CriarSetaLaranjaParaParceiro(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The sender is the in-place editor, and its parent is the grid. If any link in
                // this chain is missing, nothing happens.
                DevExpress.XtraGrid.GridControl? gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
                // Views[0] is ViewBoe, the only view this grid holds.
                DevExpress.XtraGrid.Views.Grid.GridView? gridView = gridControl?.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;
                if (gridView == null) return;
                // With no focused data row, as in an empty grid, there is nothing to open.
                if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle)) return;

                var remessaBoleto = gridView.GetRow(gridView.FocusedRowHandle) as RemessaCobrancaBoleto;
                if (remessaBoleto == null) return;
                // Finds the slip's company so that its database can be compared with the logged-in
                // company's.
                var remessaIncluirExcecao = _servicoDeEmpresaLocal.ObterPor(remessaBoleto.EmpresaId);
                // Only records of the logged-in company can be opened, so a slip from another
                // company database is refused and its message goes to the status bar.
                if (remessaIncluirExcecao.BancoDeDados != _empresaLocalLogada.BancoDeDados) throw new Exception("A empresa do Boleto não é a empresa corrente.");

                // Builds a business-partner link whose single value is the slip's partner code.
                LinkedButtonEventArgs lb = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object> { remessaBoleto.ParceiroCodigo }
                };

                // Any exception raised by the host while navigating is caught below, just like the
                // company-mismatch exception.
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, lb);
            }
            catch (Exception ex)
            {
                // The status bar shows the exception's Message, so the mismatch text above appears
                // there as written.
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }
        /// <summary>
        /// Same checks as the partner button, but opens the slip's source document.
        /// </summary>
        private void CriarSetaLaranjaParaDocumento(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Finds the grid view the same way as the partner handler, and returns silently on
                // the same missing links.
                DevExpress.XtraGrid.GridControl? gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
                DevExpress.XtraGrid.Views.Grid.GridView? gridView = gridControl?.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;
                if (gridView == null) return;
                if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle)) return;

                var remessaBoleto = gridView.GetRow(gridView.FocusedRowHandle) as RemessaCobrancaBoleto;

                if (remessaBoleto == null) return;

                var remessaIncluirExcecao = _servicoDeEmpresaLocal.ObterPor(remessaBoleto.EmpresaId);

                // Applies the same company rule as the partner button, and its message likewise
                // goes to the status bar.
                if (remessaIncluirExcecao.BancoDeDados != _empresaLocalLogada.BancoDeDados) throw new Exception("A empresa do Boleto não é a empresa corrente.");

                // The cast keeps the enum's number, so a slip's TipoDeDocumento value is used
                // directly as the linked object type. A document type whose number matches no
                // object type opens nothing useful.
                LinkedButtonEventArgs lb = new LinkedButtonEventArgs()
                {
                    LinkedObjectType = (BoLinkedObject)remessaBoleto.TipoDeDocumento,
                    Values = new List<object> { remessaBoleto.DocumentoId }
                };

                // The single value passed is DocumentoId, the key the host uses to open the
                // document.
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, lb);
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller reads this result once the dialog closes. Cancel and OK differ only
                // in the value they set.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception excecaoCapiturada)
            {
                // Errors here go to a message box, unlike the arrow buttons, which report to the
                // status bar.
                this.ShowMessageError(excecaoCapiturada);
            }
        }
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // OK confirms the list as shown; no slip is changed or removed here.
                this.DialogResult = DialogResult.OK;

                this.Close();
            }
            catch (Exception excecaoCapiturada)
            {
                this.ShowMessageError(excecaoCapiturada);
            }

        }
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only if it was ever
            // created; the base class still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOk = new Button();
            cmdCancel = new Button();
            gbParceirosSemEmail = new GroupBox();
            grdBoe = new DataGrid();
            ViewBoe = new DevExpress.XtraGrid.Views.Grid.GridView();
            gbParceirosSemEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdBoe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ViewBoe).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(5, 340);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 0;
            cmdOk.Text = "Ok";
            cmdOk.Click += cmdOk_Click;
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdCancel.Location = new System.Drawing.Point(86, 340);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 1;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += cmdCancel_Click;
            // 
            // gbParceirosSemEmail
            // 
            gbParceirosSemEmail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbParceirosSemEmail.Controls.Add(grdBoe);
            gbParceirosSemEmail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            gbParceirosSemEmail.Location = new System.Drawing.Point(7, 12);
            gbParceirosSemEmail.Name = "gbParceirosSemEmail";
            gbParceirosSemEmail.Size = new System.Drawing.Size(792, 306);
            gbParceirosSemEmail.TabIndex = 2;
            gbParceirosSemEmail.TabStop = false;
            gbParceirosSemEmail.Text = "Boletos de parceiros de negócio com cadastro de identificação bancária excluída /ou não identificado para débito em conta";
            // 
            // grdBoe
            // 
            grdBoe.Dock = DockStyle.Fill;
            grdBoe.DontSavePosition = false;
            grdBoe.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdBoe.Location = new System.Drawing.Point(3, 18);
            grdBoe.MainView = ViewBoe;
            grdBoe.Name = "grdBoe";
            grdBoe.Size = new System.Drawing.Size(786, 285);
            grdBoe.TabIndex = 2;
            grdBoe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewBoe });
            // 
            // ViewBoe
            // 
            ViewBoe.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewBoe.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            ViewBoe.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewBoe.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            ViewBoe.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewBoe.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            ViewBoe.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewBoe.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            ViewBoe.GridControl = grdBoe;
            ViewBoe.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewBoe.Name = "ViewBoe";
            ViewBoe.OptionsDetail.EnableMasterViewMode = false;
            ViewBoe.OptionsSelection.EnableAppearanceFocusedCell = false;
            ViewBoe.OptionsSelection.EnableAppearanceFocusedRow = false;
            ViewBoe.OptionsSelection.MultiSelect = true;
            ViewBoe.OptionsView.ColumnAutoWidth = false;
            ViewBoe.OptionsView.ShowGroupPanel = false;
            // 
            // FormRemessaDebitoExcessao
            // 
            Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(822, 371);
            Controls.Add(gbParceirosSemEmail);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            Name = "FormRemessaDebitoExcessao";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Boletos não incluídos na Remessa";
            TopMost = true;
            gbParceirosSemEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdBoe).EndInit();
            ((System.ComponentModel.ISupportInitialize)ViewBoe).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
