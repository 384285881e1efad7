/*
 * Modal dialog that asks for a discount or abatement amount and its type, and hands them back
 * through the Desconto and DescontoAbatimentoEnum properties. The constructor builds the controls,
 * then fills the type combo from the resolved enumerator service and preselects its first entry.
 * Ok reads both inputs and closes with DialogResult.OK. Cancel closes with DialogResult.Cancel.
 * Any exception is shown to the user and leaves the dialog open.
 */
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using Obberel.Framework;
using Obberel.UI;
using System;
using System.Windows.Forms;
using System.Linq;
using Button = Obberel.UI.Button;
using ComboBox = Obberel.UI.ComboBox;
using Form = Obberel.UI.Form;

namespace MeldeVel.UI.CobrancaEletronica.RemessasCobranca
{
    public class FormRemessaDescontoComissionado : Form
    {
        private Button buttonOk;
        private Button buttonCancelar;
        private EditText editTextDescontoAbatimento;
        private StaticText staticText1;
        private ComboBox cboTipoDescontoAbatimento;
        private StaticText lblContract;

        public FormRemessaDescontoComissionado()
        {
            InitializeComponent();
            Preparatela();
        }

        /// <summary>
        /// Must run after InitializeComponent, which creates the combo. Each option is keyed by the
        /// enum ID converted to int, the same key read back in buttonOk_Click. Index 0 becomes the
        /// default choice.
        /// </summary>
        private void Preparatela()
        {
            var listaTodasRhMoviEventos = this.Resolve<ITodosOsEnumeradores>().ObterTodos<DescontoAbatimentoEnum>();
            cboTipoDescontoAbatimento.ValidValues.Clear();
            listaTodasRhMoviEventos.ForEach(c => cboTipoDescontoAbatimento.ValidValues.Add(c.ID.To<int>(), c.Description));

            cboTipoDescontoAbatimento.Select(0, BoSearchKey.psk_Index);
        }

        public Decimal Desconto { get; set; }

        public DescontoAbatimentoEnum DescontoAbatimentoEnum { get; private set; }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty field throws here. The catch below shows the message and keeps the
                // dialog open without changing either property.
                if (editTextDescontoAbatimento.EditValue == null) throw new Exception("O desconto informado é inválido.");

                Desconto = editTextDescontoAbatimento.EditValue!.To<decimal>();

                // If no combo value is selected, the type falls back to
                // DescontoAbatimentoEnum.Desconto. Otherwise the int key added in Preparatela is
                // cast back to the enum.
                DescontoAbatimentoEnum = (DescontoAbatimentoEnum)((cboTipoDescontoAbatimento.Selected.Value ?? DescontoAbatimentoEnum.Desconto).To<int>());

                // DialogResult is set before Close so the caller can tell Ok from Cancel.
                this.DialogResult = DialogResult.OK;

