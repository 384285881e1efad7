namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    partial class FormContratoBancario
    {
        private void InitializeComponentPart3()
        {
            txtNextOurNumber.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtNextOurNumber.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtNextOurNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtNextOurNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtNextOurNumber.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtNextOurNumber.Properties.AutoHeight = false;
            txtNextOurNumber.Properties.DisplayFormat.FormatString = "n0";
            txtNextOurNumber.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNextOurNumber.Properties.EditFormat.FormatString = "n0";
            txtNextOurNumber.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNextOurNumber.Size = new System.Drawing.Size(151, 17);
            txtNextOurNumber.TabIndex = 13;
            // 
            // txtEndOurNumber
            // 
            txtEndOurNumber.DataSourceInformation = null;
            txtEndOurNumber.Location = new System.Drawing.Point(178, 317);
            txtEndOurNumber.Name = "txtEndOurNumber";
            txtEndOurNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtEndOurNumber.Properties.Appearance.Options.UseFont = true;
            txtEndOurNumber.Properties.Appearance.Options.UseTextOptions = true;
            txtEndOurNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtEndOurNumber.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtEndOurNumber.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtEndOurNumber.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtEndOurNumber.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            txtEndOurNumber.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtEndOurNumber.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtEndOurNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtEndOurNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtEndOurNumber.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtEndOurNumber.Properties.AutoHeight = false;
            txtEndOurNumber.Properties.DisplayFormat.FormatString = "n0";
            txtEndOurNumber.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtEndOurNumber.Properties.EditFormat.FormatString = "n0";
            txtEndOurNumber.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtEndOurNumber.Size = new System.Drawing.Size(132, 17);
            txtEndOurNumber.TabIndex = 12;
            // 
            // txtBeginOurNumber
            // 
            txtBeginOurNumber.DataSourceInformation = null;
            txtBeginOurNumber.Location = new System.Drawing.Point(178, 296);
            txtBeginOurNumber.Name = "txtBeginOurNumber";
            txtBeginOurNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtBeginOurNumber.Properties.Appearance.Options.UseFont = true;
            txtBeginOurNumber.Properties.Appearance.Options.UseTextOptions = true;
            txtBeginOurNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtBeginOurNumber.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtBeginOurNumber.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtBeginOurNumber.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtBeginOurNumber.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            txtBeginOurNumber.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtBeginOurNumber.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtBeginOurNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtBeginOurNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtBeginOurNumber.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtBeginOurNumber.Properties.AutoHeight = false;
            txtBeginOurNumber.Properties.DisplayFormat.FormatString = "n0";
            txtBeginOurNumber.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtBeginOurNumber.Properties.EditFormat.FormatString = "n0";
            txtBeginOurNumber.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtBeginOurNumber.Size = new System.Drawing.Size(132, 17);
            txtBeginOurNumber.TabIndex = 11;
            // 
            // txtAccount
            // 
            txtAccount.DataSourceInformation = null;
            txtAccount.Location = new System.Drawing.Point(178, 99);
            txtAccount.Name = "txtAccount";
            txtAccount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtAccount.Properties.Appearance.Options.UseFont = true;
            txtAccount.Properties.Appearance.Options.UseTextOptions = true;
            txtAccount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccount.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtAccount.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtAccount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtAccount.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            txtAccount.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtAccount.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtAccount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtAccount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtAccount.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtAccount.Properties.AutoHeight = false;
            txtAccount.Properties.DisplayFormat.FormatString = "n0";
            txtAccount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtAccount.Properties.EditFormat.FormatString = "n0";
            txtAccount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtAccount.Size = new System.Drawing.Size(133, 17);
            txtAccount.TabIndex = 6;
            // 
            // txtBranch
            // 
            txtBranch.DataSourceInformation = null;
            txtBranch.Location = new System.Drawing.Point(178, 79);
            txtBranch.Name = "txtBranch";
            txtBranch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtBranch.Properties.Appearance.Options.UseFont = true;
            txtBranch.Properties.Appearance.Options.UseTextOptions = true;
            txtBranch.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtBranch.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtBranch.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtBranch.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtBranch.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            txtBranch.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtBranch.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtBranch.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtBranch.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtBranch.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtBranch.Properties.AutoHeight = false;
            txtBranch.Properties.DisplayFormat.FormatString = "n0";
            txtBranch.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtBranch.Properties.EditFormat.FormatString = "n0";
            txtBranch.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtBranch.Size = new System.Drawing.Size(133, 17);
            txtBranch.TabIndex = 4;
            // 
            // staticText23
            // 
            staticText23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            staticText23.LinkedTo = txtNextOurNumber;
            staticText23.Location = new System.Drawing.Point(315, 296);
            staticText23.Name = "staticText23";
            staticText23.Size = new System.Drawing.Size(126, 17);
            staticText23.TabIndex = 74;
            staticText23.Text = "Nosso Número Atual";
            // 
            // staticText24
            // 
            staticText24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            staticText24.LinkedTo = txtEndOurNumber;
            staticText24.Location = new System.Drawing.Point(10, 317);
            staticText24.Name = "staticText24";
            staticText24.Size = new System.Drawing.Size(168, 17);
            staticText24.TabIndex = 73;
            staticText24.Text = "Fim Nosso Número";
            // 
            // staticText25
            // 
            staticText25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            staticText25.LinkedTo = txtBeginOurNumber;
            staticText25.Location = new System.Drawing.Point(10, 296);
            staticText25.Name = "staticText25";
            staticText25.Size = new System.Drawing.Size(168, 17);
            staticText25.TabIndex = 72;
            staticText25.Text = "Início Nosso Número";
            // 
            // lblAccount
            // 
            lblAccount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            lblAccount.LinkedTo = txtAccount;
            lblAccount.Location = new System.Drawing.Point(8, 99);
            lblAccount.Name = "lblAccount";
            lblAccount.Size = new System.Drawing.Size(170, 17);
            lblAccount.TabIndex = 71;
            lblAccount.Text = "Conta Corrente";
            // 
            // lblBranch
            // 
            lblBranch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblBranch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            lblBranch.LinkedTo = txtBranch;
            lblBranch.Location = new System.Drawing.Point(8, 79);
            lblBranch.Name = "lblBranch";
            lblBranch.Size = new System.Drawing.Size(170, 17);
            lblBranch.TabIndex = 70;
            lblBranch.Text = "Agência";
            // 
            // txtBankName
            // 
            txtBankName.DataSourceInformation = null;
            txtBankName.Enabled = false;
            txtBankName.Location = new System.Drawing.Point(285, 56);
            txtBankName.Name = "txtBankName";
            txtBankName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtBankName.Properties.Appearance.Options.UseFont = true;
            txtBankName.Properties.Appearance.Options.UseTextOptions = true;
            txtBankName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtBankName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtBankName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtBankName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtBankName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            txtBankName.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtBankName.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtBankName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtBankName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtBankName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtBankName.Properties.AutoHeight = false;
            txtBankName.Properties.DisplayFormat.FormatString = "n0";
            txtBankName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtBankName.Properties.EditFormat.FormatString = "n0";
            txtBankName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtBankName.Size = new System.Drawing.Size(452, 17);
            txtBankName.TabIndex = 3;
            // 
            // txtBank
            // 
            txtBank.DataSourceInformation = null;
            txtBank.Enabled = false;
            txtBank.Location = new System.Drawing.Point(179, 56);
            txtBank.Name = "txtBank";
            txtBank.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtBank.Properties.Appearance.Options.UseFont = true;
            txtBank.Properties.Appearance.Options.UseTextOptions = true;
            txtBank.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtBank.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtBank.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtBank.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtBank.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtBank.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtBank.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtBank.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtBank.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtBank.Properties.AutoHeight = false;
            txtBank.Properties.DisplayFormat.FormatString = "n0";
            txtBank.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtBank.Properties.EditFormat.FormatString = "n0";
            txtBank.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtBank.Size = new System.Drawing.Size(100, 17);
            txtBank.TabIndex = 2;
            // 
            // lblBank
            // 
            lblBank.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblBank.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            lblBank.LinkedTo = txtBank;
            lblBank.Location = new System.Drawing.Point(8, 56);
            lblBank.Name = "lblBank";
            lblBank.Size = new System.Drawing.Size(171, 17);
            lblBank.TabIndex = 60;
            lblBank.Text = "Banco";
            // 
            // cipCodeEdit
            // 
            cipCodeEdit.DataSourceInformation = null;
            cipCodeEdit.Location = new System.Drawing.Point(471, 125);
            cipCodeEdit.Name = "cipCodeEdit";
            cipCodeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cipCodeEdit.Properties.Appearance.Options.UseFont = true;
            cipCodeEdit.Properties.Appearance.Options.UseTextOptions = true;
            cipCodeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            cipCodeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            cipCodeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cipCodeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cipCodeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            cipCodeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            cipCodeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            cipCodeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            cipCodeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cipCodeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cipCodeEdit.Properties.AutoHeight = false;
            cipCodeEdit.Properties.DisplayFormat.FormatString = "n0";
            cipCodeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            cipCodeEdit.Properties.EditFormat.FormatString = "n0";
            cipCodeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            cipCodeEdit.Size = new System.Drawing.Size(119, 17);
            cipCodeEdit.TabIndex = 10;
            cipCodeEdit.Visible = false;
            // 
            // txtOutrasInformacoes3
            // 
            txtOutrasInformacoes3.DataSourceInformation = null;
            txtOutrasInformacoes3.Location = new System.Drawing.Point(178, 188);
            txtOutrasInformacoes3.Name = "txtOutrasInformacoes3";
            txtOutrasInformacoes3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtOutrasInformacoes3.Properties.Appearance.Options.UseFont = true;
            txtOutrasInformacoes3.Properties.Appearance.Options.UseTextOptions = true;
            txtOutrasInformacoes3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtOutrasInformacoes3.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtOutrasInformacoes3.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtOutrasInformacoes3.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtOutrasInformacoes3.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            txtOutrasInformacoes3.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtOutrasInformacoes3.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtOutrasInformacoes3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtOutrasInformacoes3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtOutrasInformacoes3.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtOutrasInformacoes3.Properties.AutoHeight = false;
            txtOutrasInformacoes3.Size = new System.Drawing.Size(132, 17);
            txtOutrasInformacoes3.TabIndex = 8;
            // 
            // txtOtherInfo2
            // 
            txtOtherInfo2.DataSourceInformation = null;
            txtOtherInfo2.Location = new System.Drawing.Point(178, 168);
            txtOtherInfo2.Name = "txtOtherInfo2";
            txtOtherInfo2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtOtherInfo2.Properties.Appearance.Options.UseFont = true;
            txtOtherInfo2.Properties.Appearance.Options.UseTextOptions = true;
            txtOtherInfo2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtOtherInfo2.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtOtherInfo2.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtOtherInfo2.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtOtherInfo2.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            txtOtherInfo2.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtOtherInfo2.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtOtherInfo2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtOtherInfo2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtOtherInfo2.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtOtherInfo2.Properties.AutoHeight = false;
            txtOtherInfo2.Size = new System.Drawing.Size(132, 17);
            txtOtherInfo2.TabIndex = 8;
            // 
            // useBankCodeEdit
            // 
            useBankCodeEdit.DataSourceInformation = null;
            useBankCodeEdit.Location = new System.Drawing.Point(471, 102);
            useBankCodeEdit.Name = "useBankCodeEdit";
            useBankCodeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            useBankCodeEdit.Properties.Appearance.Options.UseFont = true;
            useBankCodeEdit.Properties.Appearance.Options.UseTextOptions = true;
            useBankCodeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            useBankCodeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            useBankCodeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            useBankCodeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            useBankCodeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            useBankCodeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            useBankCodeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            useBankCodeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            useBankCodeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            useBankCodeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            useBankCodeEdit.Properties.AutoHeight = false;
            useBankCodeEdit.Properties.DisplayFormat.FormatString = "n0";
            useBankCodeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            useBankCodeEdit.Properties.EditFormat.FormatString = "n0";
            useBankCodeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            useBankCodeEdit.Size = new System.Drawing.Size(119, 17);
            useBankCodeEdit.TabIndex = 9;
            useBankCodeEdit.Visible = false;
            // 
            // cipCodeStatic
            // 
            cipCodeStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cipCodeStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            cipCodeStatic.LinkedTo = cipCodeEdit;
            cipCodeStatic.Location = new System.Drawing.Point(316, 125);
            cipCodeStatic.Name = "cipCodeStatic";
            cipCodeStatic.Size = new System.Drawing.Size(155, 17);
            cipCodeStatic.TabIndex = 36;
            cipCodeStatic.Text = "Código CIP";
            cipCodeStatic.Visible = false;
            // 
            // txtOtherInfo1
            // 
            txtOtherInfo1.DataSourceInformation = null;
            txtOtherInfo1.Location = new System.Drawing.Point(178, 148);
            txtOtherInfo1.Name = "txtOtherInfo1";
            txtOtherInfo1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtOtherInfo1.Properties.Appearance.Options.UseFont = true;
            txtOtherInfo1.Properties.Appearance.Options.UseTextOptions = true;
            txtOtherInfo1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtOtherInfo1.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtOtherInfo1.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtOtherInfo1.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtOtherInfo1.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            txtOtherInfo1.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtOtherInfo1.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtOtherInfo1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtOtherInfo1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtOtherInfo1.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtOtherInfo1.Properties.AutoHeight = false;
            txtOtherInfo1.Properties.DisplayFormat.FormatString = "n0";
            txtOtherInfo1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtOtherInfo1.Properties.EditFormat.FormatString = "n0";
            txtOtherInfo1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtOtherInfo1.Size = new System.Drawing.Size(132, 17);
            txtOtherInfo1.TabIndex = 7;
            // 
            // useBankStatic
            // 
            useBankStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            useBankStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            useBankStatic.LinkedTo = useBankCodeEdit;
            useBankStatic.Location = new System.Drawing.Point(317, 102);
            useBankStatic.Name = "useBankStatic";
            useBankStatic.Size = new System.Drawing.Size(154, 17);
            useBankStatic.TabIndex = 35;
            useBankStatic.Text = "Código Uso Banco";
            useBankStatic.Visible = false;
            // 
            // lblOutrasInformacoes3
            // 
            lblOutrasInformacoes3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblOutrasInformacoes3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            lblOutrasInformacoes3.LinkedTo = txtOutrasInformacoes3;
            lblOutrasInformacoes3.Location = new System.Drawing.Point(9, 188);
            lblOutrasInformacoes3.Name = "lblOutrasInformacoes3";
            lblOutrasInformacoes3.Size = new System.Drawing.Size(169, 17);
            lblOutrasInformacoes3.TabIndex = 36;
            lblOutrasInformacoes3.Text = "OtherInfo3";
            // 
            // lblOtherInfo2
            // 
            lblOtherInfo2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblOtherInfo2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            lblOtherInfo2.LinkedTo = txtOtherInfo2;
            lblOtherInfo2.Location = new System.Drawing.Point(8, 168);
            lblOtherInfo2.Name = "lblOtherInfo2";
            lblOtherInfo2.Size = new System.Drawing.Size(170, 17);
            lblOtherInfo2.TabIndex = 36;
            lblOtherInfo2.Text = "OtherInfo2";
            // 
            // lblOtherInfo1
            // 
            lblOtherInfo1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblOtherInfo1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            lblOtherInfo1.LinkedTo = txtOtherInfo1;
            lblOtherInfo1.Location = new System.Drawing.Point(8, 148);
            lblOtherInfo1.Name = "lblOtherInfo1";
            lblOtherInfo1.Size = new System.Drawing.Size(170, 17);
            lblOtherInfo1.TabIndex = 35;
            lblOtherInfo1.Text = "OtherInfo1";
            // 
            // txtTransferorCode
            // 
            txtTransferorCode.DataSourceInformation = null;
            txtTransferorCode.Location = new System.Drawing.Point(471, 79);
            txtTransferorCode.Name = "txtTransferorCode";
            txtTransferorCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtTransferorCode.Properties.Appearance.Options.UseFont = true;
            txtTransferorCode.Properties.Appearance.Options.UseTextOptions = true;
            txtTransferorCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtTransferorCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtTransferorCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtTransferorCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtTransferorCode.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            txtTransferorCode.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtTransferorCode.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtTransferorCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            txtTransferorCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtTransferorCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtTransferorCode.Properties.AutoHeight = false;
            txtTransferorCode.Properties.DisplayFormat.FormatString = "n0";
            txtTransferorCode.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTransferorCode.Properties.EditFormat.FormatString = "n0";
            txtTransferorCode.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTransferorCode.Size = new System.Drawing.Size(119, 17);
            txtTransferorCode.TabIndex = 5;
            // 
            // lblTransferorCode
            // 
            lblTransferorCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblTransferorCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            lblTransferorCode.LinkedTo = txtTransferorCode;
            lblTransferorCode.Location = new System.Drawing.Point(317, 79);
            lblTransferorCode.Name = "lblTransferorCode";
            lblTransferorCode.Size = new System.Drawing.Size(154, 17);
            lblTransferorCode.TabIndex = 2;
            lblTransferorCode.Text = "N° do Convênio";
            // 
            // tblBillOfExchange
            // 
            this.tblBillOfExchange.Controls.Add(this.boeTabControl);
            this.tblBillOfExchange.Name = "tblBillOfExchange";
            this.tblBillOfExchange.Padding = new System.Windows.Forms.Padding(3);
            this.tblBillOfExchange.Size = new System.Drawing.Size(999, 510);
            this.tblBillOfExchange.TabPageWidth = 70;
            this.tblBillOfExchange.Text = "Boleto";
            // 
            // boeTabControl
            // 
            this.boeTabControl.AppearancePage.Header.Options.UseTextOptions = true;
            this.boeTabControl.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.boeTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boeTabControl.Location = new System.Drawing.Point(3, 3);
            this.boeTabControl.Name = "boeTabControl";
            this.boeTabControl.SelectedTabPage = this.boeGeneralPage;
            this.boeTabControl.Size = new System.Drawing.Size(993, 504);
            this.boeTabControl.TabIndex = 109;
            this.boeTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.boeGeneralPage,
            this.boeDiscountFinePage,
            this.boeLayoutPage});
            this.boeTabControl.TabPageWidth = 100;
            // 
            // boeGeneralPage
            // 
            this.boeGeneralPage.Appearance.Header.Options.UseTextOptions = true;
            this.boeGeneralPage.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.boeGeneralPage.Controls.Add(this.chbtInstrucao);
            this.boeGeneralPage.Controls.Add(this.chbtDemon);
            this.boeGeneralPage.Controls.Add(this.chkImprimirModeloFaturaComBoleto);
            this.boeGeneralPage.Controls.Add(this.cmdModeloFatura);
            this.boeGeneralPage.Controls.Add(this.diaLimitePagamentoEdit);
            this.boeGeneralPage.Controls.Add(this.txtAplicarJurosAposDiasVencimento);
            this.boeGeneralPage.Controls.Add(this.diaLimitePagamentoStatic);
            this.boeGeneralPage.Controls.Add(this.staticText27);
            this.boeGeneralPage.Controls.Add(this.chkShowPercentageInBillOfExchange);
            this.boeGeneralPage.Controls.Add(this.codigoDeInstrucao2Edit);
            this.boeGeneralPage.Controls.Add(this.informarCodigoDeInstrucao2CheckBox);
            this.boeGeneralPage.Controls.Add(this.diasParaBaixaOuDevolucaoEd);
            this.boeGeneralPage.Controls.Add(this.codigoDeInstrucao1Edit);
            this.boeGeneralPage.Controls.Add(this.informarCodigoDeInstrucao1CheckBox);
            this.boeGeneralPage.Controls.Add(this.generateForeignCurrencyBoe);
            this.boeGeneralPage.Controls.Add(this.BoeInvoiceCommentsEditText);
            this.boeGeneralPage.Controls.Add(this.cmdEditarLayout);
            this.boeGeneralPage.Controls.Add(this.exportPersonLayoutButton);
        }
    }
}
