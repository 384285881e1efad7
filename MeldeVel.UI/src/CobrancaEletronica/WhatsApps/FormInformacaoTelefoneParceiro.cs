/*
 * Shows a caller-supplied list of IParceiroTelefone items in a grid and lets the user continue or
 * cancel the WhatsApp sending process through the form's DialogResult. The constructor runs in a
 * fixed order. InitializeComponent creates the grid and its view, FormatGridParceiros defines the
 * columns on that view, and FillControls binds the list and resizes the columns. Continuar returns
 * DialogResult.OK only after a Yes confirmation, while Cancelar returns DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Button = Obberel.UI.Button;
using Form = Obberel.UI.Form;
using GroupBox = Obberel.UI.GroupBox;
using DataGrid = Obberel.UI.DataGrid;

namespace MeldeVel.UI.CobrancaEletronica.WhatsApps
{
    public class FormInformacaoTelefoneParceiro : Form
    {
        private readonly List<IParceiroTelefone> _parceiroTelefones;
        private Button cmdCancel;
        private Button cmdOk;
        private IContainer components = null;

        private DataGrid grdParceiro;
        private GroupBox gbParceirosSemEmail;
        private GridView ViewParceiro;

        public FormInformacaoTelefoneParceiro(
            List<IParceiroTelefone> parceiroTelefones)
        {
            InitializeComponent();
            _parceiroTelefones = parceiroTelefones;
            FormatGridParceiros();
            FillControls();
        }

        private void FillControls()
        {
            // The list is bound after the columns already exist, so the grid shows the data under
            // the two columns built in FormatGridParceiros.
            grdParceiro.DataSource = _parceiroTelefones;
            ViewParceiro.BestFitColumns();
        }

        private void FormatGridParceiros()
        {
            try
            {
                // BeginUpdate holds back repainting while the columns are rebuilt, and EndUpdate
                // sits in finally so the view is resumed even if adding a column or
                // ComoSetaLaranja throws.
                ViewParceiro.BeginUpdate();

                // Clearing first leaves only the code and name columns, whose field names come
                // from nameof so they follow any rename of those IParceiroTelefone properties.
                ViewParceiro.Columns.Clear();
                ViewParceiro.Columns.AddVisible(nameof(IParceiroTelefone.ParceiroCodigo), "Código do Parceiro");
                ViewParceiro.Columns.AddVisible(nameof(IParceiroTelefone.ParceiroNome), "Nome do Parceiro");

                ViewParceiro.Columns[nameof(IParceiroTelefone.ParceiroCodigo)].ComoSetaLaranja(BoLinkedObject.lf_BusinessPartner);
            }
            finally
            {
                ViewParceiro.EndUpdate();
                ViewParceiro.BestFitColumns();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                var dialogResult = MessageBox("Deseja continuar o processo de envio por WhatsApp?", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                // Any answer other than Yes returns without setting DialogResult, so the form
                // stays open.
                if (dialogResult != DialogResult.Yes) return;

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// grdParceiro uses ViewParceiro as its main view, which allows multi-select and has
        /// ColumnAutoWidth off, so the widths from BestFitColumns are kept instead of stretched to
        /// the grid.
        /// </summary>
        private void InitializeComponent()
        {
            gbParceirosSemEmail = new GroupBox();
            grdParceiro = new DataGrid();
            ViewParceiro = new GridView();
            cmdCancel = new Button();
            cmdOk = new Button();
            gbParceirosSemEmail.SuspendLayout();
            ((ISupportInitialize)grdParceiro).BeginInit();
            ((ISupportInitialize)ViewParceiro).BeginInit();
            SuspendLayout();
            gbParceirosSemEmail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbParceirosSemEmail.Controls.Add(grdParceiro);
            gbParceirosSemEmail.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            gbParceirosSemEmail.Location = new System.Drawing.Point(14, 9);
            gbParceirosSemEmail.Name = "gbParceirosSemEmail";
            gbParceirosSemEmail.Size = new System.Drawing.Size(625, 239);
            gbParceirosSemEmail.TabIndex = 11;
            gbParceirosSemEmail.TabStop = false;
            gbParceirosSemEmail.Text = "Parceiros sem telefones ou com Telefones Inválidos";
            grdParceiro.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdParceiro.DontSavePosition = false;
            grdParceiro.Font = new System.Drawing.Font("Tahoma", 7.25f);
            grdParceiro.Location = new System.Drawing.Point(3, 17);
            grdParceiro.MainView = ViewParceiro;
            grdParceiro.Name = "grdParceiro";
            grdParceiro.Size = new System.Drawing.Size(619, 219);
            grdParceiro.TabIndex = 2;
            grdParceiro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewParceiro });
            ViewParceiro.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewParceiro.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            ViewParceiro.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewParceiro.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            ViewParceiro.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewParceiro.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            ViewParceiro.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewParceiro.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            ViewParceiro.DetailHeight = 298;
            ViewParceiro.GridControl = grdParceiro;
            ViewParceiro.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewParceiro.Name = "ViewParceiro";
            ViewParceiro.OptionsSelection.EnableAppearanceFocusedCell = false;
            ViewParceiro.OptionsSelection.EnableAppearanceFocusedRow = false;
            ViewParceiro.OptionsSelection.MultiSelect = true;
            ViewParceiro.OptionsView.ColumnAutoWidth = false;
            ViewParceiro.OptionsView.ShowGroupPanel = false;
            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdCancel.Location = new System.Drawing.Point(98, 254);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 21);
            cmdCancel.TabIndex = 13;
            cmdCancel.Text = "Cancelar";
            cmdCancel.ToolTip = "Cancelar o processo de envio de e-mails!";
            cmdCancel.Click += cmdCancel_Click;
            cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(17, 254);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 21);
            cmdOk.TabIndex = 12;
            cmdOk.Text = "Continuar";
            cmdOk.ToolTip = "Clique aqui para continuar o processo de envio por WhatsApp!";
            cmdOk.Click += cmdOk_Click;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(653, 283);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            Controls.Add(gbParceirosSemEmail);
            IconOptions.ShowIcon = false;
            Name = "FormInformacaoTelefoneParceiro";
            Text = "Parceiros sem telefones ou com Telefones Inválidos";
            gbParceirosSemEmail.ResumeLayout(false);
            ((ISupportInitialize)grdParceiro).EndInit();
            ((ISupportInitialize)ViewParceiro).EndInit();
            ResumeLayout(false);
        }
    }
}
