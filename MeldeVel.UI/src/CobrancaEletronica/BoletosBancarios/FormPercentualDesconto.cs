/*
 * Modal dialog that asks the user for a discount percentage. OK converts the edit's value to
 * decimal, stores it in DescontoPercentual, runs ThowExceptionIfNotPercentValue on it, then closes
 * with DialogResult.OK. Cancel closes with DialogResult.Cancel. Any exception is passed to
 * ShowMessageError and the dialog stays open.
 */
using Obberel.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obberel.Framework;
using DevExpress.XtraEditors;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public class FormPercentualDesconto : Obberel.UI.Form
    {
        private Obberel.UI.StaticText warningInformationStatic;
        private Obberel.UI.Button cancelButton;
        private Obberel.UI.Button okButton;
        private Obberel.UI.StaticText discountPercentStaticText;
        private Obberel.UI.EditText discountPercentEdit;
        private Obberel.UI.StaticText discountPercentStatiText;
        private System.ComponentModel.IContainer components = null;
        public FormPercentualDesconto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Callers should read this only after an OK result, because okButton_Click is the only
        /// code here that sets it.
        /// </summary>
        public decimal DescontoPercentual { get; set; }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex, false);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The value is stored before the check, so a rejected value stays in the property
                // while the form remains open.
                DescontoPercentual = discountPercentEdit.EditValue.To<decimal>();
                DescontoPercentual.ThowExceptionIfNotPercentValue();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex, false);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The edit uses the n6 numeric mask and format, so 12.5 displays as 12.500000.
        /// </summary>
        private void InitializeComponent()
        {
            okButton = new Obberel.UI.Button();
            cancelButton = new Obberel.UI.Button();
            warningInformationStatic = new Obberel.UI.StaticText();
            discountPercentStaticText = new Obberel.UI.StaticText();
            discountPercentEdit = new Obberel.UI.EditText();
            discountPercentStatiText = new Obberel.UI.StaticText();
            ((System.ComponentModel.ISupportInitialize)(discountPercentEdit.Properties)).BeginInit();
            base.SuspendLayout();
            okButton.Location = new System.Drawing.Point(9, 125);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 0;
            okButton.Text = "Ok";
            okButton.Click += new System.EventHandler(okButton_Click);
            cancelButton.Location = new System.Drawing.Point(90, 125);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 0;
            cancelButton.Text = "Cancelar";
            cancelButton.Click += new System.EventHandler(cancelButton_Click);
            warningInformationStatic.ForeColor = System.Drawing.Color.Red;
            warningInformationStatic.LinkedTo = null;
            warningInformationStatic.Location = new System.Drawing.Point(9, 89);
            warningInformationStatic.Name = "warningInformationStatic";
            warningInformationStatic.Size = new System.Drawing.Size(488, 33);
            warningInformationStatic.TabIndex = 1;
            warningInformationStatic.Text = "Importante informar que se o documento pertencer a um contrato que não tenha desconto manual esse percentual não será aplicado";
            discountPercentStaticText.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            discountPercentStaticText.LinkedTo = null;
            discountPercentStaticText.Location = new System.Drawing.Point(12, 17);
            discountPercentStaticText.Name = "discountPercentStaticText";
            discountPercentStaticText.Size = new System.Drawing.Size(180, 17);
            discountPercentStaticText.TabIndex = 2;
            discountPercentStaticText.Text = "Percentual de Desconto ";
            discountPercentEdit.DataSourceInformation = null;
            discountPercentEdit.DataType = Obberel.UI.BoDataType.bo_PERCENTAGE;
            discountPercentEdit.DecimalPlaces = 6;
            discountPercentEdit.Location = new System.Drawing.Point(189, 16);
            discountPercentEdit.Name = "discountPercentEdit";
            discountPercentEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            discountPercentEdit.Properties.Appearance.Options.UseFont = true;
            discountPercentEdit.Properties.Appearance.Options.UseTextOptions = true;
            discountPercentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            discountPercentEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            discountPercentEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            discountPercentEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            discountPercentEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            discountPercentEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            discountPercentEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            discountPercentEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            discountPercentEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            discountPercentEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            discountPercentEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            discountPercentEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            discountPercentEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            discountPercentEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            discountPercentEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            discountPercentEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            discountPercentEdit.Properties.AutoHeight = false;
            discountPercentEdit.Properties.DisplayFormat.FormatString = "n6";
            discountPercentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            discountPercentEdit.Properties.EditFormat.FormatString = "n6";
            discountPercentEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            discountPercentEdit.Properties.Mask.EditMask = "n6";
            discountPercentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            discountPercentEdit.Size = new System.Drawing.Size(116, 17);
            discountPercentEdit.TabIndex = 7;
            discountPercentStatiText.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            discountPercentStatiText.LinkedTo = discountPercentEdit;
            discountPercentStatiText.Location = new System.Drawing.Point(9, 16);
            discountPercentStatiText.Name = "discountPercentStatiText";
            discountPercentStatiText.Size = new System.Drawing.Size(180, 17);
            discountPercentStatiText.TabIndex = 6;
            discountPercentStatiText.Text = "Percentual de desconto";
            base.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.Appearance.Options.UseFont = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(513, 157);
            base.Controls.Add(discountPercentEdit);
            base.Controls.Add(discountPercentStatiText);
            base.Controls.Add(warningInformationStatic);
            base.Controls.Add(cancelButton);
            base.Controls.Add(okButton);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormPercentualDesconto";
            this.Text = "Informar Desconto";
            base.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(discountPercentEdit.Properties)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
