namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    partial class FormContratoBancario
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.txtDate.Properties.DisplayFormat.FormatString = "d";
            this.txtDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtDate.Properties.EditFormat.FormatString = "d";
            this.txtDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtDate.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.txtDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDate.Properties.Mask.ShowPlaceHolders = false;
            this.txtDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDate.Size = new System.Drawing.Size(147, 17);
            this.txtDate.TabIndex = 10;
            // 
            // staticText4
            // 
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = this.cboType;
            this.staticText4.Location = new System.Drawing.Point(528, 32);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(74, 20);
            this.staticText4.TabIndex = 3;
            this.staticText4.Text = "Tipo";
            this.staticText4.Visible = false;
            //
            // cboType
            // 
            this.cboType.DataSourceInformation = null;
            this.cboType.Location = new System.Drawing.Point(602, 32);
            this.cboType.Name = "cboType";
            this.cboType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboType.Properties.Appearance.Options.UseFont = true;
            this.cboType.Properties.AutoHeight = false;
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboType.ShowTextCombo = Obberel.UI.eShowTextCombo.Sim;
            this.cboType.Size = new System.Drawing.Size(147, 20);
            this.cboType.TabIndex = 9;
            this.cboType.ValueAlign = Obberel.UI.eValueAlign.Esquerda;
            this.cboType.Visible = false;
            // 
            // tblContract
            // 
            this.tblContract.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.tblContract.AppearancePage.Header.Options.UseTextOptions = true;
            this.tblContract.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tblContract.Location = new System.Drawing.Point(10, 54);
            this.tblContract.Name = "tblContract";
            this.tblContract.SelectedTabPage = this.tblLicense;
            this.tblContract.Size = new System.Drawing.Size(1012, 545);
            this.tblContract.TabIndex = 4;
            this.tblContract.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tblLicense,
            this.tblGeneral,
            this.tblBillOfExchange,
            this.tblFile,
            this.tblJournalEntry,
            this.tbRemittanceAction});
            this.tblContract.TabPageWidth = 100;
            // 
            // tblLicense
            // 
            this.tblLicense.Controls.Add(this.grdLicense);
            this.tblLicense.Controls.Add(this.panel1);
            this.tblLicense.Name = "tblLicense";
            this.tblLicense.Size = new System.Drawing.Size(1005, 518);
            this.tblLicense.Text = "Arquivos de Licença";
            // 
            // grdLicense
            // 
            this.grdLicense.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.grdLicense.DontSavePosition = false;
            this.grdLicense.Font = new System.Drawing.Font("Tahoma", 7.25F);
            gridLevelNode1.RelationName = "Level1";
            this.grdLicense.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdLicense.Location = new System.Drawing.Point(0, 0);
            this.grdLicense.MainView = this.ViewLicense;
            this.grdLicense.Name = "grdLicense";
            this.grdLicense.Size = new System.Drawing.Size(935, 467);
            this.grdLicense.TabIndex = 89;
            this.grdLicense.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewLicense});
            // 
            // ViewLicense
            // 
            this.ViewLicense.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLicense.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewLicense.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLicense.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLicense.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLicense.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLicense.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLicense.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLicense.GridControl = this.grdLicense;
            this.ViewLicense.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewLicense.Name = "ViewLicense";
            this.ViewLicense.OptionsView.ShowDetailButtons = false;
            this.ViewLicense.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewLicense.OptionsView.ShowGroupPanel = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdAddLicense);
            this.panel1.Controls.Add(this.cmdRemoveLicense);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 478);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(999, 32);
            this.panel1.TabIndex = 90;
            // 
            // cmdAddLicense
            // 
            this.cmdAddLicense.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.cmdAddLicense.Location = new System.Drawing.Point(774, 6);
            this.cmdAddLicense.Name = "cmdAddLicense";
            this.cmdAddLicense.Size = new System.Drawing.Size(75, 23);
            this.cmdAddLicense.TabIndex = 1;
            this.cmdAddLicense.Text = "Adicionar";
            this.cmdAddLicense.Click += new System.EventHandler(this.cmdAddLicense_Click);
            // 
            // cmdRemoveLicense
            // 
            this.cmdRemoveLicense.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.cmdRemoveLicense.Location = new System.Drawing.Point(855, 6);
            this.cmdRemoveLicense.Name = "cmdRemoveLicense";
            this.cmdRemoveLicense.Size = new System.Drawing.Size(75, 23);
            this.cmdRemoveLicense.TabIndex = 0;
            this.cmdRemoveLicense.Text = "Remover";
            this.cmdRemoveLicense.Click += new System.EventHandler(this.cmdRemoveLicense_Click);
            // 
            // tblGeneral
            // 
            this.tblGeneral.Appearance.PageClient.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tblGeneral.Appearance.PageClient.Options.UseBackColor = true;
            this.tblGeneral.Controls.Add(this.lbTipoChavePix);
            this.tblGeneral.Controls.Add(this.cboTipoChavePix);
            this.tblGeneral.Controls.Add(this.gbBeneficiaryBoe);
            this.tblGeneral.Controls.Add(this.cboCorrespondingBank);
            this.tblGeneral.Controls.Add(this.rdbdrawerGuarantorCpf);
            this.tblGeneral.Controls.Add(this.rdbdrawerGuarantorCnpj);
            this.tblGeneral.Controls.Add(this.drawerGuarantorCnpjCpfEdit);
            this.tblGeneral.Controls.Add(this.drawerGuarantorCnpjCpfStatic);
            this.tblGeneral.Controls.Add(this.staticText2);
            this.tblGeneral.Controls.Add(this.placePaymentEdit);
            this.tblGeneral.Controls.Add(this.CorrespondingBankStatic);
            this.tblGeneral.Controls.Add(this.placePaymentStatic);
            this.tblGeneral.Controls.Add(this.cboMode);
            this.tblGeneral.Controls.Add(this.lblMode);
            this.tblGeneral.Controls.Add(this.txtChavePix);
            this.tblGeneral.Controls.Add(this.lbChavePix);
            this.tblGeneral.Controls.Add(this.drawerGuarantorEdit);
            this.tblGeneral.Controls.Add(this.drawerGuarantorStatic);
            this.tblGeneral.Controls.Add(this.txtAssignor);
            this.tblGeneral.Controls.Add(this.staticText10);
            this.tblGeneral.Controls.Add(this.chkBankGenerateOurNumber);
            this.tblGeneral.Controls.Add(this.txtNextOurNumber);
            this.tblGeneral.Controls.Add(this.txtEndOurNumber);
            this.tblGeneral.Controls.Add(this.txtBeginOurNumber);
            this.tblGeneral.Controls.Add(this.txtAccount);
            this.tblGeneral.Controls.Add(this.txtBranch);
            this.tblGeneral.Controls.Add(this.staticText23);
            this.tblGeneral.Controls.Add(this.staticText24);
            this.tblGeneral.Controls.Add(this.staticText25);
            this.tblGeneral.Controls.Add(this.lblAccount);
            this.tblGeneral.Controls.Add(this.lblBranch);
            this.tblGeneral.Controls.Add(this.txtBankName);
            this.tblGeneral.Controls.Add(this.txtBank);
            this.tblGeneral.Controls.Add(this.lblBank);
            this.tblGeneral.Controls.Add(this.cipCodeEdit);
            this.tblGeneral.Controls.Add(this.txtOutrasInformacoes3);
            this.tblGeneral.Controls.Add(this.txtOtherInfo2);
            this.tblGeneral.Controls.Add(this.useBankCodeEdit);
            this.tblGeneral.Controls.Add(this.cipCodeStatic);
            this.tblGeneral.Controls.Add(this.txtOtherInfo1);
            this.tblGeneral.Controls.Add(this.useBankStatic);
            this.tblGeneral.Controls.Add(this.lblOutrasInformacoes3);
            this.tblGeneral.Controls.Add(this.lblOtherInfo2);
            this.tblGeneral.Controls.Add(this.lblOtherInfo1);
            this.tblGeneral.Controls.Add(this.txtTransferorCode);
            this.tblGeneral.Controls.Add(this.lblTransferorCode);
            this.tblGeneral.Name = "tblGeneral";
            this.tblGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tblGeneral.TabPageWidth = 70;
            this.tblGeneral.Size = new System.Drawing.Size(1005, 518);
            this.tblGeneral.Text = "Geral";
            // 
            // lbTipoChavePix
            // 
            this.lbTipoChavePix.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbTipoChavePix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbTipoChavePix.LinkedTo = this.cboTipoChavePix;
            this.lbTipoChavePix.Location = new System.Drawing.Point(477, 205);
            this.lbTipoChavePix.Name = "lbTipoChavePix";
            this.lbTipoChavePix.Size = new System.Drawing.Size(113, 20);
            this.lbTipoChavePix.TabIndex = 126;
            this.lbTipoChavePix.Text = "Tipo de Chave Pix";
            //
            // cboTipoChavePix
            // 
            this.cboTipoChavePix.DataSourceInformation = null;
            this.cboTipoChavePix.Location = new System.Drawing.Point(590, 205);
            this.cboTipoChavePix.Name = "cboTipoChavePix";
            this.cboTipoChavePix.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboTipoChavePix.Properties.Appearance.Options.UseFont = true;
            this.cboTipoChavePix.Properties.AutoHeight = false;
            this.cboTipoChavePix.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTipoChavePix.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTipoChavePix.ShowTextCombo = Obberel.UI.eShowTextCombo.Sim;
            this.cboTipoChavePix.Size = new System.Drawing.Size(144, 20);
            this.cboTipoChavePix.TabIndex = 125;
            this.cboTipoChavePix.ValueAlign = Obberel.UI.eValueAlign.Esquerda;
            // 
            // gbBeneficiaryBoe
            // 
            this.gbBeneficiaryBoe.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.gbBeneficiaryBoe.Controls.Add(this.chkChangeBoeBeneficiary);
            this.gbBeneficiaryBoe.Controls.Add(this.IdentificationBoeBeneficiaryStatic);
            this.gbBeneficiaryBoe.Controls.Add(this.IdentificationBoeBeneficiaryText);
            this.gbBeneficiaryBoe.Location = new System.Drawing.Point(11, 406);
            this.gbBeneficiaryBoe.Name = "gbBeneficiaryBoe";
            this.gbBeneficiaryBoe.Size = new System.Drawing.Size(951, 75);
            this.gbBeneficiaryBoe.TabIndex = 124;
            this.gbBeneficiaryBoe.TabStop = false;
            // 
            // chkChangeBoeBeneficiary
            // 
            this.chkChangeBoeBeneficiary.AutoSize = true;
            this.chkChangeBoeBeneficiary.DataSourceInformation = null;
            this.chkChangeBoeBeneficiary.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chkChangeBoeBeneficiary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkChangeBoeBeneficiary.Location = new System.Drawing.Point(6, 13);
            this.chkChangeBoeBeneficiary.Name = "chkChangeBoeBeneficiary";
            this.chkChangeBoeBeneficiary.Size = new System.Drawing.Size(245, 17);
            this.chkChangeBoeBeneficiary.TabIndex = 81;
            this.chkChangeBoeBeneficiary.Text = "Alterar Identificação do Beneficiário do Boleto";
            this.chkChangeBoeBeneficiary.UseVisualStyleBackColor = true;
            this.chkChangeBoeBeneficiary.CheckedChanged += new System.EventHandler(this.chkChangeBoeBeneficiary_CheckedChanged);
            // 
            // IdentificationBoeBeneficiaryStatic
            // 
            this.IdentificationBoeBeneficiaryStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.IdentificationBoeBeneficiaryStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.IdentificationBoeBeneficiaryStatic.LinkedTo = this.IdentificationBoeBeneficiaryText;
            this.IdentificationBoeBeneficiaryStatic.Location = new System.Drawing.Point(3, 36);
            this.IdentificationBoeBeneficiaryStatic.Name = "IdentificationBoeBeneficiaryStatic";
            this.IdentificationBoeBeneficiaryStatic.Size = new System.Drawing.Size(218, 17);
            this.IdentificationBoeBeneficiaryStatic.TabIndex = 83;
            this.IdentificationBoeBeneficiaryStatic.Text = "Identificação do Beneficiário do Boleto";
            // 
            // IdentificationBoeBeneficiaryText
            // 
            this.IdentificationBoeBeneficiaryText.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.IdentificationBoeBeneficiaryText.DataSourceInformation = null;
            this.IdentificationBoeBeneficiaryText.Location = new System.Drawing.Point(221, 36);
            this.IdentificationBoeBeneficiaryText.Name = "IdentificationBoeBeneficiaryText";
            this.IdentificationBoeBeneficiaryText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.IdentificationBoeBeneficiaryText.Properties.Appearance.Options.UseFont = true;
            this.IdentificationBoeBeneficiaryText.Properties.Appearance.Options.UseTextOptions = true;
            this.IdentificationBoeBeneficiaryText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.IdentificationBoeBeneficiaryText.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.IdentificationBoeBeneficiaryText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.IdentificationBoeBeneficiaryText.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.IdentificationBoeBeneficiaryText.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.IdentificationBoeBeneficiaryText.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.IdentificationBoeBeneficiaryText.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.IdentificationBoeBeneficiaryText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.IdentificationBoeBeneficiaryText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.IdentificationBoeBeneficiaryText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.IdentificationBoeBeneficiaryText.Properties.AutoHeight = false;
            this.IdentificationBoeBeneficiaryText.Properties.DisplayFormat.FormatString = "n2";
            this.IdentificationBoeBeneficiaryText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IdentificationBoeBeneficiaryText.Properties.EditFormat.FormatString = "n2";
            this.IdentificationBoeBeneficiaryText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IdentificationBoeBeneficiaryText.Size = new System.Drawing.Size(724, 17);
            this.IdentificationBoeBeneficiaryText.TabIndex = 1;
            //
            // cboCorrespondingBank
            // 
            this.cboCorrespondingBank.DataSourceInformation = null;
            this.cboCorrespondingBank.Location = new System.Drawing.Point(178, 383);
            this.cboCorrespondingBank.Name = "cboCorrespondingBank";
            this.cboCorrespondingBank.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboCorrespondingBank.Properties.Appearance.Options.UseFont = true;
            this.cboCorrespondingBank.Properties.AutoHeight = false;
            this.cboCorrespondingBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCorrespondingBank.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboCorrespondingBank.ShowTextCombo = Obberel.UI.eShowTextCombo.Nao;
            this.cboCorrespondingBank.Size = new System.Drawing.Size(559, 20);
            this.cboCorrespondingBank.TabIndex = 123;
            this.cboCorrespondingBank.ValueAlign = Obberel.UI.eValueAlign.Esquerda;
            this.cboCorrespondingBank.Visible = false;
            this.cboCorrespondingBank.Properties.EditValueChanged += new System.EventHandler(this.cboCorrespondingBank_Properties_EditValueChanged);
            //
            // rdbdrawerGuarantorCpf
            // 
            this.rdbdrawerGuarantorCpf.AutoSize = true;
            this.rdbdrawerGuarantorCpf.Location = new System.Drawing.Point(368, 228);
            this.rdbdrawerGuarantorCpf.Name = "rdbdrawerGuarantorCpf";
            this.rdbdrawerGuarantorCpf.Size = new System.Drawing.Size(44, 17);
            this.rdbdrawerGuarantorCpf.TabIndex = 92;
            this.rdbdrawerGuarantorCpf.TabStop = true;
            this.rdbdrawerGuarantorCpf.Text = "CPF";
            this.rdbdrawerGuarantorCpf.UseVisualStyleBackColor = true;
            // 
            // rdbdrawerGuarantorCnpj
            // 
            this.rdbdrawerGuarantorCnpj.AutoSize = true;
            this.rdbdrawerGuarantorCnpj.Location = new System.Drawing.Point(318, 228);
            this.rdbdrawerGuarantorCnpj.Name = "rdbdrawerGuarantorCnpj";
            this.rdbdrawerGuarantorCnpj.Size = new System.Drawing.Size(50, 17);
            this.rdbdrawerGuarantorCnpj.TabIndex = 91;
            this.rdbdrawerGuarantorCnpj.TabStop = true;
            this.rdbdrawerGuarantorCnpj.Text = "CNPJ";
            this.rdbdrawerGuarantorCnpj.UseVisualStyleBackColor = true;
            // 
            // drawerGuarantorCnpjCpfEdit
            // 
            this.drawerGuarantorCnpjCpfEdit.DataSourceInformation = null;
            this.drawerGuarantorCnpjCpfEdit.Location = new System.Drawing.Point(178, 228);
            this.drawerGuarantorCnpjCpfEdit.Name = "drawerGuarantorCnpjCpfEdit";
            this.drawerGuarantorCnpjCpfEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.drawerGuarantorCnpjCpfEdit.Properties.Appearance.Options.UseFont = true;
            this.drawerGuarantorCnpjCpfEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.drawerGuarantorCnpjCpfEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.drawerGuarantorCnpjCpfEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.drawerGuarantorCnpjCpfEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.drawerGuarantorCnpjCpfEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.drawerGuarantorCnpjCpfEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.drawerGuarantorCnpjCpfEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.drawerGuarantorCnpjCpfEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.drawerGuarantorCnpjCpfEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.drawerGuarantorCnpjCpfEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.drawerGuarantorCnpjCpfEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.drawerGuarantorCnpjCpfEdit.Properties.AutoHeight = false;
            this.drawerGuarantorCnpjCpfEdit.Properties.DisplayFormat.FormatString = "n2";
            this.drawerGuarantorCnpjCpfEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.drawerGuarantorCnpjCpfEdit.Properties.EditFormat.FormatString = "n2";
            this.drawerGuarantorCnpjCpfEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.drawerGuarantorCnpjCpfEdit.Size = new System.Drawing.Size(132, 17);
            this.drawerGuarantorCnpjCpfEdit.TabIndex = 89;
            // 
            // drawerGuarantorCnpjCpfStatic
            // 
            this.drawerGuarantorCnpjCpfStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.drawerGuarantorCnpjCpfStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.drawerGuarantorCnpjCpfStatic.LinkedTo = this.drawerGuarantorCnpjCpfEdit;
            this.drawerGuarantorCnpjCpfStatic.Location = new System.Drawing.Point(10, 228);
            this.drawerGuarantorCnpjCpfStatic.Name = "drawerGuarantorCnpjCpfStatic";
            this.drawerGuarantorCnpjCpfStatic.Size = new System.Drawing.Size(168, 17);
            this.drawerGuarantorCnpjCpfStatic.TabIndex = 90;
            this.drawerGuarantorCnpjCpfStatic.Text = "CNPJ/CPF Sacadora Avalista";
            //
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText2.LinkedTo = null;
            this.staticText2.Location = new System.Drawing.Point(178, 344);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(414, 13);
            this.staticText2.TabIndex = 88;
            this.staticText2.Text = "Para que seja gerado o padrão entregue pelo banco deixe em branco.";
            // 
            // placePaymentEdit
            // 
            this.placePaymentEdit.DataSourceInformation = null;
            this.placePaymentEdit.Location = new System.Drawing.Point(178, 360);
            this.placePaymentEdit.Name = "placePaymentEdit";
            this.placePaymentEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.placePaymentEdit.Properties.Appearance.Options.UseFont = true;
            this.placePaymentEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.placePaymentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.placePaymentEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.placePaymentEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.placePaymentEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.placePaymentEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.placePaymentEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.placePaymentEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.placePaymentEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.placePaymentEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.placePaymentEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.placePaymentEdit.Properties.AutoHeight = false;
            this.placePaymentEdit.Properties.DisplayFormat.FormatString = "n2";
            this.placePaymentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.placePaymentEdit.Properties.EditFormat.FormatString = "n2";
            this.placePaymentEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.placePaymentEdit.Size = new System.Drawing.Size(559, 17);
            this.placePaymentEdit.TabIndex = 86;
            // 
            // CorrespondingBankStatic
            // 
            this.CorrespondingBankStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.CorrespondingBankStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.CorrespondingBankStatic.LinkedTo = this.cboCorrespondingBank;
            this.CorrespondingBankStatic.Location = new System.Drawing.Point(11, 383);
            this.CorrespondingBankStatic.Name = "CorrespondingBankStatic";
            this.CorrespondingBankStatic.Size = new System.Drawing.Size(167, 20);
            this.CorrespondingBankStatic.TabIndex = 87;
            this.CorrespondingBankStatic.Text = "Correspondente bancário";
            this.CorrespondingBankStatic.Visible = false;
            // 
            // placePaymentStatic
            // 
            this.placePaymentStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.placePaymentStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.placePaymentStatic.LinkedTo = this.placePaymentEdit;
            this.placePaymentStatic.Location = new System.Drawing.Point(10, 360);
            this.placePaymentStatic.Name = "placePaymentStatic";
            this.placePaymentStatic.Size = new System.Drawing.Size(168, 17);
            this.placePaymentStatic.TabIndex = 87;
            this.placePaymentStatic.Text = "Local do Pagamento";
            //
            // cboMode
            // 
            this.cboMode.DataSourceInformation = null;
            this.cboMode.Location = new System.Drawing.Point(179, 7);
            this.cboMode.Name = "cboMode";
            this.cboMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboMode.Properties.Appearance.Options.UseFont = true;
            this.cboMode.Properties.AutoHeight = false;
            this.cboMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboMode.ShowTextCombo = Obberel.UI.eShowTextCombo.Sim;
            this.cboMode.Size = new System.Drawing.Size(558, 20);
            this.cboMode.TabIndex = 0;
            this.cboMode.ValueAlign = Obberel.UI.eValueAlign.Esquerda;
            // 
            // lblMode
            // 
            this.lblMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblMode.LinkedTo = this.cboMode;
            this.lblMode.Location = new System.Drawing.Point(8, 7);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(171, 20);
            this.lblMode.TabIndex = 85;
            this.lblMode.Text = "Modalidade Padrão";
            //
            // txtChavePix
            // 
            this.txtChavePix.DataSourceInformation = null;
            this.txtChavePix.DataType = Obberel.UI.BoDataType.dt_SHORT_TEXT;
            this.txtChavePix.DecimalPlaces = 0;
            this.txtChavePix.Location = new System.Drawing.Point(178, 208);
            this.txtChavePix.Name = "txtChavePix";
            this.txtChavePix.Properties.AllowMouseWheel = false;
            this.txtChavePix.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtChavePix.Properties.Appearance.Options.UseFont = true;
            this.txtChavePix.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChavePix.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtChavePix.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtChavePix.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtChavePix.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtChavePix.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtChavePix.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtChavePix.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtChavePix.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtChavePix.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtChavePix.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtChavePix.Properties.AutoHeight = false;
            this.txtChavePix.Properties.MaxLength = 77;
            this.txtChavePix.Size = new System.Drawing.Size(293, 17);
            this.txtChavePix.TabIndex = 1;
            // 
            // lbChavePix
            // 
            this.lbChavePix.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbChavePix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbChavePix.LinkedTo = this.txtChavePix;
            this.lbChavePix.Location = new System.Drawing.Point(9, 208);
            this.lbChavePix.Name = "lbChavePix";
            this.lbChavePix.Size = new System.Drawing.Size(169, 17);
            this.lbChavePix.TabIndex = 83;
            this.lbChavePix.Text = "Chave PIX";
            // 
            // drawerGuarantorEdit
            // 
            this.drawerGuarantorEdit.DataSourceInformation = null;
            this.drawerGuarantorEdit.Location = new System.Drawing.Point(178, 248);
            this.drawerGuarantorEdit.Name = "drawerGuarantorEdit";
            this.drawerGuarantorEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.drawerGuarantorEdit.Properties.Appearance.Options.UseFont = true;
            this.drawerGuarantorEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.drawerGuarantorEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.drawerGuarantorEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.drawerGuarantorEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.drawerGuarantorEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.drawerGuarantorEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.drawerGuarantorEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.drawerGuarantorEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.drawerGuarantorEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.drawerGuarantorEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.drawerGuarantorEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.drawerGuarantorEdit.Properties.AutoHeight = false;
            this.drawerGuarantorEdit.Properties.DisplayFormat.FormatString = "n2";
            this.drawerGuarantorEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.drawerGuarantorEdit.Properties.EditFormat.FormatString = "n2";
            this.drawerGuarantorEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.drawerGuarantorEdit.Size = new System.Drawing.Size(559, 17);
            this.drawerGuarantorEdit.TabIndex = 1;
            // 
            // drawerGuarantorStatic
            // 
            this.drawerGuarantorStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.drawerGuarantorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.drawerGuarantorStatic.LinkedTo = this.drawerGuarantorEdit;
            this.drawerGuarantorStatic.Location = new System.Drawing.Point(10, 248);
            this.drawerGuarantorStatic.Name = "drawerGuarantorStatic";
            this.drawerGuarantorStatic.Size = new System.Drawing.Size(168, 17);
            this.drawerGuarantorStatic.TabIndex = 83;
            this.drawerGuarantorStatic.Text = "Sacadora Avalista";
            // 
            // txtAssignor
            // 
            this.txtAssignor.DataSourceInformation = null;
            this.txtAssignor.Enabled = false;
            this.txtAssignor.Location = new System.Drawing.Point(179, 33);
            this.txtAssignor.Name = "txtAssignor";
            this.txtAssignor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtAssignor.Properties.Appearance.Options.UseFont = true;
            this.txtAssignor.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAssignor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAssignor.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtAssignor.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAssignor.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAssignor.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtAssignor.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtAssignor.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtAssignor.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtAssignor.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAssignor.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtAssignor.Properties.AutoHeight = false;
            this.txtAssignor.Properties.DisplayFormat.FormatString = "n2";
            this.txtAssignor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAssignor.Properties.EditFormat.FormatString = "n2";
            this.txtAssignor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAssignor.Size = new System.Drawing.Size(558, 17);
            this.txtAssignor.TabIndex = 1;
            // 
            // staticText10
            // 
            this.staticText10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText10.LinkedTo = this.txtAssignor;
            this.staticText10.Location = new System.Drawing.Point(8, 33);
            this.staticText10.Name = "staticText10";
            this.staticText10.Size = new System.Drawing.Size(171, 17);
            this.staticText10.TabIndex = 83;
            this.staticText10.Text = "Cedente";
            // 
            // chkBankGenerateOurNumber
            // 
            this.chkBankGenerateOurNumber.AutoSize = true;
            this.chkBankGenerateOurNumber.DataSourceInformation = null;
            this.chkBankGenerateOurNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chkBankGenerateOurNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkBankGenerateOurNumber.Location = new System.Drawing.Point(10, 273);
            this.chkBankGenerateOurNumber.Name = "chkBankGenerateOurNumber";
            this.chkBankGenerateOurNumber.Size = new System.Drawing.Size(188, 17);
            this.chkBankGenerateOurNumber.TabIndex = 81;
            this.chkBankGenerateOurNumber.Text = "Nosso Número Gerado Pelo Banco";
            this.chkBankGenerateOurNumber.UseVisualStyleBackColor = true;
            // 
            // txtNextOurNumber
            // 
            this.txtNextOurNumber.DataSourceInformation = null;
            this.txtNextOurNumber.Location = new System.Drawing.Point(441, 296);
            this.txtNextOurNumber.Name = "txtNextOurNumber";
            this.txtNextOurNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtNextOurNumber.Properties.Appearance.Options.UseFont = true;
            this.txtNextOurNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNextOurNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtNextOurNumber.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtNextOurNumber.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtNextOurNumber.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtNextOurNumber.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
        }

        #endregion
    }
}
