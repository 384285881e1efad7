/*
 * Lets the user choose a new status for a payment forecast from a combo box and hands the choice
 * back through a property. The constructor stores the status lookup and wires Load, which fills
 * the combo and focuses the dialog. OK rejects a zero code, casts the code to BoletoSituacao, sets
 * DialogResult to OK and closes; Cancel sets DialogResult to Cancel and closes. An exception in
 * either button handler is shown with ShowMessageError rather than propagated, so the dialog stays
 * open when it fails.
 */
using Obberel.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using MeldeVel.Infra.BancoDeDados;
using System.Windows.Forms;
using MeldeVel.UI.Properties;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using Form = Obberel.UI.Form;
using Button = Obberel.UI.Button;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    /// <summary>
    /// Dialog that asks for a new status for a forecast payment; the choice is read from
    /// BoletoSituacao after it closes with OK.
    /// </summary>
    public class AlteracaoSituacaoPrevisaoForm : Form
    {
        /// <summary>
        /// Injected status source, queried each time the dialog raises Load.
        /// </summary>
        private readonly ITodasAsSituacoesDoBoleto _todasAsSituacoesDoBoleto;

        private Button cmdCancel;
        private Button cmdOk;
        private StaticText lblComments;
        private ComboBoxSimple cboSituacao;
        private IContainer components = null;

        public AlteracaoSituacaoPrevisaoForm(ITodasAsSituacoesDoBoleto todasAsSituacoesDoBoleto)
        {
            _todasAsSituacoesDoBoleto = todasAsSituacoesDoBoleto;
            InitializeComponent();

            // The status list is read on Load, not in the constructor, so no lookup runs until the
            // dialog is shown.
            this.Load += new System.EventHandler(this.AlteracaoSituacaoPrevisaoForm_Load);
        }

        private void AlteracaoSituacaoPrevisaoForm_Load(object sender, System.EventArgs e)
        {
            var situacoes = _todasAsSituacoesDoBoleto.ObterTodos();

            // Each entry uses Key as its code and Value as its text, so the keys must be valid
            // BoletoSituacao values.
            cboSituacao.PreencherComboCom(situacoes, x => x.Key, x => x.Value);

            // Brings the dialog to the front with focus once the list is filled.
            Select();
            Activate();
        }
        /// <summary>
        /// Set only by a confirmed OK; after Cancel it keeps whatever value it had before.
        /// </summary>
        public BoletoSituacao BoletoSituacao { get; set; }
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A code of 0 counts as no choice: the exception is caught below, the message is
                // shown and the dialog stays open.
                int situacao = cboSituacao.ObterCodigo(0);
                if ((decimal)situacao == 0M)
                    throw new System.Exception("Informe a situação !");

                // The cast does not check the code against the defined BoletoSituacao members, so
                // any nonzero key from the lookup passes through unchanged.
                BoletoSituacao = (BoletoSituacao)situacao;

                DialogResult = DialogResult.OK;
                Close();

            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, where disposing is true,
            // not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; the combo uses DisableTextEditor, so a status can only be picked
        /// from the list and not typed, and it stretches with the form's width while both buttons
        /// stay anchored bottom-left.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOk = new Button();
            cmdCancel = new Button();
            lblComments = new StaticText();
            cboSituacao = new ComboBoxSimple();
            ((System.ComponentModel.ISupportInitialize)cboSituacao.Properties).BeginInit();
            base.SuspendLayout();
            cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(5, 125);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 0;
            cmdOk.Text = "Ok";
            cmdOk.Click += new EventHandler(cmdOk_Click);
            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdCancel.Location = new System.Drawing.Point(86, 125);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 1;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            lblComments.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblComments.LinkedTo = null;
            lblComments.Location = new System.Drawing.Point(12, 9);
            lblComments.Name = "lblComments";
            lblComments.Size = new System.Drawing.Size(326, 13);
            lblComments.TabIndex = 2;
            lblComments.Text = "Nova Situação";
            cboSituacao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboSituacao.DataSourceInformation = null;
            cboSituacao.Location = new System.Drawing.Point(12, 25);
            cboSituacao.Name = "cboSituacao";
            cboSituacao.Properties.Appearance.Font = new Font("Tahoma", 7.25f);
            cboSituacao.Properties.Appearance.Options.UseFont = true;
            cboSituacao.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            cboSituacao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cboSituacao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cboSituacao.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            cboSituacao.Properties.AppearanceFocused.Options.UseBackColor = true;
            cboSituacao.Properties.AppearanceFocused.Options.UseForeColor = true;
            cboSituacao.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            cboSituacao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cboSituacao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cboSituacao.Properties.AutoHeight = false;
            cboSituacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboSituacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboSituacao.Size = new System.Drawing.Size(383, 18);
            cboSituacao.TabIndex = 4;
            base.Appearance.Font = new Font("Tahoma", 7.85f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Appearance.Options.UseFont = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(507, 156);
            base.Controls.Add(cboSituacao);
            base.Controls.Add(lblComments);
            base.Controls.Add(cmdCancel);
            base.Controls.Add(cmdOk);
            base.Name = "AlteracaoSituacaoPrevisaoForm";
            this.Text = "Alterar Situação da Previsao de Pagamento";
            ((System.ComponentModel.ISupportInitialize)cboSituacao.Properties).EndInit();
            base.ResumeLayout(false);
        }
    }
}