                this.Close();
            }
            catch (Exception excecaoCapiturada)
            {
                this.ShowMessageError(excecaoCapiturada);
            }
        }
        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception excecaoCapiturada)
            {
                this.ShowMessageError(excecaoCapiturada);
            }
        }

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            buttonOk = new Button();
            buttonCancelar = new Button();
            editTextDescontoAbatimento = new EditText();
            staticText1 = new StaticText();
            cboTipoDescontoAbatimento = new ComboBox();
            lblContract = new StaticText();
            ((System.ComponentModel.ISupportInitialize)editTextDescontoAbatimento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboTipoDescontoAbatimento.Properties).BeginInit();
            SuspendLayout();
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOk.Location = new System.Drawing.Point(12, 78);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(75, 23);
            buttonOk.TabIndex = 0;
            buttonOk.Text = "Ok";
            buttonOk.Click += buttonOk_Click;
            // 
            // buttonCancelar
            // 
            buttonCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonCancelar.Location = new System.Drawing.Point(95, 78);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Size = new System.Drawing.Size(75, 23);
            buttonCancelar.TabIndex = 1;
            buttonCancelar.Text = "Cancelar";
            buttonCancelar.Click += buttonCancelar_Click;
            // 
            // editTextDescontoAbatimento
            // 
            editTextDescontoAbatimento.DataSourceInformation = null;
            editTextDescontoAbatimento.DataType = BoDataType.dt_PERCENT;
            editTextDescontoAbatimento.DecimalPlaces = 6;
            editTextDescontoAbatimento.Location = new System.Drawing.Point(168, 12);
            editTextDescontoAbatimento.Name = "editTextDescontoAbatimento";
            editTextDescontoAbatimento.Properties.AllowMouseWheel = false;
            editTextDescontoAbatimento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            editTextDescontoAbatimento.Properties.Appearance.Options.UseFont = true;
            editTextDescontoAbatimento.Properties.Appearance.Options.UseTextOptions = true;
            editTextDescontoAbatimento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            editTextDescontoAbatimento.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            editTextDescontoAbatimento.Properties.AppearanceDisabled.Options.UseBackColor = true;
            editTextDescontoAbatimento.Properties.AppearanceDisabled.Options.UseForeColor = true;
            editTextDescontoAbatimento.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            editTextDescontoAbatimento.Properties.AppearanceFocused.Options.UseBackColor = true;
            editTextDescontoAbatimento.Properties.AppearanceFocused.Options.UseForeColor = true;
            editTextDescontoAbatimento.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            editTextDescontoAbatimento.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            editTextDescontoAbatimento.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            editTextDescontoAbatimento.Properties.AutoHeight = false;
            editTextDescontoAbatimento.Properties.DisplayFormat.FormatString = "n6";
            editTextDescontoAbatimento.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            editTextDescontoAbatimento.Properties.EditFormat.FormatString = "n6";
            editTextDescontoAbatimento.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            editTextDescontoAbatimento.Properties.Mask.EditMask = "n6";
            editTextDescontoAbatimento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            editTextDescontoAbatimento.Size = new System.Drawing.Size(166, 17);
            editTextDescontoAbatimento.TabIndex = 2;
            // 
            // staticText1
            // 
            staticText1.LinkedTo = editTextDescontoAbatimento;
            staticText1.Location = new System.Drawing.Point(12, 12);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(156, 17);
            staticText1.TabIndex = 3;
            staticText1.Text = "Desconto/Abatimento: ";
            // 
            // cboTipoDescontoAbatimento
            // 
            cboTipoDescontoAbatimento.DataSourceInformation = null;
            cboTipoDescontoAbatimento.Location = new System.Drawing.Point(168, 35);
            cboTipoDescontoAbatimento.Name = "cboTipoDescontoAbatimento";
            cboTipoDescontoAbatimento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboTipoDescontoAbatimento.Properties.Appearance.Options.UseFont = true;
            cboTipoDescontoAbatimento.Properties.AutoHeight = false;
            cboTipoDescontoAbatimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboTipoDescontoAbatimento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboTipoDescontoAbatimento.ShowTextCombo = eShowTextCombo.ShowNone;
            cboTipoDescontoAbatimento.Size = new System.Drawing.Size(166, 17);
            cboTipoDescontoAbatimento.TabIndex = 9;
            cboTipoDescontoAbatimento.ValueAlign = eValueAlign.Left;
            // 
            // lblContract
            // 
            lblContract.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblContract.LinkedTo = cboTipoDescontoAbatimento;
            lblContract.Location = new System.Drawing.Point(11, 35);
            lblContract.Name = "lblContract";
            lblContract.Size = new System.Drawing.Size(157, 17);
            lblContract.TabIndex = 8;
            lblContract.Text = "Tipo Desconto/Abatimento";
            // 
            // FormRemessaDescontoComissionado
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(340, 108);
            Controls.Add(cboTipoDescontoAbatimento);
            Controls.Add(lblContract);
            Controls.Add(staticText1);
            Controls.Add(editTextDescontoAbatimento);
            Controls.Add(buttonCancelar);
            Controls.Add(buttonOk);
            Name = "FormRemessaDescontoComissionado";
            Text = "Alteração de Desconto ou Abatimento";
            ((System.ComponentModel.ISupportInitialize)editTextDescontoAbatimento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboTipoDescontoAbatimento.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
