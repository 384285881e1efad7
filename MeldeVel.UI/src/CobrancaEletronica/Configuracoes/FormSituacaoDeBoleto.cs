/*
 * A dialog that shows a BoletoDeCobrancaSituacao's Id and Descricao in two edit boxes and, on OK,
 * copies the edited values back into the record and hands it to the repository according to the
 * form mode. The two-argument constructor resolves the repository, keeps the record, sets the
 * mode, builds the field-to-control binding and then fills the controls. That binding is state
 * shared by both directions of copying: record to screen on open, screen to record on save. Cancel
 * closes without copying anything back.
 */
using Castle.Components.DictionaryAdapter;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
  
    /// <summary>
    /// Edits one BoletoDeCobrancaSituacao. The mode given at construction decides whether OK adds
    /// it, updates it or stores nothing.
    /// </summary>
    public class FormSituacaoDeBoleto : Form
    {
        private readonly ITodasAsBoletoDeCobrancaSituacao _todasAsBoletoDeCobrancaSituacao;
        private readonly BoletoDeCobrancaSituacao _situacaoBoletoCobranca;
        /// <summary>
        /// Built once by FormataControles and used both to fill the screen from the record and to
        /// fill the record from the screen.
        /// </summary>
        private IFormulario<BoletoDeCobrancaSituacao> _formularioSituacao;

        /// <summary>
        /// Leaves the repository, record and binding unset, so only the two-argument constructor
        /// yields a form that can fill or save.
        /// </summary>
        public FormSituacaoDeBoleto()
        {
            InitializeComponent();
        }

        public FormSituacaoDeBoleto(BoletoDeCobrancaSituacao situacaoBoletoCobranca, BoFormMode pMode)
            : this()
        {
            _todasAsBoletoDeCobrancaSituacao = this.Resolve<ITodasAsBoletoDeCobrancaSituacao>();
            _situacaoBoletoCobranca = situacaoBoletoCobranca;

            // Save reads FormMode later to choose between insert, update and nothing.
            FormMode = pMode;

            // Must run before PreencherControles, which reads _formularioSituacao and finds it
            // null until the binding is built.
            FormataControles();
            PreencherControles();
        }

        private void FormataControles()
        {
            _formularioSituacao = this
                .DefinirControlesPara<BoletoDeCobrancaSituacao>()
                .Para(t => t.Id, txtID)
                .Para(t => t.Descricao, txtDescription);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                Save();

                // Reached only when Save returned normally, so a caller checking DialogResult gets
                // OK only after the save step finished.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherClasse()
        {
            // Writes the current control values into the stored record, replacing its Id and
            // Descricao.
            _formularioSituacao.PreencherPropriedades<BoletoDeCobrancaSituacao>(_situacaoBoletoCobranca);
        }

        private void PreencherControles()
        {
            try
            {
                // A failure here is shown and swallowed, so the dialog still opens, possibly with
                // empty controls.
                _formularioSituacao.PreencherTela<BoletoDeCobrancaSituacao>(_situacaoBoletoCobranca);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Errors are rethrown to cmdOK_Click, which shows them and keeps the dialog open after a
        /// failure.
        /// </summary>
        void Save()
        {
            // The record takes the screen values before the mode check, so even in view mode
            // the in-memory object changes.
            PreencherClasse();

            // A mode outside the three listed cases also stores nothing, and OK still closes the
            // dialog.
            switch (FormMode)
            {
                case BoFormMode.fm_ADD_MODE:
                    // The repository takes a list, so the single record is wrapped in a
                    // one-item list.
                    _todasAsBoletoDeCobrancaSituacao.Incluir(new EditableList<BoletoDeCobrancaSituacao>() { _situacaoBoletoCobranca });
                    break;
                case BoFormMode.fm_UPDATE_MODE:
                    _todasAsBoletoDeCobrancaSituacao.Atualizar(new EditableList<BoletoDeCobrancaSituacao>() { _situacaoBoletoCobranca });
                    break;
                // Nothing is stored in view mode, yet cmdOK_Click still closes with
                // DialogResult.OK.
                case BoFormMode.fm_VIEW_MODE:
                    break;
            }
        }

        #region Código gerado pelo Designer do Windows Forms

        private System.ComponentModel.IContainer components = null;
        private Button cmdCancel;
        private Button cmdOK;
        private EditText txtDescription;
        private EditText txtID;
        private StaticText staticText2;
        private StaticText staticText1;

        /// <summary>
        /// components is never assigned by InitializeComponent, so the guard skips it and only the
        /// base disposal runs.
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
        /// txtID is created disabled, so the code is shown but cannot be edited; the two buttons
        /// are wired to cmdOK_Click and cmdCancel_Click here.
        /// </summary>
        private void InitializeComponent()
        {
            staticText1 = new StaticText();
            txtID = new EditText();
            staticText2 = new StaticText();
            txtDescription = new EditText();
            cmdOK = new Button();
            cmdCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)txtID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDescription.Properties).BeginInit();
            SuspendLayout();
            // 
            // staticText1
            // 
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = txtID;
            staticText1.Location = new System.Drawing.Point(10, 10);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(90, 17);
            staticText1.TabIndex = 0;
            staticText1.Text = "Código";
            // 
            // txtID
            // 
            txtID.Enabled = false;
            txtID.Location = new System.Drawing.Point(100, 10);
            txtID.Name = "txtID";
            txtID.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtID.Properties.Appearance.Options.UseFont = true;
            txtID.Properties.Appearance.Options.UseTextOptions = true;
            txtID.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtID.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(239, 235, 222);
            txtID.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtID.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtID.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtID.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtID.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtID.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtID.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtID.Properties.AutoHeight = false;
            txtID.Properties.DisplayFormat.FormatString = "n0";
            txtID.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtID.Properties.EditFormat.FormatString = "n0";
            txtID.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtID.Size = new System.Drawing.Size(100, 17);
            txtID.TabIndex = 2;
            // 
            // staticText2
            // 
            staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText2.LinkedTo = txtDescription;
            staticText2.Location = new System.Drawing.Point(10, 30);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(90, 17);
            staticText2.TabIndex = 1;
            staticText2.Text = "Descrição";
            // 
            // txtDescription
            // 
            txtDescription.Location = new System.Drawing.Point(100, 30);
            txtDescription.Name = "txtDescription";
            txtDescription.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtDescription.Properties.Appearance.Options.UseFont = true;
            txtDescription.Properties.Appearance.Options.UseTextOptions = true;
            txtDescription.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDescription.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDescription.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtDescription.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtDescription.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtDescription.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtDescription.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtDescription.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDescription.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtDescription.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtDescription.Properties.AutoHeight = false;
            txtDescription.Properties.DisplayFormat.FormatString = "n0";
            txtDescription.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDescription.Properties.EditFormat.FormatString = "n0";
            txtDescription.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDescription.Size = new System.Drawing.Size(220, 17);
            txtDescription.TabIndex = 3;
            // 
            // cmdOK
            // 
            cmdOK.Location = new System.Drawing.Point(10, 94);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(75, 23);
            cmdOK.TabIndex = 4;
            cmdOK.Text = "OK";
            cmdOK.Click += cmdOK_Click;
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(90, 94);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 5;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += cmdCancel_Click;
            // 
            // FormBoeSituation
            // 
            Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(348, 127);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            Controls.Add(txtDescription);
            Controls.Add(txtID);
            Controls.Add(staticText2);
            Controls.Add(staticText1);
            Name = "FormBoeSituation";
            Text = "Situações do Boleto Bancário";
            ((System.ComponentModel.ISupportInitialize)txtID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDescription.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
