using System.Drawing;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos;

public partial class ContratoDeCartaoForm
{
    private void InitializeComponentPart2()
    {
        gbContabilizacao.Controls.Add(cbCentroDeCustos1);
        gbContabilizacao.Controls.Add(lblCentroCustos1);
        gbContabilizacao.Controls.Add(linkedButton1);
        gbContabilizacao.Controls.Add(staticText6);
        gbContabilizacao.Controls.Add(contaComissaoEdit);
        gbContabilizacao.Controls.Add(contaComissaoNomeEdit);
        gbContabilizacao.Controls.Add(lblAcctCodeBank);
        gbContabilizacao.Controls.Add(contaProvisaoEdit);
        gbContabilizacao.Controls.Add(staticText28);
        gbContabilizacao.Controls.Add(contaCompensacaoNomeEdit);
        gbContabilizacao.Controls.Add(contaAluguelNomeEdit);
        gbContabilizacao.Controls.Add(contaAjusteCreditoNomeEdit);
        gbContabilizacao.Controls.Add(contaBancoEdit);
        gbContabilizacao.Controls.Add(contaCompensacaoEdit);
        gbContabilizacao.Controls.Add(contaAluguelEdit);
        gbContabilizacao.Controls.Add(contaAjusteCreditoEdit);
        gbContabilizacao.Controls.Add(staticText8);
        gbContabilizacao.Controls.Add(staticText5);
        gbContabilizacao.Controls.Add(staticText29);
        gbContabilizacao.Controls.Add(lblAccountIOF);
        gbContabilizacao.Controls.Add(contaCancelamentoEdit);
        gbContabilizacao.Controls.Add(contaAjusteDebitoNomeEdit);
        gbContabilizacao.Controls.Add(contaProvisaoNomeEdit);
        gbContabilizacao.Controls.Add(contaAjusteDebitoEdit);
        gbContabilizacao.Controls.Add(contaBancoNomeEdit);
        gbContabilizacao.Controls.Add(lblAccountTax);
        gbContabilizacao.Controls.Add(contaCancelamentoNomeEdit);
        gbContabilizacao.Controls.Add(contaAntecipacaoNomeEdit);
        gbContabilizacao.Controls.Add(lblAccountDiscount);
        gbContabilizacao.Controls.Add(contaAntecipacaoEdit);


        gbContabilizacao.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        gbContabilizacao.Location = new Point(11, 357);
        gbContabilizacao.Name = "gbContabilizacao";
        gbContabilizacao.Size = new Size(808, 209);
        gbContabilizacao.TabIndex = 32;
        gbContabilizacao.TabStop = false;
        gbContabilizacao.Text = "Contabilização";
        // 
        // cbCentroDeCustos5
        // 
        cbCentroDeCustos5.DataSourceInformation = null;
        cbCentroDeCustos5.Location = new Point(678, 97);
        cbCentroDeCustos5.Name = "cbCentroDeCustos5";
        cbCentroDeCustos5.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        cbCentroDeCustos5.Properties.Appearance.Options.UseFont = true;
        cbCentroDeCustos5.Properties.AutoHeight = false;
        cbCentroDeCustos5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cbCentroDeCustos5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cbCentroDeCustos5.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
        cbCentroDeCustos5.Size = new Size(124, 17);
        cbCentroDeCustos5.TabIndex = 131;
        cbCentroDeCustos5.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // lblCentroCustos5
        // 
        lblCentroCustos5.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblCentroCustos5.ForeColor = Color.FromArgb(40, 40, 40);
        lblCentroCustos5.LinkedTo = cbCentroDeCustos5;
        lblCentroCustos5.Location = new Point(572, 97);
        lblCentroCustos5.Name = "lblCentroCustos5";
        lblCentroCustos5.Size = new Size(106, 17);
        lblCentroCustos5.TabIndex = 130;
        lblCentroCustos5.Text = "Centro de Custos 5";
        // 
        // cbCentroDeCustos4 : ComboBoxEdit
        // 
        cbCentroDeCustos4.DataSourceInformation = null;
        cbCentroDeCustos4.Location = new Point(678, 77);
        cbCentroDeCustos4.Name = "cbCentroDeCustos4";
        cbCentroDeCustos4.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        cbCentroDeCustos4.Properties.Appearance.Options.UseFont = true;
        cbCentroDeCustos4.Properties.AutoHeight = false;
        cbCentroDeCustos4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cbCentroDeCustos4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cbCentroDeCustos4.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
        cbCentroDeCustos4.Size = new Size(124, 17);
        cbCentroDeCustos4.TabIndex = 129;
        cbCentroDeCustos4.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // lblCentroCustos4 : StaticText
        // 
        lblCentroCustos4.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblCentroCustos4.ForeColor = Color.FromArgb(40, 40, 40);
        lblCentroCustos4.LinkedTo = cbCentroDeCustos4;
        lblCentroCustos4.Location = new Point(572, 77);
        lblCentroCustos4.Name = "lblCentroCustos4";
        lblCentroCustos4.Size = new Size(106, 17);
        lblCentroCustos4.TabIndex = 128;
        lblCentroCustos4.Text = "Centro de Custos 4";
        // 
        // cbCentroDeCustos3 : ComboBoxEdit
        // 
        cbCentroDeCustos3.DataSourceInformation = null;
        cbCentroDeCustos3.Location = new Point(678, 57);
        cbCentroDeCustos3.Name = "cbCentroDeCustos3";
        cbCentroDeCustos3.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        cbCentroDeCustos3.Properties.Appearance.Options.UseFont = true;
        cbCentroDeCustos3.Properties.AutoHeight = false;
        cbCentroDeCustos3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cbCentroDeCustos3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cbCentroDeCustos3.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
        cbCentroDeCustos3.Size = new Size(124, 17);
        cbCentroDeCustos3.TabIndex = 127;
        cbCentroDeCustos3.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // lblCentroCustos3 : StaticText
        // 
        lblCentroCustos3.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblCentroCustos3.ForeColor = Color.FromArgb(40, 40, 40);
        lblCentroCustos3.LinkedTo = cbCentroDeCustos3;
        lblCentroCustos3.Location = new Point(572, 57);
        lblCentroCustos3.Name = "lblCentroCustos3";
        lblCentroCustos3.Size = new Size(106, 17);
        lblCentroCustos3.TabIndex = 126;
        lblCentroCustos3.Text = "Centro de Custos 3";
        // 
        // cbCentroDeCustos2 : ComboBoxEdit
        // 
        cbCentroDeCustos2.DataSourceInformation = null;
        cbCentroDeCustos2.Location = new Point(678, 37);
        cbCentroDeCustos2.Name = "cbCentroDeCustos2";
        cbCentroDeCustos2.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        cbCentroDeCustos2.Properties.Appearance.Options.UseFont = true;
        cbCentroDeCustos2.Properties.AutoHeight = false;
        cbCentroDeCustos2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cbCentroDeCustos2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cbCentroDeCustos2.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
        cbCentroDeCustos2.Size = new Size(123, 17);
        cbCentroDeCustos2.TabIndex = 125;
        cbCentroDeCustos2.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // lblCentroCustos2 : StaticText
        // 
        lblCentroCustos2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblCentroCustos2.ForeColor = Color.FromArgb(40, 40, 40);
        lblCentroCustos2.LinkedTo = cbCentroDeCustos2;
        lblCentroCustos2.Location = new Point(572, 37);
        lblCentroCustos2.Name = "lblCentroCustos2";
        lblCentroCustos2.Size = new Size(106, 17);
        lblCentroCustos2.TabIndex = 124;
        lblCentroCustos2.Text = "Centro de Custos 2";
        // 
        // linkedButton9
        // 
        linkedButton9.LinkedObjectType = Obberel.UI.BoLinkedObject.AccountBook;
        linkedButton9.LinkedTo = contaCompensacaoEdit;
        linkedButton9.Location = new Point(155, 177);
        linkedButton9.Name = "linkedButton9";
        linkedButton9.Size = new Size(20, 14);
        linkedButton9.TabIndex = 33;
        linkedButton9.Text = "linkedButton1";
        // 
        // contaCompensacaoEdit
        // 
        contaCompensacaoEdit.DataSourceInformation = null;
        contaCompensacaoEdit.Location = new Point(177, 177);
        contaCompensacaoEdit.Name = "contaCompensacaoEdit";
        contaCompensacaoEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        contaCompensacaoEdit.Properties.Appearance.Options.UseFont = true;
        contaCompensacaoEdit.Properties.Appearance.Options.UseTextOptions = true;
        contaCompensacaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        contaCompensacaoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        contaCompensacaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        contaCompensacaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        contaCompensacaoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        contaCompensacaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        contaCompensacaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        contaCompensacaoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        contaCompensacaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        contaCompensacaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        contaCompensacaoEdit.Properties.AutoHeight = false;
        contaCompensacaoEdit.Properties.DisplayFormat.FormatString = "n0";
        contaCompensacaoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaCompensacaoEdit.Properties.EditFormat.FormatString = "n0";
        contaCompensacaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaCompensacaoEdit.Size = new Size(118, 17);
        contaCompensacaoEdit.TabIndex = 34;
        // 
        // linkedButton8
        // 
        linkedButton8.LinkedObjectType = Obberel.UI.BoLinkedObject.AccountBook;
        linkedButton8.LinkedTo = contaAluguelEdit;
        linkedButton8.Location = new Point(155, 157);
        linkedButton8.Name = "linkedButton8";
        linkedButton8.Size = new Size(20, 14);
        linkedButton8.TabIndex = 29;
        linkedButton8.Text = "linkedButton1";
        // 
        // contaAluguelEdit
        // 
        contaAluguelEdit.DataSourceInformation = null;
        contaAluguelEdit.Location = new Point(177, 157);
        contaAluguelEdit.Name = "contaAluguelEdit";
        contaAluguelEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        contaAluguelEdit.Properties.Appearance.Options.UseFont = true;
        contaAluguelEdit.Properties.Appearance.Options.UseTextOptions = true;
        contaAluguelEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        contaAluguelEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        contaAluguelEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        contaAluguelEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        contaAluguelEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        contaAluguelEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        contaAluguelEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        contaAluguelEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        contaAluguelEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        contaAluguelEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        contaAluguelEdit.Properties.AutoHeight = false;
        contaAluguelEdit.Properties.DisplayFormat.FormatString = "n0";
        contaAluguelEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaAluguelEdit.Properties.EditFormat.FormatString = "n0";
        contaAluguelEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaAluguelEdit.Size = new Size(118, 17);
        contaAluguelEdit.TabIndex = 30;
        // 
        // linkedButton7
        // 
        linkedButton7.LinkedObjectType = Obberel.UI.BoLinkedObject.AccountBook;
        linkedButton7.LinkedTo = contaAjusteCreditoEdit;
        linkedButton7.Location = new Point(155, 137);
        linkedButton7.Name = "linkedButton7";
        linkedButton7.Size = new Size(20, 14);
        linkedButton7.TabIndex = 25;
        linkedButton7.Text = "linkedButton1";
        // 
        // contaAjusteCreditoEdit
        // 
        contaAjusteCreditoEdit.DataSourceInformation = null;
        contaAjusteCreditoEdit.Location = new Point(177, 137);
        contaAjusteCreditoEdit.Name = "contaAjusteCreditoEdit";
        contaAjusteCreditoEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        contaAjusteCreditoEdit.Properties.Appearance.Options.UseFont = true;
        contaAjusteCreditoEdit.Properties.Appearance.Options.UseTextOptions = true;
        contaAjusteCreditoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        contaAjusteCreditoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        contaAjusteCreditoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        contaAjusteCreditoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        contaAjusteCreditoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        contaAjusteCreditoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        contaAjusteCreditoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        contaAjusteCreditoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        contaAjusteCreditoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        contaAjusteCreditoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        contaAjusteCreditoEdit.Properties.AutoHeight = false;
        contaAjusteCreditoEdit.Properties.DisplayFormat.FormatString = "n0";
        contaAjusteCreditoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaAjusteCreditoEdit.Properties.EditFormat.FormatString = "n0";
        contaAjusteCreditoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaAjusteCreditoEdit.Size = new Size(118, 17);
        contaAjusteCreditoEdit.TabIndex = 26;
        // 
        // linkedButton6
        // 
        linkedButton6.LinkedObjectType = Obberel.UI.BoLinkedObject.AccountBook;
        linkedButton6.LinkedTo = contaAjusteDebitoEdit;
        linkedButton6.Location = new Point(155, 117);
        linkedButton6.Name = "linkedButton6";
        linkedButton6.Size = new Size(20, 14);
        linkedButton6.TabIndex = 21;
        linkedButton6.Text = "linkedButton1";
        // 
        // contaAjusteDebitoEdit
        // 
        contaAjusteDebitoEdit.DataSourceInformation = null;
        contaAjusteDebitoEdit.Location = new Point(177, 117);
        contaAjusteDebitoEdit.Name = "contaAjusteDebitoEdit";
        contaAjusteDebitoEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        contaAjusteDebitoEdit.Properties.Appearance.Options.UseFont = true;
        contaAjusteDebitoEdit.Properties.Appearance.Options.UseTextOptions = true;
        contaAjusteDebitoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        contaAjusteDebitoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        contaAjusteDebitoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        contaAjusteDebitoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        contaAjusteDebitoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        contaAjusteDebitoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        contaAjusteDebitoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        contaAjusteDebitoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        contaAjusteDebitoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        contaAjusteDebitoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        contaAjusteDebitoEdit.Properties.AutoHeight = false;
        contaAjusteDebitoEdit.Properties.DisplayFormat.FormatString = "n0";
        contaAjusteDebitoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaAjusteDebitoEdit.Properties.EditFormat.FormatString = "n0";
        contaAjusteDebitoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaAjusteDebitoEdit.Size = new Size(118, 17);
        contaAjusteDebitoEdit.TabIndex = 22;
        // 
        // linkedButton5
        // 
        linkedButton5.LinkedObjectType = Obberel.UI.BoLinkedObject.AccountBook;
        linkedButton5.LinkedTo = contaAntecipacaoEdit;
        linkedButton5.Location = new Point(155, 97);
        linkedButton5.Name = "linkedButton5";
        linkedButton5.Size = new Size(20, 14);
        linkedButton5.TabIndex = 17;
        linkedButton5.Text = "linkedButton1";
        // 
        // contaAntecipacaoEdit
        // 
        contaAntecipacaoEdit.DataSourceInformation = null;
        contaAntecipacaoEdit.Location = new Point(177, 97);
        contaAntecipacaoEdit.Name = "contaAntecipacaoEdit";
        contaAntecipacaoEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        contaAntecipacaoEdit.Properties.Appearance.Options.UseFont = true;
        contaAntecipacaoEdit.Properties.Appearance.Options.UseTextOptions = true;
        contaAntecipacaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        contaAntecipacaoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        contaAntecipacaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        contaAntecipacaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        contaAntecipacaoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        contaAntecipacaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        contaAntecipacaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        contaAntecipacaoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        contaAntecipacaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        contaAntecipacaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        contaAntecipacaoEdit.Properties.AutoHeight = false;
        contaAntecipacaoEdit.Properties.DisplayFormat.FormatString = "n0";
        contaAntecipacaoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaAntecipacaoEdit.Properties.EditFormat.FormatString = "n0";
        contaAntecipacaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaAntecipacaoEdit.Size = new Size(118, 17);
        contaAntecipacaoEdit.TabIndex = 18;
        // 
        // linkedButton4
        // 
        linkedButton4.LinkedObjectType = Obberel.UI.BoLinkedObject.AccountBook;
        linkedButton4.LinkedTo = contaCancelamentoEdit;
        linkedButton4.Location = new Point(155, 77);
        linkedButton4.Name = "linkedButton4";
        linkedButton4.Size = new Size(20, 14);
        linkedButton4.TabIndex = 13;
        linkedButton4.Text = "linkedButton1";
        // 
        // contaCancelamentoEdit
        // 
        contaCancelamentoEdit.DataSourceInformation = null;
        contaCancelamentoEdit.Location = new Point(177, 77);
        contaCancelamentoEdit.Name = "contaCancelamentoEdit";
        contaCancelamentoEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        contaCancelamentoEdit.Properties.Appearance.Options.UseFont = true;
        contaCancelamentoEdit.Properties.Appearance.Options.UseTextOptions = true;
        contaCancelamentoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        contaCancelamentoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        contaCancelamentoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        contaCancelamentoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        contaCancelamentoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        contaCancelamentoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        contaCancelamentoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        contaCancelamentoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        contaCancelamentoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        contaCancelamentoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        contaCancelamentoEdit.Properties.AutoHeight = false;
        contaCancelamentoEdit.Properties.DisplayFormat.FormatString = "n0";
        contaCancelamentoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaCancelamentoEdit.Properties.EditFormat.FormatString = "n0";
        contaCancelamentoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaCancelamentoEdit.Size = new Size(118, 17);
        contaCancelamentoEdit.TabIndex = 14;
        // 
        // linkedButton3
        // 
        linkedButton3.LinkedObjectType = Obberel.UI.BoLinkedObject.AccountBook;
        linkedButton3.LinkedTo = contaComissaoEdit;
        linkedButton3.Location = new Point(155, 57);
        linkedButton3.Name = "linkedButton3";
        linkedButton3.Size = new Size(20, 14);
        linkedButton3.TabIndex = 9;
        linkedButton3.Text = "linkedButton1";
        // 
        // contaComissaoEdit
        // 
        contaComissaoEdit.DataSourceInformation = null;
        contaComissaoEdit.Location = new Point(177, 57);
        contaComissaoEdit.Name = "contaComissaoEdit";
        contaComissaoEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        contaComissaoEdit.Properties.Appearance.Options.UseFont = true;
        contaComissaoEdit.Properties.Appearance.Options.UseTextOptions = true;
        contaComissaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        contaComissaoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        contaComissaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        contaComissaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        contaComissaoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        contaComissaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        contaComissaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        contaComissaoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        contaComissaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        contaComissaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        contaComissaoEdit.Properties.AutoHeight = false;
        contaComissaoEdit.Properties.DisplayFormat.FormatString = "n0";
        contaComissaoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaComissaoEdit.Properties.EditFormat.FormatString = "n0";
        contaComissaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaComissaoEdit.Size = new Size(118, 17);
        contaComissaoEdit.TabIndex = 10;
        // 
        // linkedButton2
        // 
        linkedButton2.LinkedObjectType = Obberel.UI.BoLinkedObject.AccountBook;
        linkedButton2.LinkedTo = contaBancoEdit;
        linkedButton2.Location = new Point(155, 37);
        linkedButton2.Name = "linkedButton2";
        linkedButton2.Size = new Size(20, 14);
        linkedButton2.TabIndex = 5;
        linkedButton2.Text = "linkedButton1";
        // 
        // contaBancoEdit
        // 
        contaBancoEdit.DataSourceInformation = null;
        contaBancoEdit.Location = new Point(177, 37);
        contaBancoEdit.Name = "contaBancoEdit";
        contaBancoEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        contaBancoEdit.Properties.Appearance.Options.UseFont = true;
        contaBancoEdit.Properties.Appearance.Options.UseTextOptions = true;
        contaBancoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        contaBancoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        contaBancoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        contaBancoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        contaBancoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        contaBancoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        contaBancoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        contaBancoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        contaBancoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        contaBancoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        contaBancoEdit.Properties.AutoHeight = false;
        contaBancoEdit.Properties.DisplayFormat.FormatString = "n0";
        contaBancoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaBancoEdit.Properties.EditFormat.FormatString = "n0";
        contaBancoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaBancoEdit.Size = new Size(118, 17);
        contaBancoEdit.TabIndex = 6;
        // 
        // cbCentroDeCustos1 : ComboBoxEdit
        // 
        cbCentroDeCustos1.DataSourceInformation = null;
        cbCentroDeCustos1.Location = new Point(678, 17);
        cbCentroDeCustos1.Name = "cbCentroDeCustos1";
        cbCentroDeCustos1.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        cbCentroDeCustos1.Properties.Appearance.Options.UseFont = true;
        cbCentroDeCustos1.Properties.AutoHeight = false;
        cbCentroDeCustos1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cbCentroDeCustos1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cbCentroDeCustos1.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
        cbCentroDeCustos1.Size = new Size(124, 17);
        cbCentroDeCustos1.TabIndex = 123;
        cbCentroDeCustos1.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // lblCentroCustos1 : StaticText
        // 
        lblCentroCustos1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblCentroCustos1.ForeColor = Color.FromArgb(40, 40, 40);
        lblCentroCustos1.LinkedTo = cbCentroDeCustos1;
        lblCentroCustos1.Location = new Point(572, 17);
        lblCentroCustos1.Name = "lblCentroCustos1";
        lblCentroCustos1.Size = new Size(106, 17);
        lblCentroCustos1.TabIndex = 35;
        lblCentroCustos1.Text = "Centro de Custos 1";
        // 
        // linkedButton1
        // 
        linkedButton1.LinkedObjectType = Obberel.UI.BoLinkedObject.AccountBook;
        linkedButton1.LinkedTo = contaProvisaoEdit;
        linkedButton1.Location = new Point(155, 17);
        linkedButton1.Name = "linkedButton1";
        linkedButton1.Size = new Size(20, 14);
        linkedButton1.TabIndex = 1;
        linkedButton1.Text = "linkedButton1";
        // 
        // contaProvisaoEdit
        // 
        contaProvisaoEdit.DataSourceInformation = null;
        contaProvisaoEdit.Location = new Point(177, 17);
        contaProvisaoEdit.Name = "contaProvisaoEdit";
        contaProvisaoEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        contaProvisaoEdit.Properties.Appearance.Options.UseFont = true;
        contaProvisaoEdit.Properties.Appearance.Options.UseTextOptions = true;
        contaProvisaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        contaProvisaoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        contaProvisaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        contaProvisaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        contaProvisaoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        contaProvisaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        contaProvisaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        contaProvisaoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        contaProvisaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        contaProvisaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        contaProvisaoEdit.Properties.AutoHeight = false;
        contaProvisaoEdit.Properties.DisplayFormat.FormatString = "n0";
        contaProvisaoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaProvisaoEdit.Properties.EditFormat.FormatString = "n0";
        contaProvisaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        contaProvisaoEdit.Size = new Size(118, 17);
        contaProvisaoEdit.TabIndex = 2;
        // 
        // staticText6
        // 
        staticText6.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        staticText6.ForeColor = Color.FromArgb(40, 40, 40);
        staticText6.LinkedTo = contaComissaoEdit;
        staticText6.Location = new Point(5, 57);
        staticText6.Name = "staticText6";
        staticText6.Size = new Size(172, 17);
        staticText6.TabIndex = 8;
        staticText6.Text = "Conta para Comissão";
        // 
        // contaComissaoNomeEdit
        // 
        contaComissaoNomeEdit.DataSourceInformation = null;
        contaComissaoNomeEdit.Location = new Point(298, 57);
        contaComissaoNomeEdit.Name = "contaComissaoNomeEdit";
        contaComissaoNomeEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25f);
        contaComissaoNomeEdit.Properties.Appearance.Options.UseFont = true;
        contaComissaoNomeEdit.Properties.Appearance.Options.UseTextOptions = true;
        contaComissaoNomeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        contaComissaoNomeEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        contaComissaoNomeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
    }
}
