/*
 * Sets the last control properties and the form's size, then ends each control's initialization
 * and resumes layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao;

public partial class FormImpressaoDeDocumento : Obberel.UI.Form
{
    private void InitializeComponentPart5()
    {
        txtTransacaoId.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;

        txtTransacaoId.Size = new Size(82, 17);
        txtTransacaoId.TabIndex = 13;

        staticText11.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
        staticText11.ForeColor = Color.FromArgb(40, 40, 40);
        staticText11.LinkedTo = txtTaxDateEndLc;
        staticText11.Location = new Point(216, 63);
        staticText11.Name = "staticText11";
        staticText11.Size = new Size(26, 20);
        staticText11.TabIndex = 10;
        staticText11.Text = "Até";
        staticText11.TextAlign = ContentAlignment.MiddleCenter;

        staticText12.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
        staticText12.ForeColor = Color.FromArgb(40, 40, 40);
        staticText12.LinkedTo = txtTaxDateStartLc;
        staticText12.Location = new Point(10, 63);
        staticText12.Name = "staticText12";
        staticText12.Size = new Size(124, 20);
        staticText12.TabIndex = 8;
        staticText12.Text = "Data do Documento";

        txtCardCodeLc.DataSourceInformation = null;
        txtCardCodeLc.Location = new Point(134, 45);
        txtCardCodeLc.Margin = new Padding(2, 3, 2, 3);
        txtCardCodeLc.Name = "txtCardCodeLc";
        txtCardCodeLc.Properties.Appearance.Font =
            new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
        txtCardCodeLc.Properties.Appearance.ForeColor = Color.FromArgb(74, 77, 74);
        txtCardCodeLc.Properties.Appearance.Options.UseFont = true;
        txtCardCodeLc.Properties.Appearance.Options.UseForeColor = true;
        txtCardCodeLc.Properties.Appearance.Options.UseTextOptions = true;
        txtCardCodeLc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        txtCardCodeLc.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        txtCardCodeLc.Properties.AppearanceDisabled.Options.UseBackColor = true;
        txtCardCodeLc.Properties.AppearanceDisabled.Options.UseForeColor = true;
        txtCardCodeLc.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        txtCardCodeLc.Properties.AppearanceFocused.Options.UseBackColor = true;
        txtCardCodeLc.Properties.AppearanceFocused.Options.UseForeColor = true;
        txtCardCodeLc.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        txtCardCodeLc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        txtCardCodeLc.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        txtCardCodeLc.Properties.AutoHeight = false;
        txtCardCodeLc.Properties.DisplayFormat.FormatString = "n0";
        txtCardCodeLc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        txtCardCodeLc.Properties.EditFormat.FormatString = "n0";
        txtCardCodeLc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        txtCardCodeLc.Size = new Size(82, 17);
        txtCardCodeLc.TabIndex = 6;

        staticText13.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
        staticText13.ForeColor = Color.FromArgb(40, 40, 40);
        staticText13.LinkedTo = txtCardCodeLc;
        staticText13.Location = new Point(10, 45);
        staticText13.Name = "staticText13";
        staticText13.Size = new Size(124, 17);
        staticText13.TabIndex = 5;
        staticText13.Text = "Parceiro de Negócio";

        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new SizeF(6F, 12F);
        ClientSize = new Size(932, 592);
        Controls.Add(tabSetting);
        IconOptions.ShowIcon = false;
        Name = "FormImpressaoDeDocumento";
        Text = "Centro de Impressão de Documentos";
        ((ISupportInitialize)tabSetting).EndInit();
        tabSetting.ResumeLayout(false);
        tabDocumentos.ResumeLayout(false);
        tabDocumentos.PerformLayout();
        ((ISupportInitialize)txtTaxDateEnd.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)txtTaxDateEnd.Properties).EndInit();
        ((ISupportInitialize)txtSerial.Properties).EndInit();
        ((ISupportInitialize)cboMunicipio.Properties).EndInit();
        ((ISupportInitialize)cboUf.Properties).EndInit();
        ((ISupportInitialize)cboBoeStatus.Properties).EndInit();
        ((ISupportInitialize)cboPayCode.Properties).EndInit();
        ((ISupportInitialize)cboGrupoPn.Properties).EndInit();
        ((ISupportInitialize)cboModel.Properties).EndInit();
        ((ISupportInitialize)cboBplId.Properties).EndInit();
        ((ISupportInitialize)txtDocDateStart.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)txtDocDateStart.Properties).EndInit();
        ((ISupportInitialize)txtTaxDateStart.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)txtTaxDateStart.Properties).EndInit();
        ((ISupportInitialize)txtDocDateEnd.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)txtDocDateEnd.Properties).EndInit();
        ((ISupportInitialize)projectEdit.Properties).EndInit();
        ((ISupportInitialize)projectNameEdit.Properties).EndInit();
        ((ISupportInitialize)txtCodCompany.Properties).EndInit();
        ((ISupportInitialize)txtCompanyName.Properties).EndInit();
        ((ISupportInitialize)docGrid).EndInit();
        ((ISupportInitialize)docView).EndInit();
        ((ISupportInitialize)gridView2).EndInit();
        ((ISupportInitialize)txtCardName.Properties).EndInit();
        ((ISupportInitialize)txtPayMethodName.Properties).EndInit();
        ((ISupportInitialize)grdObjType).EndInit();
        ((ISupportInitialize)ViewObjType).EndInit();
        ((ISupportInitialize)gridView1).EndInit();
        ((ISupportInitialize)txtNumeroDaRota.Properties).EndInit();
        ((ISupportInitialize)txtDocEntry.Properties).EndInit();
        ((ISupportInitialize)txtCardCode.Properties).EndInit();
        tabLancamento.ResumeLayout(false);
        tabLancamento.PerformLayout();
        ((ISupportInitialize)txtDocDateStartLc.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)txtDocDateStartLc.Properties).EndInit();
        ((ISupportInitialize)txtDocDateEndLc.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)txtDocDateEndLc.Properties).EndInit();
        ((ISupportInitialize)txtTaxDateStartLc.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)txtTaxDateStartLc.Properties).EndInit();
        ((ISupportInitialize)txtTaxDateEndLc.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)txtTaxDateEndLc.Properties).EndInit();
        ((ISupportInitialize)cboFormaDePagamento.Properties).EndInit();
        ((ISupportInitialize)txtNumeroLc.Properties).EndInit();
        ((ISupportInitialize)lanGrid).EndInit();
        ((ISupportInitialize)lanView).EndInit();
        ((ISupportInitialize)gridView3).EndInit();
        ((ISupportInitialize)cboGrupoPnLcm.Properties).EndInit();
        ((ISupportInitialize)cboBoeStatusLc.Properties).EndInit();
        ((ISupportInitialize)projectEditLc.Properties).EndInit();
        ((ISupportInitialize)projectNameEditLc.Properties).EndInit();
        ((ISupportInitialize)txtCompanyNameLc.Properties).EndInit();
        ((ISupportInitialize)txtCodCompanyLc.Properties).EndInit();
        ((ISupportInitialize)txtCardNameLc.Properties).EndInit();
        ((ISupportInitialize)cboBplIdLc.Properties).EndInit();
        ((ISupportInitialize)txtTransacaoId.Properties).EndInit();
        ((ISupportInitialize)txtCardCodeLc.Properties).EndInit();
        ResumeLayout(false);
    }
}
