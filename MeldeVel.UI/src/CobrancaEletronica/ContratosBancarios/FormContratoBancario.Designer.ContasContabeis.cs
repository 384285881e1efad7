using System.Windows.Forms;
using Obberel.UI;
using Obberel.Framework;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Repository;
using System.Drawing;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancario : global::Obberel.UI.Form
    {
        private void InitializeComponentPart13()
        {
            lbValidadeToken.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbValidadeToken.LinkedTo = null;
            lbValidadeToken.Location = new System.Drawing.Point(720, 177);
            lbValidadeToken.Name = "lbValidadeToken";
            lbValidadeToken.Size = new System.Drawing.Size(155, 17);
            lbValidadeToken.TabIndex = 16;
            lbValidadeToken.Text = "Validade do Token";
            lbValidadeToken.Visible = false;
            // 
            // lbChaveAutenticacao2Api
            // 
            lbChaveAutenticacao2Api.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbChaveAutenticacao2Api.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbChaveAutenticacao2Api.LinkedTo = edChaveAutenticacao2Api;
            lbChaveAutenticacao2Api.Location = new System.Drawing.Point(6, 97);
            lbChaveAutenticacao2Api.Name = "lbChaveAutenticacao2Api";
            lbChaveAutenticacao2Api.Size = new System.Drawing.Size(202, 17);
            lbChaveAutenticacao2Api.TabIndex = 6;
            lbChaveAutenticacao2Api.Text = "Chave de Autencicação 2";
            lbChaveAutenticacao2Api.Visible = false;
            // 
            // lbChaveAutenticacao1Api
            // 
            lbChaveAutenticacao1Api.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbChaveAutenticacao1Api.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbChaveAutenticacao1Api.LinkedTo = edChaveAutenticacao1Api;
            lbChaveAutenticacao1Api.Location = new System.Drawing.Point(6, 77);
            lbChaveAutenticacao1Api.Name = "lbChaveAutenticacao1Api";
            lbChaveAutenticacao1Api.Size = new System.Drawing.Size(202, 17);
            lbChaveAutenticacao1Api.TabIndex = 4;
            lbChaveAutenticacao1Api.Text = "Chave de Autencicação 1";
            lbChaveAutenticacao1Api.Visible = false;
            // 
            // chkRegistrarCyroNorApi
            // 
            chkRegistrarCyroNorApi.AutoSize = true;
            chkRegistrarCyroNorApi.DataSourceInformation = null;
            chkRegistrarCyroNorApi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkRegistrarCyroNorApi.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkRegistrarCyroNorApi.Location = new System.Drawing.Point(11, 13);
            chkRegistrarCyroNorApi.Name = "chkRegistrarCyroNorApi";
            chkRegistrarCyroNorApi.Size = new System.Drawing.Size(196, 17);
            chkRegistrarCyroNorApi.TabIndex = 0;
            chkRegistrarCyroNorApi.Text = "Registro de cobrança online via API";
            chkRegistrarCyroNorApi.UseVisualStyleBackColor = true;
            chkRegistrarCyroNorApi.CheckStateChanged += new System.EventHandler(chkRegistrarCyroNorApi_CheckStateChanged);
            // 
            // tblJournalEntry
            // 
            tblJournalEntry.AccessibleDescription = "";
            tblJournalEntry.Controls.Add(accountDeterminationTabControl);
            tblJournalEntry.Controls.Add(txtPrjName);
            tblJournalEntry.Controls.Add(txtPrjCode);
            tblJournalEntry.Controls.Add(lblProject);
            tblJournalEntry.Controls.Add(txtPayMethodName);
            tblJournalEntry.Controls.Add(txtCompanyName);
            tblJournalEntry.Controls.Add(txtCompany);
            tblJournalEntry.Controls.Add(lblCompany);
            tblJournalEntry.Controls.Add(txtPaymentMethod);
            tblJournalEntry.Controls.Add(lblPaymentMethod);
            tblJournalEntry.Name = "tblJournalEntry";
            tblJournalEntry.Padding = new Padding(3);
            tblJournalEntry.Size = new System.Drawing.Size(1005, 518);
            tblJournalEntry.TabPageWidth = 70;
            tblJournalEntry.Text = "Contabilização";
            // 
            // accountDeterminationTabControl
            // 
            accountDeterminationTabControl.AppearancePage.Header.Options.UseTextOptions = true;
            accountDeterminationTabControl.AppearancePage.Header.TextOptions.HAlignment = HorzAlignment.Center;
            accountDeterminationTabControl.Location = new System.Drawing.Point(12, 72);
            accountDeterminationTabControl.Name = "accountDeterminationTabControl";
            accountDeterminationTabControl.SelectedTabPage = accountGeneralPage;
            accountDeterminationTabControl.Size = new System.Drawing.Size(783, 411);
            accountDeterminationTabControl.TabIndex = 113;
            accountDeterminationTabControl.TabPages.AddRange(new XtraTabPage[] {
            accountGeneralPage,
            parametersPage,
            companiesPage,
            xtraTabPage1,
            xtraTabPage2});
            accountDeterminationTabControl.TabPageWidth = 100;
            // 
            // accountGeneralPage
            // 
            accountGeneralPage.Controls.Add(txtAccountStandardDiscountName);
            accountGeneralPage.Controls.Add(txtAccountStandardDiscount);
            accountGeneralPage.Controls.Add(lblAccountStandardDiscount);
            accountGeneralPage.Controls.Add(txtAccountFineInterestName);
            accountGeneralPage.Controls.Add(txtAccountFineInterest);
            accountGeneralPage.Controls.Add(lblAccountFineInterest);
            accountGeneralPage.Controls.Add(staticText6);
            accountGeneralPage.Controls.Add(txtLowOnRegistryAccount);
            accountGeneralPage.Controls.Add(cbTipoDataDaBaixaRetorno);
            accountGeneralPage.Controls.Add(txtLowOnRegistryAccountName);
            accountGeneralPage.Controls.Add(chkCreditarCustaComCartorio);
            accountGeneralPage.Controls.Add(lblAcctCodeBank);
            accountGeneralPage.Controls.Add(txtAccountingAccount);
            accountGeneralPage.Controls.Add(staticText28);
            accountGeneralPage.Controls.Add(txtAccountIOFName);
            accountGeneralPage.Controls.Add(txtAccountExpenses);
            accountGeneralPage.Controls.Add(txtAccountIOF);
            accountGeneralPage.Controls.Add(staticText29);
            accountGeneralPage.Controls.Add(staticText30);
            accountGeneralPage.Controls.Add(lblAccountIOF);
            accountGeneralPage.Controls.Add(txtAccountDown);
            accountGeneralPage.Controls.Add(txtAccountTaxName);
            accountGeneralPage.Controls.Add(txtAccountingAccountName);
            accountGeneralPage.Controls.Add(txtAccountTax);
            accountGeneralPage.Controls.Add(txtAccountExpensesName);
            accountGeneralPage.Controls.Add(lblAccountTax);
            accountGeneralPage.Controls.Add(txtAccountDownName);
            accountGeneralPage.Controls.Add(txtAccountDiscountName);
            accountGeneralPage.Controls.Add(lblAccountDiscount);
            accountGeneralPage.Controls.Add(txtAccountDiscount);
            accountGeneralPage.Name = "accountGeneralPage";
            accountGeneralPage.Size = new System.Drawing.Size(776, 384);
            accountGeneralPage.TabPageWidth = 110;
            accountGeneralPage.Text = "Contas";
            // 
            // txtAccountStandardDiscountName
            // 
            txtAccountStandardDiscountName.DataSourceInformation = null;
            txtAccountStandardDiscountName.Location = new System.Drawing.Point(328, 208);
            txtAccountStandardDiscountName.Name = "txtAccountStandardDiscountName";
            txtAccountStandardDiscountName.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            txtAccountStandardDiscountName.Properties.Appearance.Options.UseFont = true;
            txtAccountStandardDiscountName.Properties.Appearance.Options.UseTextOptions = true;
            txtAccountStandardDiscountName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountStandardDiscountName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountStandardDiscountName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtAccountStandardDiscountName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtAccountStandardDiscountName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtAccountStandardDiscountName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountStandardDiscountName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtAccountStandardDiscountName.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtAccountStandardDiscountName.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtAccountStandardDiscountName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtAccountStandardDiscountName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountStandardDiscountName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountStandardDiscountName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtAccountStandardDiscountName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtAccountStandardDiscountName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtAccountStandardDiscountName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountStandardDiscountName.Properties.AutoHeight = false;
            txtAccountStandardDiscountName.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            txtAccountStandardDiscountName.Properties.DisplayFormat.FormatString = "f0";
            txtAccountStandardDiscountName.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtAccountStandardDiscountName.Properties.EditFormat.FormatString = "f0";
            txtAccountStandardDiscountName.Properties.EditFormat.FormatType = FormatType.Numeric;
            txtAccountStandardDiscountName.Size = new System.Drawing.Size(363, 17);
            txtAccountStandardDiscountName.TabIndex = 125;
            // 
            // txtAccountStandardDiscount
            // 
            txtAccountStandardDiscount.DataSourceInformation = null;
            txtAccountStandardDiscount.Location = new System.Drawing.Point(190, 208);
            txtAccountStandardDiscount.Name = "txtAccountStandardDiscount";
            txtAccountStandardDiscount.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtAccountStandardDiscount.Properties.Appearance.Options.UseFont = true;
            txtAccountStandardDiscount.Properties.Appearance.Options.UseTextOptions = true;
            txtAccountStandardDiscount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountStandardDiscount.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountStandardDiscount.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtAccountStandardDiscount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtAccountStandardDiscount.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtAccountStandardDiscount.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtAccountStandardDiscount.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtAccountStandardDiscount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountStandardDiscount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtAccountStandardDiscount.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtAccountStandardDiscount.Properties.AutoHeight = false;
            txtAccountStandardDiscount.Properties.DisplayFormat.FormatString = "n0";
            txtAccountStandardDiscount.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtAccountStandardDiscount.Properties.EditFormat.FormatString = "n0";
            txtAccountStandardDiscount.Properties.EditFormat.FormatType = FormatType.Numeric;
            txtAccountStandardDiscount.Size = new System.Drawing.Size(132, 17);
            txtAccountStandardDiscount.TabIndex = 124;
            // 
            // lblAccountStandardDiscount
            // 
            lblAccountStandardDiscount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAccountStandardDiscount.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblAccountStandardDiscount.LinkedTo = txtAccountStandardDiscount;
            lblAccountStandardDiscount.Location = new System.Drawing.Point(11, 208);
            lblAccountStandardDiscount.Name = "lblAccountStandardDiscount";
            lblAccountStandardDiscount.Size = new System.Drawing.Size(179, 17);
            lblAccountStandardDiscount.TabIndex = 123;
            lblAccountStandardDiscount.Text = "Conta Contábil de Desconto";
            // 
            // txtAccountFineInterestName
            // 
            txtAccountFineInterestName.DataSourceInformation = null;
            txtAccountFineInterestName.Location = new System.Drawing.Point(328, 185);
            txtAccountFineInterestName.Name = "txtAccountFineInterestName";
            txtAccountFineInterestName.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            txtAccountFineInterestName.Properties.Appearance.Options.UseFont = true;
            txtAccountFineInterestName.Properties.Appearance.Options.UseTextOptions = true;
            txtAccountFineInterestName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountFineInterestName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountFineInterestName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtAccountFineInterestName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtAccountFineInterestName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtAccountFineInterestName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountFineInterestName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtAccountFineInterestName.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtAccountFineInterestName.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtAccountFineInterestName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtAccountFineInterestName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountFineInterestName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountFineInterestName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtAccountFineInterestName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtAccountFineInterestName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtAccountFineInterestName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountFineInterestName.Properties.AutoHeight = false;
            txtAccountFineInterestName.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            txtAccountFineInterestName.Properties.DisplayFormat.FormatString = "f0";
            txtAccountFineInterestName.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtAccountFineInterestName.Properties.EditFormat.FormatString = "f0";
            txtAccountFineInterestName.Properties.EditFormat.FormatType = FormatType.Numeric;
            txtAccountFineInterestName.Size = new System.Drawing.Size(363, 17);
            txtAccountFineInterestName.TabIndex = 122;
            // 
            // txtAccountFineInterest
            // 
            txtAccountFineInterest.DataSourceInformation = null;
            txtAccountFineInterest.Location = new System.Drawing.Point(190, 185);
            txtAccountFineInterest.Name = "txtAccountFineInterest";
            txtAccountFineInterest.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtAccountFineInterest.Properties.Appearance.Options.UseFont = true;
            txtAccountFineInterest.Properties.Appearance.Options.UseTextOptions = true;
            txtAccountFineInterest.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountFineInterest.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountFineInterest.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtAccountFineInterest.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtAccountFineInterest.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtAccountFineInterest.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtAccountFineInterest.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtAccountFineInterest.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountFineInterest.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtAccountFineInterest.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtAccountFineInterest.Properties.AutoHeight = false;
            txtAccountFineInterest.Properties.DisplayFormat.FormatString = "n0";
            txtAccountFineInterest.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtAccountFineInterest.Properties.EditFormat.FormatString = "n0";
            txtAccountFineInterest.Properties.EditFormat.FormatType = FormatType.Numeric;
            txtAccountFineInterest.Size = new System.Drawing.Size(132, 17);
            txtAccountFineInterest.TabIndex = 121;
            // 
            // lblAccountFineInterest
            // 
            lblAccountFineInterest.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAccountFineInterest.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblAccountFineInterest.LinkedTo = txtAccountFineInterest;
            lblAccountFineInterest.Location = new System.Drawing.Point(11, 185);
            lblAccountFineInterest.Name = "lblAccountFineInterest";
            lblAccountFineInterest.Size = new System.Drawing.Size(179, 17);
            lblAccountFineInterest.TabIndex = 120;
            lblAccountFineInterest.Text = "Conta Contábil de Multa e Juros";
            // 
            // staticText6
            // 
            staticText6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            staticText6.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText6.LinkedTo = txtLowOnRegistryAccount;
            staticText6.Location = new System.Drawing.Point(10, 71);
            staticText6.Name = "staticText6";
            staticText6.Size = new System.Drawing.Size(180, 17);
            staticText6.TabIndex = 117;
            staticText6.Text = "Conta de Baixa em Cartório";
            // 
            // txtLowOnRegistryAccount
            // 
            txtLowOnRegistryAccount.DataSourceInformation = null;
            txtLowOnRegistryAccount.Location = new System.Drawing.Point(190, 71);
            txtLowOnRegistryAccount.Name = "txtLowOnRegistryAccount";
            this.txtLowOnRegistryAccount.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLowOnRegistryAccount.Properties.Appearance.Options.UseFont = true;
            this.txtLowOnRegistryAccount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLowOnRegistryAccount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtLowOnRegistryAccount.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtLowOnRegistryAccount.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtLowOnRegistryAccount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtLowOnRegistryAccount.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtLowOnRegistryAccount.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtLowOnRegistryAccount.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtLowOnRegistryAccount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtLowOnRegistryAccount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtLowOnRegistryAccount.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtLowOnRegistryAccount.Properties.AutoHeight = false;
            this.txtLowOnRegistryAccount.Properties.DisplayFormat.FormatString = "n0";
            this.txtLowOnRegistryAccount.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.txtLowOnRegistryAccount.Properties.EditFormat.FormatString = "n0";
            this.txtLowOnRegistryAccount.Properties.EditFormat.FormatType = FormatType.Numeric;
            txtLowOnRegistryAccount.Size = new System.Drawing.Size(132, 17);
            txtLowOnRegistryAccount.TabIndex = 118;
            // 
            // cbTipoDataDaBaixaRetorno
            // 
            cbTipoDataDaBaixaRetorno.DataSourceInformation = null;
            cbTipoDataDaBaixaRetorno.Location = new System.Drawing.Point(190, 231);
            cbTipoDataDaBaixaRetorno.Name = "cbTipoDataDaBaixaRetorno";
            cbTipoDataDaBaixaRetorno.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            cbTipoDataDaBaixaRetorno.Properties.Appearance.Options.UseFont = true;
            cbTipoDataDaBaixaRetorno.Properties.AutoHeight = false;
            cbTipoDataDaBaixaRetorno.Properties.Buttons.AddRange(new EditorButton[]{
                    new EditorButton(ButtonPredefines.Combo)});
            cbTipoDataDaBaixaRetorno.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            cbTipoDataDaBaixaRetorno.ShowTextCombo = eShowTextCombo.Text;
            cbTipoDataDaBaixaRetorno.Size = new System.Drawing.Size(501, 20);
            cbTipoDataDaBaixaRetorno.TabIndex = 9;
            cbTipoDataDaBaixaRetorno.ValueAlign = eValueAlign.Left;
            // 
            // txtLowOnRegistryAccountName
            // 
            txtLowOnRegistryAccountName.DataSourceInformation = null;
            txtLowOnRegistryAccountName.Location = new System.Drawing.Point(328, 71);
            txtLowOnRegistryAccountName.Name = "txtLowOnRegistryAccountName";
            this.txtLowOnRegistryAccountName.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            this.txtLowOnRegistryAccountName.Properties.Appearance.Options.UseFont = true;
            this.txtLowOnRegistryAccountName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLowOnRegistryAccountName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtLowOnRegistryAccountName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtLowOnRegistryAccountName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtLowOnRegistryAccountName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtLowOnRegistryAccountName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtLowOnRegistryAccountName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtLowOnRegistryAccountName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtLowOnRegistryAccountName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtLowOnRegistryAccountName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtLowOnRegistryAccountName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtLowOnRegistryAccountName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtLowOnRegistryAccountName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtLowOnRegistryAccountName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtLowOnRegistryAccountName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtLowOnRegistryAccountName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtLowOnRegistryAccountName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtLowOnRegistryAccountName.Properties.AutoHeight = false;
            this.txtLowOnRegistryAccountName.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.txtLowOnRegistryAccountName.Properties.DisplayFormat.FormatString = "f0";
            this.txtLowOnRegistryAccountName.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.txtLowOnRegistryAccountName.Properties.EditFormat.FormatString = "f0";
            this.txtLowOnRegistryAccountName.Properties.EditFormat.FormatType = FormatType.Numeric;
            txtLowOnRegistryAccountName.Size = new System.Drawing.Size(242, 17);
            txtLowOnRegistryAccountName.TabIndex = 119;
            // 
            // chkCreditarCustaComCartorio
            // 
            chkCreditarCustaComCartorio.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkCreditarCustaComCartorio.AutoSize = true;
            chkCreditarCustaComCartorio.DataSourceInformation = null;
            chkCreditarCustaComCartorio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkCreditarCustaComCartorio.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkCreditarCustaComCartorio.Location = new System.Drawing.Point(589, 71);
            chkCreditarCustaComCartorio.Name = "chkCreditarCustaComCartorio";
            chkCreditarCustaComCartorio.Size = new System.Drawing.Size(150, 17);
            chkCreditarCustaComCartorio.TabIndex = 111;
            chkCreditarCustaComCartorio.Text = "Lançamento como Crédito";
            chkCreditarCustaComCartorio.UseVisualStyleBackColor = true;
            // 
            // lblAcctCodeBank
            // 
            lblAcctCodeBank.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAcctCodeBank.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblAcctCodeBank.LinkedTo = txtAccountingAccount;
            lblAcctCodeBank.Location = new System.Drawing.Point(11, 26);
            lblAcctCodeBank.Name = "lblAcctCodeBank";
            lblAcctCodeBank.Size = new System.Drawing.Size(179, 17);
            lblAcctCodeBank.TabIndex = 43;
            lblAcctCodeBank.Text = "Conta Contábil do Banco";
            // 
            // txtAccountingAccount
            // 
            txtAccountingAccount.DataSourceInformation = null;
            txtAccountingAccount.Location = new System.Drawing.Point(190, 26);
            txtAccountingAccount.Name = "txtAccountingAccount";
            txtAccountingAccount.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtAccountingAccount.Properties.Appearance.Options.UseFont = true;
            txtAccountingAccount.Properties.Appearance.Options.UseTextOptions = true;
            txtAccountingAccount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountingAccount.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountingAccount.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtAccountingAccount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtAccountingAccount.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtAccountingAccount.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtAccountingAccount.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtAccountingAccount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountingAccount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtAccountingAccount.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtAccountingAccount.Properties.AutoHeight = false;
            txtAccountingAccount.Properties.DisplayFormat.FormatString = "n0";
            txtAccountingAccount.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtAccountingAccount.Properties.EditFormat.FormatString = "n0";
            txtAccountingAccount.Properties.EditFormat.FormatType = FormatType.Numeric;
            txtAccountingAccount.Size = new System.Drawing.Size(132, 17);
            txtAccountingAccount.TabIndex = 50;
            // 
            // staticText28
            // 
            staticText28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            staticText28.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText28.LinkedTo = txtAccountExpenses;
            staticText28.Location = new System.Drawing.Point(11, 47);
            staticText28.Name = "staticText28";
            staticText28.Size = new System.Drawing.Size(179, 17);
            staticText28.TabIndex = 59;
            staticText28.Text = "Conta de Despesas Bancárias";
            // 
            // txtAccountExpenses
            // 
            txtAccountExpenses.DataSourceInformation = null;
            txtAccountExpenses.Location = new System.Drawing.Point(190, 47);
            txtAccountExpenses.Name = "txtAccountExpenses";
            txtAccountExpenses.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtAccountExpenses.Properties.Appearance.Options.UseFont = true;
            txtAccountExpenses.Properties.Appearance.Options.UseTextOptions = true;
            txtAccountExpenses.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtAccountExpenses.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountExpenses.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtAccountExpenses.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtAccountExpenses.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtAccountExpenses.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtAccountExpenses.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtAccountExpenses.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtAccountExpenses.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtAccountExpenses.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtAccountExpenses.Properties.AutoHeight = false;
            txtAccountExpenses.Properties.DisplayFormat.FormatString = "n0";
            txtAccountExpenses.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtAccountExpenses.Properties.EditFormat.FormatString = "n0";
            txtAccountExpenses.Properties.EditFormat.FormatType = FormatType.Numeric;
            txtAccountExpenses.Size = new System.Drawing.Size(132, 17);
            txtAccountExpenses.TabIndex = 60;
            // 
            // txtAccountIOFName
            // 
            txtAccountIOFName.DataSourceInformation = null;
            txtAccountIOFName.Location = new System.Drawing.Point(328, 162);
            txtAccountIOFName.Name = "txtAccountIOFName";
            this.txtAccountIOFName.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            this.txtAccountIOFName.Properties.Appearance.Options.UseFont = true;
            this.txtAccountIOFName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAccountIOFName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountIOFName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtAccountIOFName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAccountIOFName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAccountIOFName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtAccountIOFName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountIOFName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtAccountIOFName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtAccountIOFName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtAccountIOFName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtAccountIOFName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountIOFName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtAccountIOFName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAccountIOFName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtAccountIOFName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAccountIOFName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountIOFName.Properties.AutoHeight = false;
            this.txtAccountIOFName.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.txtAccountIOFName.Properties.DisplayFormat.FormatString = "f0";
        }
    }
}
