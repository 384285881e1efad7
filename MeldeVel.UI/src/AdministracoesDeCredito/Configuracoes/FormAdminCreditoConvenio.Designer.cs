namespace MeldeVel.UI.AdministracoesDeCredito.Configuracoes
{
    partial class FormAdminCreditoConvenio
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmdCancelar = new Obberel.UI.Button();
            cmdOK = new Obberel.UI.Button();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            descriptionStatic = new Obberel.UI.StaticText();
            txtDescricao = new Obberel.UI.EditText();
            txtID = new Obberel.UI.EditText();
            staticText2 = new Obberel.UI.StaticText();
            ckbInativo = new Obberel.UI.CheckBox();
            cbEntidade = new Obberel.UI.ComboBox();
            lbEntidade = new Obberel.UI.StaticText();
            txtDataInativacao = new Obberel.UI.EditText();
            staticText32 = new Obberel.UI.StaticText();
            staticText3 = new Obberel.UI.StaticText();
            txtDataConvenio = new Obberel.UI.EditText();
            tblApi = new DevExpress.XtraTab.XtraTabPage();
            gbParamApi = new Obberel.UI.GroupBox();
            btnCriarCamposUsuario = new Obberel.UI.Button();
            cbCertificadoApi = new Obberel.UI.ComboBox();
            lbCertificado = new Obberel.UI.StaticText();
            cmdTesteComunicacaoApi = new Obberel.UI.Button();
            cbTipoAmbienteApi = new Obberel.UI.ComboBox();
            cbVersaoApi = new Obberel.UI.ComboBox();
            edUrlRegistroApi = new Obberel.UI.EditText();
            lbTipoAmbienteApi = new Obberel.UI.StaticText();
            lbVersaoApi = new Obberel.UI.StaticText();
            edUrlTokenApi = new Obberel.UI.EditText();
            edChaveAutenticacao3Api = new Obberel.UI.EditText();
            edValidadeTokenApi = new Obberel.UI.EditText();
            edChaveAutenticacao2Api = new Obberel.UI.EditText();
            edChaveAutenticacao1Api = new Obberel.UI.EditText();
            lbToken = new Obberel.UI.StaticText();
            edTokenApi = new Obberel.UI.EditMemo();
            lbUrlRegistroApi = new Obberel.UI.StaticText();
            lbUrlToken = new Obberel.UI.StaticText();
            lbChaveAutenticacao3Api = new Obberel.UI.StaticText();
            lbValidadeToken = new Obberel.UI.StaticText();
            lbChaveAutenticacao2Api = new Obberel.UI.StaticText();
            lbChaveAutenticacao1Api = new Obberel.UI.StaticText();
            chkHabilitaOnlineApi = new Obberel.UI.CheckBox();
            tblEmpresas = new DevExpress.XtraTab.XtraTabPage();
            btnRemover = new Obberel.UI.Button();
            btnImportFiliais = new Obberel.UI.Button();
            grdEmpresas = new Obberel.UI.DataGrid();
            ViewEmpresas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            tbConvenioLayout = new DevExpress.XtraTab.XtraTabPage();
            grdLayout = new Obberel.UI.DataGrid();
            ViewLayout = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            tblArquivo = new DevExpress.XtraTab.XtraTabPage();
            lbVencimento = new Obberel.UI.StaticText();
            txtDiasVencidos = new Obberel.UI.EditText();
            staticText12 = new Obberel.UI.StaticText();
            lbOutrasInfo3 = new Obberel.UI.StaticText();
            txtOutrasInfo3 = new Obberel.UI.EditText();
            lbOutrasInfo2 = new Obberel.UI.StaticText();
            txtOutrasInfo2 = new Obberel.UI.EditText();
            lbOutrasInfo1 = new Obberel.UI.StaticText();
            txtOutrasInfo1 = new Obberel.UI.EditText();
            lbCodigoConvenio = new Obberel.UI.StaticText();
            txtCodigoConvenio = new Obberel.UI.EditText();
            tblMain = new Obberel.UI.TabControl();
            tblParceiroDeNegocio = new DevExpress.XtraTab.XtraTabPage();
            cbSerieDoCliente = new Obberel.UI.ComboBox();
            staticText5 = new Obberel.UI.StaticText();
            txtEnderecoCobranca = new Obberel.UI.EditText();
            staticText4 = new Obberel.UI.StaticText();
            txtEnderecoEntrega = new Obberel.UI.EditText();
            staticText1 = new Obberel.UI.StaticText();
            cb = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDescricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbEntidade.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataInativacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataConvenio.Properties).BeginInit();
            tblApi.SuspendLayout();
            gbParamApi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbCertificadoApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbTipoAmbienteApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbVersaoApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edUrlRegistroApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edUrlTokenApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edChaveAutenticacao3Api.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edValidadeTokenApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edChaveAutenticacao2Api.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edChaveAutenticacao1Api.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edTokenApi.Properties).BeginInit();
            tblEmpresas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdEmpresas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ViewEmpresas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView7).BeginInit();
            tbConvenioLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdLayout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ViewLayout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView8).BeginInit();
            tblArquivo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtDiasVencidos.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOutrasInfo3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOutrasInfo2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtOutrasInfo1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigoConvenio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tblMain).BeginInit();
            tblMain.SuspendLayout();
            tblParceiroDeNegocio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbSerieDoCliente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEnderecoCobranca.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEnderecoEntrega.Properties).BeginInit();
            SuspendLayout();
            // 
            // cmdCancelar
            // 
            cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdCancelar.Location = new System.Drawing.Point(92, 469);
            cmdCancelar.Name = "cmdCancelar";
            cmdCancelar.Size = new System.Drawing.Size(75, 23);
            cmdCancelar.TabIndex = 4;
            cmdCancelar.Text = "Cancelar";
            cmdCancelar.Click += cmdCancelar_Click;
            // 
            // cmdOK
            // 
            cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOK.Location = new System.Drawing.Point(12, 469);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(75, 23);
            cmdOK.TabIndex = 3;
            cmdOK.Text = "OK";
            cmdOK.Click += cmdOK_Click;
            // 
            // gridView1
            // 
            gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            gridView2.Name = "gridView2";
            // 
            // gridView3
            // 
            gridView3.Name = "gridView3";
            // 
            // gridView4
            // 
            gridView4.Name = "gridView4";
            // 
            // gridView5
            // 
            gridView5.Name = "gridView5";
            // 
            // gridView6
            // 
            gridView6.Name = "gridView6";
            // 
            // descriptionStatic
            // 
            descriptionStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            descriptionStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            descriptionStatic.LinkedTo = txtDescricao;
            descriptionStatic.Location = new System.Drawing.Point(16, 29);
            descriptionStatic.Name = "descriptionStatic";
            descriptionStatic.Size = new System.Drawing.Size(100, 17);
            descriptionStatic.TabIndex = 223;
            descriptionStatic.Text = "Descrição";
            // 
            // txtDescricao
            // 
            txtDescricao.DataSourceInformation = null;
            txtDescricao.Location = new System.Drawing.Point(116, 29);
            txtDescricao.Name = "txtDescricao";
            txtDescricao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtDescricao.Properties.Appearance.Options.UseFont = true;
            txtDescricao.Properties.Appearance.Options.UseTextOptions = true;
            txtDescricao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDescricao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDescricao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtDescricao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtDescricao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtDescricao.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtDescricao.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtDescricao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDescricao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtDescricao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtDescricao.Properties.AutoHeight = false;
            txtDescricao.Properties.DisplayFormat.FormatString = "n0";
            txtDescricao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDescricao.Properties.EditFormat.FormatString = "n0";
            txtDescricao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDescricao.Size = new System.Drawing.Size(441, 17);
            txtDescricao.TabIndex = 220;
            // 
            // txtID
            // 
            txtID.DataSourceInformation = null;
            txtID.DataType = Obberel.UI.BoDataType.Integer;
            txtID.Enabled = false;
            txtID.Location = new System.Drawing.Point(116, 9);
            txtID.Name = "txtID";
            txtID.Properties.AllowMouseWheel = false;
            txtID.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtID.Properties.Appearance.Options.UseFont = true;
            txtID.Properties.Appearance.Options.UseTextOptions = true;
            txtID.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtID.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtID.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtID.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtID.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtID.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtID.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtID.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtID.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtID.Properties.AutoHeight = false;
            txtID.Properties.DisplayFormat.FormatString = "n0";
            txtID.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtID.Properties.EditFormat.FormatString = "n0";
            txtID.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtID.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtID.Properties.MaskSettings.Set("mask", "f0");
            txtID.Properties.ReadOnly = true;
            txtID.Size = new System.Drawing.Size(106, 17);
            txtID.TabIndex = 219;
            // 
            // staticText2
            // 
            staticText2.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText2.LinkedTo = txtID;
            staticText2.Location = new System.Drawing.Point(16, 9);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(100, 17);
            staticText2.TabIndex = 215;
            staticText2.Text = "Código";
            // 
            // ckbInativo
            // 
            ckbInativo.AutoSize = true;
            ckbInativo.DataSourceInformation = null;
            ckbInativo.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ckbInativo.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            ckbInativo.Location = new System.Drawing.Point(299, 8);
            ckbInativo.Name = "ckbInativo";
            ckbInativo.Size = new System.Drawing.Size(60, 17);
            ckbInativo.TabIndex = 224;
            ckbInativo.Text = "Inativo";
            ckbInativo.UseVisualStyleBackColor = true;
            // 
            // cbEntidade
            // 
            cbEntidade.DataSourceInformation = null;
            cbEntidade.Location = new System.Drawing.Point(116, 49);
            cbEntidade.Name = "cbEntidade";
            cbEntidade.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cbEntidade.Properties.Appearance.Options.UseFont = true;
            cbEntidade.Properties.AutoHeight = false;
            cbEntidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbEntidade.ShowTextCombo = Obberel.UI.eShowTextCombo.Show;
            cbEntidade.Size = new System.Drawing.Size(290, 20);
            cbEntidade.TabIndex = 227;
            cbEntidade.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // lbEntidade
            // 
            lbEntidade.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbEntidade.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbEntidade.LinkedTo = cbEntidade;
            lbEntidade.Location = new System.Drawing.Point(16, 49);
            lbEntidade.Name = "lbEntidade";
            lbEntidade.Size = new System.Drawing.Size(100, 20);
            lbEntidade.TabIndex = 226;
            lbEntidade.Text = "Instituição";
            // 
            // txtDataInativacao
            // 
            txtDataInativacao.DataSourceInformation = null;
            txtDataInativacao.DecimalPlaces = 0;
            txtDataInativacao.Location = new System.Drawing.Point(469, 9);
            txtDataInativacao.Name = "txtDataInativacao";
            txtDataInativacao.Properties.AllowMouseWheel = false;
            txtDataInativacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtDataInativacao.Properties.Appearance.Options.UseFont = true;
            txtDataInativacao.Properties.Appearance.Options.UseTextOptions = true;
            txtDataInativacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataInativacao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDataInativacao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtDataInativacao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtDataInativacao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtDataInativacao.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtDataInativacao.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtDataInativacao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDataInativacao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtDataInativacao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtDataInativacao.Properties.AutoHeight = false;
            txtDataInativacao.Properties.DisplayFormat.FormatString = "d";
            txtDataInativacao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            txtDataInativacao.Properties.EditFormat.FormatString = "d";
            txtDataInativacao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            txtDataInativacao.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataInativacao.Properties.MaskSettings.Set("showPlaceholders", false);
            txtDataInativacao.Properties.ReadOnly = true;
            txtDataInativacao.Size = new System.Drawing.Size(88, 17);
            txtDataInativacao.TabIndex = 231;
            // 
            // staticText32
            // 
            staticText32.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText32.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText32.LinkedTo = txtDataInativacao;
            staticText32.Location = new System.Drawing.Point(365, 9);
            staticText32.Name = "staticText32";
            staticText32.Size = new System.Drawing.Size(104, 17);
            staticText32.TabIndex = 228;
            staticText32.Text = "Data Inativação";
            // 
            // staticText3
            // 
            staticText3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText3.LinkedTo = txtDataConvenio;
            staticText3.Location = new System.Drawing.Point(424, 49);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(45, 17);
            staticText3.TabIndex = 229;
            staticText3.Text = "Data";
            // 
            // txtDataConvenio
            // 
            txtDataConvenio.DataSourceInformation = null;
            txtDataConvenio.DecimalPlaces = 0;
            txtDataConvenio.EditValue = "";
            txtDataConvenio.Location = new System.Drawing.Point(469, 49);
            txtDataConvenio.Name = "txtDataConvenio";
            txtDataConvenio.Properties.AllowMouseWheel = false;
            txtDataConvenio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtDataConvenio.Properties.Appearance.Options.UseFont = true;
            txtDataConvenio.Properties.Appearance.Options.UseTextOptions = true;
            txtDataConvenio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataConvenio.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDataConvenio.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtDataConvenio.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtDataConvenio.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtDataConvenio.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtDataConvenio.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtDataConvenio.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDataConvenio.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtDataConvenio.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtDataConvenio.Properties.AutoHeight = false;
            txtDataConvenio.Properties.DisplayFormat.FormatString = "d";
            txtDataConvenio.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            txtDataConvenio.Properties.EditFormat.FormatString = "d";
            txtDataConvenio.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            txtDataConvenio.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataConvenio.Properties.MaskSettings.Set("showPlaceholders", false);
            txtDataConvenio.Properties.ReadOnly = true;
            txtDataConvenio.Size = new System.Drawing.Size(88, 17);
            txtDataConvenio.TabIndex = 232;
            // 
            // tblApi
            // 
            tblApi.Controls.Add(gbParamApi);
            tblApi.Controls.Add(chkHabilitaOnlineApi);
            tblApi.Name = "tblApi";
            tblApi.Size = new System.Drawing.Size(906, 363);
            tblApi.Text = "API";
            // 
            // gbParamApi
            // 
            gbParamApi.Controls.Add(btnCriarCamposUsuario);
            gbParamApi.Controls.Add(cbCertificadoApi);
            gbParamApi.Controls.Add(lbCertificado);
            gbParamApi.Controls.Add(cmdTesteComunicacaoApi);
            gbParamApi.Controls.Add(cbTipoAmbienteApi);
            gbParamApi.Controls.Add(cbVersaoApi);
            gbParamApi.Controls.Add(edUrlRegistroApi);
            gbParamApi.Controls.Add(lbTipoAmbienteApi);
            gbParamApi.Controls.Add(lbVersaoApi);
            gbParamApi.Controls.Add(edUrlTokenApi);
            gbParamApi.Controls.Add(edChaveAutenticacao3Api);
            gbParamApi.Controls.Add(edValidadeTokenApi);
            gbParamApi.Controls.Add(edChaveAutenticacao2Api);
            gbParamApi.Controls.Add(edChaveAutenticacao1Api);
            gbParamApi.Controls.Add(lbToken);
            gbParamApi.Controls.Add(lbUrlRegistroApi);
            gbParamApi.Controls.Add(lbUrlToken);
            gbParamApi.Controls.Add(lbChaveAutenticacao3Api);
            gbParamApi.Controls.Add(lbValidadeToken);
            gbParamApi.Controls.Add(lbChaveAutenticacao2Api);
            gbParamApi.Controls.Add(lbChaveAutenticacao1Api);
            gbParamApi.Controls.Add(edTokenApi);
            gbParamApi.Location = new System.Drawing.Point(3, 26);
            gbParamApi.Name = "gbParamApi";
            gbParamApi.Size = new System.Drawing.Size(887, 323);
            gbParamApi.TabIndex = 3;
            gbParamApi.TabStop = false;
            gbParamApi.Text = "Parametros da API";
            gbParamApi.Visible = false;
            // 
            // btnCriarCamposUsuario
            // 
            btnCriarCamposUsuario.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnCriarCamposUsuario.Location = new System.Drawing.Point(738, 20);
            btnCriarCamposUsuario.Name = "btnCriarCamposUsuario";
            btnCriarCamposUsuario.Size = new System.Drawing.Size(134, 23);
            btnCriarCamposUsuario.TabIndex = 22;
            btnCriarCamposUsuario.Text = "Criar Campos";
            btnCriarCamposUsuario.Click += btnCriarCamposUsuario_Click;
            // 
            // cbCertificadoApi
            // 
            cbCertificadoApi.DataSourceInformation = null;
            cbCertificadoApi.Location = new System.Drawing.Point(208, 258);
            cbCertificadoApi.Name = "cbCertificadoApi";
            cbCertificadoApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cbCertificadoApi.Properties.Appearance.Options.UseFont = true;
            cbCertificadoApi.Properties.AutoHeight = false;
            cbCertificadoApi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbCertificadoApi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbCertificadoApi.ShowTextCombo = Obberel.UI.eShowTextCombo.Show;
            cbCertificadoApi.Size = new System.Drawing.Size(664, 20);
            cbCertificadoApi.TabIndex = 21;
            cbCertificadoApi.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // lbCertificado
            // 
            lbCertificado.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbCertificado.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbCertificado.LinkedTo = cbCertificadoApi;
            lbCertificado.Location = new System.Drawing.Point(6, 258);
            lbCertificado.Name = "lbCertificado";
            lbCertificado.Size = new System.Drawing.Size(202, 20);
            lbCertificado.TabIndex = 20;
            lbCertificado.Text = "Certificado";
            // 
            // cmdTesteComunicacaoApi
            // 
            cmdTesteComunicacaoApi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdTesteComunicacaoApi.Location = new System.Drawing.Point(738, 294);
            cmdTesteComunicacaoApi.Name = "cmdTesteComunicacaoApi";
            cmdTesteComunicacaoApi.Size = new System.Drawing.Size(134, 23);
            cmdTesteComunicacaoApi.TabIndex = 18;
            cmdTesteComunicacaoApi.Text = "Testar Comunicação";
            cmdTesteComunicacaoApi.Click += cmdTesteComunicacaoApi_Click;
            // 
            // cbTipoAmbienteApi
            // 
            cbTipoAmbienteApi.DataSourceInformation = null;
            cbTipoAmbienteApi.Location = new System.Drawing.Point(208, 54);
            cbTipoAmbienteApi.Name = "cbTipoAmbienteApi";
            cbTipoAmbienteApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cbTipoAmbienteApi.Properties.Appearance.Options.UseFont = true;
            cbTipoAmbienteApi.Properties.AutoHeight = false;
            cbTipoAmbienteApi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbTipoAmbienteApi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbTipoAmbienteApi.ShowTextCombo = Obberel.UI.eShowTextCombo.Show;
            cbTipoAmbienteApi.Size = new System.Drawing.Size(245, 20);
            cbTipoAmbienteApi.TabIndex = 3;
            cbTipoAmbienteApi.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cbVersaoApi
            // 
            cbVersaoApi.DataSourceInformation = null;
            cbVersaoApi.Location = new System.Drawing.Point(208, 31);
            cbVersaoApi.Name = "cbVersaoApi";
            cbVersaoApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cbVersaoApi.Properties.Appearance.Options.UseFont = true;
            cbVersaoApi.Properties.AutoHeight = false;
            cbVersaoApi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbVersaoApi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbVersaoApi.ShowTextCombo = Obberel.UI.eShowTextCombo.Show;
            cbVersaoApi.Size = new System.Drawing.Size(245, 20);
            cbVersaoApi.TabIndex = 1;
            cbVersaoApi.ValueAlign = Obberel.UI.eValueAlign.Left;
            cbVersaoApi.EditValueChanged += CbVersaoApi_EditValueChanged;
            // 
            // edUrlRegistroApi
            // 
            edUrlRegistroApi.DataSourceInformation = null;
            edUrlRegistroApi.DataType = Obberel.UI.BoDataType.Memo;
            edUrlRegistroApi.DecimalPlaces = 0;
            edUrlRegistroApi.Location = new System.Drawing.Point(208, 156);
            edUrlRegistroApi.Name = "edUrlRegistroApi";
            edUrlRegistroApi.Properties.AllowMouseWheel = false;
            edUrlRegistroApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            edUrlRegistroApi.Properties.Appearance.Options.UseFont = true;
            edUrlRegistroApi.Properties.Appearance.Options.UseTextOptions = true;
            edUrlRegistroApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            edUrlRegistroApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edUrlRegistroApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            edUrlRegistroApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            edUrlRegistroApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            edUrlRegistroApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            edUrlRegistroApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            edUrlRegistroApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edUrlRegistroApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            edUrlRegistroApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            edUrlRegistroApi.Properties.AutoHeight = false;
            edUrlRegistroApi.Properties.ReadOnly = true;
            edUrlRegistroApi.Size = new System.Drawing.Size(664, 17);
            edUrlRegistroApi.TabIndex = 13;
            edUrlRegistroApi.Visible = false;
            // 
            // lbTipoAmbienteApi
            // 
            lbTipoAmbienteApi.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbTipoAmbienteApi.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbTipoAmbienteApi.LinkedTo = cbTipoAmbienteApi;
            lbTipoAmbienteApi.Location = new System.Drawing.Point(6, 54);
            lbTipoAmbienteApi.Name = "lbTipoAmbienteApi";
            lbTipoAmbienteApi.Size = new System.Drawing.Size(202, 20);
            lbTipoAmbienteApi.TabIndex = 2;
            lbTipoAmbienteApi.Text = "Tipo de Ambiente";
            // 
            // lbVersaoApi
            // 
            lbVersaoApi.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbVersaoApi.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbVersaoApi.LinkedTo = cbVersaoApi;
            lbVersaoApi.Location = new System.Drawing.Point(6, 31);
            lbVersaoApi.Name = "lbVersaoApi";
            lbVersaoApi.Size = new System.Drawing.Size(202, 20);
            lbVersaoApi.TabIndex = 0;
            lbVersaoApi.Text = "Versão da API";
            // 
            // edUrlTokenApi
            // 
            edUrlTokenApi.DataSourceInformation = null;
            edUrlTokenApi.DataType = Obberel.UI.BoDataType.Memo;
            edUrlTokenApi.DecimalPlaces = 0;
            edUrlTokenApi.Location = new System.Drawing.Point(208, 137);
            edUrlTokenApi.Name = "edUrlTokenApi";
            edUrlTokenApi.Properties.AllowMouseWheel = false;
            edUrlTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            edUrlTokenApi.Properties.Appearance.Options.UseFont = true;
            edUrlTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            edUrlTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            edUrlTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edUrlTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            edUrlTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            edUrlTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            edUrlTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            edUrlTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            edUrlTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edUrlTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            edUrlTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            edUrlTokenApi.Properties.AutoHeight = false;
            edUrlTokenApi.Properties.ReadOnly = true;
            edUrlTokenApi.Size = new System.Drawing.Size(664, 17);
            edUrlTokenApi.TabIndex = 11;
            edUrlTokenApi.Visible = false;
            // 
            // edChaveAutenticacao3Api
            // 
            edChaveAutenticacao3Api.DataSourceInformation = null;
            edChaveAutenticacao3Api.DataType = Obberel.UI.BoDataType.Memo;
            edChaveAutenticacao3Api.DecimalPlaces = 0;
            edChaveAutenticacao3Api.Enabled = false;
            edChaveAutenticacao3Api.Location = new System.Drawing.Point(208, 117);
            edChaveAutenticacao3Api.Name = "edChaveAutenticacao3Api";
            edChaveAutenticacao3Api.Properties.AllowMouseWheel = false;
            edChaveAutenticacao3Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            edChaveAutenticacao3Api.Properties.Appearance.Options.UseFont = true;
            edChaveAutenticacao3Api.Properties.Appearance.Options.UseTextOptions = true;
            edChaveAutenticacao3Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            edChaveAutenticacao3Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edChaveAutenticacao3Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            edChaveAutenticacao3Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            edChaveAutenticacao3Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            edChaveAutenticacao3Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            edChaveAutenticacao3Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            edChaveAutenticacao3Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edChaveAutenticacao3Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            edChaveAutenticacao3Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            edChaveAutenticacao3Api.Properties.AutoHeight = false;
            edChaveAutenticacao3Api.Size = new System.Drawing.Size(664, 17);
            edChaveAutenticacao3Api.TabIndex = 9;
            edChaveAutenticacao3Api.Visible = false;
            // 
            // edValidadeTokenApi
            // 
            edValidadeTokenApi.DataSourceInformation = null;
            edValidadeTokenApi.DataType = Obberel.UI.BoDataType.Memo;
            edValidadeTokenApi.DecimalPlaces = 0;
            edValidadeTokenApi.Location = new System.Drawing.Point(720, 197);
            edValidadeTokenApi.Name = "edValidadeTokenApi";
            edValidadeTokenApi.Properties.AllowMouseWheel = false;
            edValidadeTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            edValidadeTokenApi.Properties.Appearance.Options.UseFont = true;
            edValidadeTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            edValidadeTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            edValidadeTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edValidadeTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            edValidadeTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            edValidadeTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            edValidadeTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            edValidadeTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            edValidadeTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edValidadeTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            edValidadeTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            edValidadeTokenApi.Properties.AutoHeight = false;
            edValidadeTokenApi.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            edValidadeTokenApi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            edValidadeTokenApi.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            edValidadeTokenApi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            edValidadeTokenApi.Properties.Mask.UseMaskAsDisplayFormat = true;
            edValidadeTokenApi.Properties.MaskSettings.Set("showPlaceholders", false);
            edValidadeTokenApi.Properties.ReadOnly = true;
            edValidadeTokenApi.Size = new System.Drawing.Size(152, 17);
            edValidadeTokenApi.TabIndex = 17;
            edValidadeTokenApi.Visible = false;
            // 
            // edChaveAutenticacao2Api
            // 
            edChaveAutenticacao2Api.DataSourceInformation = null;
            edChaveAutenticacao2Api.DataType = Obberel.UI.BoDataType.Memo;
            edChaveAutenticacao2Api.DecimalPlaces = 0;
            edChaveAutenticacao2Api.Enabled = false;
            edChaveAutenticacao2Api.Location = new System.Drawing.Point(208, 97);
            edChaveAutenticacao2Api.Name = "edChaveAutenticacao2Api";
            edChaveAutenticacao2Api.Properties.AllowMouseWheel = false;
            edChaveAutenticacao2Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            edChaveAutenticacao2Api.Properties.Appearance.Options.UseFont = true;
            edChaveAutenticacao2Api.Properties.Appearance.Options.UseTextOptions = true;
            edChaveAutenticacao2Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            edChaveAutenticacao2Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edChaveAutenticacao2Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            edChaveAutenticacao2Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            edChaveAutenticacao2Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            edChaveAutenticacao2Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            edChaveAutenticacao2Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            edChaveAutenticacao2Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edChaveAutenticacao2Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            edChaveAutenticacao2Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            edChaveAutenticacao2Api.Properties.AutoHeight = false;
            edChaveAutenticacao2Api.Size = new System.Drawing.Size(664, 17);
            edChaveAutenticacao2Api.TabIndex = 7;
            edChaveAutenticacao2Api.Visible = false;
            // 
            // edChaveAutenticacao1Api
            // 
            edChaveAutenticacao1Api.DataSourceInformation = null;
            edChaveAutenticacao1Api.DataType = Obberel.UI.BoDataType.Memo;
            edChaveAutenticacao1Api.DecimalPlaces = 0;
            edChaveAutenticacao1Api.Enabled = false;
            edChaveAutenticacao1Api.Location = new System.Drawing.Point(208, 77);
            edChaveAutenticacao1Api.Name = "edChaveAutenticacao1Api";
            edChaveAutenticacao1Api.Properties.AllowMouseWheel = false;
            edChaveAutenticacao1Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            edChaveAutenticacao1Api.Properties.Appearance.Options.UseFont = true;
            edChaveAutenticacao1Api.Properties.Appearance.Options.UseTextOptions = true;
            edChaveAutenticacao1Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            edChaveAutenticacao1Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edChaveAutenticacao1Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            edChaveAutenticacao1Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            edChaveAutenticacao1Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            edChaveAutenticacao1Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            edChaveAutenticacao1Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            edChaveAutenticacao1Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edChaveAutenticacao1Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            edChaveAutenticacao1Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            edChaveAutenticacao1Api.Properties.AutoHeight = false;
            edChaveAutenticacao1Api.Size = new System.Drawing.Size(664, 17);
            edChaveAutenticacao1Api.TabIndex = 5;
            edChaveAutenticacao1Api.Visible = false;
            // 
            // lbToken
            // 
            lbToken.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbToken.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbToken.LinkedTo = edTokenApi;
            lbToken.Location = new System.Drawing.Point(6, 176);
            lbToken.Name = "lbToken";
            lbToken.Size = new System.Drawing.Size(202, 79);
            lbToken.TabIndex = 14;
            lbToken.Text = "Token";
            lbToken.Visible = false;
            // 
            // edTokenApi
            // 
            edTokenApi.DataSourceInformation = null;
            edTokenApi.Location = new System.Drawing.Point(208, 176);
            edTokenApi.Name = "edTokenApi";
            edTokenApi.Properties.AllowMouseWheel = false;
            edTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            edTokenApi.Properties.Appearance.Options.UseFont = true;
            edTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            edTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            edTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            edTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            edTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            edTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            edTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            edTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            edTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            edTokenApi.Properties.ReadOnly = true;
            edTokenApi.Size = new System.Drawing.Size(506, 79);
            edTokenApi.TabIndex = 15;
            // 
            // lbUrlRegistroApi
            // 
            lbUrlRegistroApi.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbUrlRegistroApi.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbUrlRegistroApi.LinkedTo = edUrlRegistroApi;
            lbUrlRegistroApi.Location = new System.Drawing.Point(6, 156);
            lbUrlRegistroApi.Name = "lbUrlRegistroApi";
            lbUrlRegistroApi.Size = new System.Drawing.Size(202, 17);
            lbUrlRegistroApi.TabIndex = 12;
            lbUrlRegistroApi.Text = "URL para Registro de Cobrança";
            lbUrlRegistroApi.Visible = false;
            // 
            // lbUrlToken
            // 
            lbUrlToken.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbUrlToken.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbUrlToken.LinkedTo = edUrlTokenApi;
            lbUrlToken.Location = new System.Drawing.Point(6, 137);
            lbUrlToken.Name = "lbUrlToken";
            lbUrlToken.Size = new System.Drawing.Size(202, 17);
            lbUrlToken.TabIndex = 10;
            lbUrlToken.Text = "URL para Token";
            lbUrlToken.Visible = false;
            // 
            // lbChaveAutenticacao3Api
            // 
            lbChaveAutenticacao3Api.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbChaveAutenticacao3Api.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbChaveAutenticacao3Api.LinkedTo = edChaveAutenticacao3Api;
            lbChaveAutenticacao3Api.Location = new System.Drawing.Point(6, 117);
            lbChaveAutenticacao3Api.Name = "lbChaveAutenticacao3Api";
            lbChaveAutenticacao3Api.Size = new System.Drawing.Size(202, 17);
            lbChaveAutenticacao3Api.TabIndex = 8;
            lbChaveAutenticacao3Api.Text = "Chave de Autencicação 3";
            lbChaveAutenticacao3Api.Visible = false;
            // 
            // lbValidadeToken
            // 
            lbValidadeToken.Font = new System.Drawing.Font("Tahoma", 8.25F);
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
            lbChaveAutenticacao2Api.Font = new System.Drawing.Font("Tahoma", 8.25F);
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
            lbChaveAutenticacao1Api.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbChaveAutenticacao1Api.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbChaveAutenticacao1Api.LinkedTo = edChaveAutenticacao1Api;
            lbChaveAutenticacao1Api.Location = new System.Drawing.Point(6, 77);
            lbChaveAutenticacao1Api.Name = "lbChaveAutenticacao1Api";
            lbChaveAutenticacao1Api.Size = new System.Drawing.Size(202, 17);
            lbChaveAutenticacao1Api.TabIndex = 4;
            lbChaveAutenticacao1Api.Text = "Chave de Autencicação 1";
            lbChaveAutenticacao1Api.Visible = false;
            // 
            // chkHabilitaOnlineApi
            // 
            chkHabilitaOnlineApi.AutoSize = true;
            chkHabilitaOnlineApi.DataSourceInformation = null;
            chkHabilitaOnlineApi.Font = new System.Drawing.Font("Tahoma", 8.25F);
            chkHabilitaOnlineApi.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkHabilitaOnlineApi.Location = new System.Drawing.Point(3, 3);
            chkHabilitaOnlineApi.Name = "chkHabilitaOnlineApi";
            chkHabilitaOnlineApi.Size = new System.Drawing.Size(136, 17);
            chkHabilitaOnlineApi.TabIndex = 2;
            chkHabilitaOnlineApi.Text = "Consulta online via API";
            chkHabilitaOnlineApi.UseVisualStyleBackColor = true;
            chkHabilitaOnlineApi.CheckStateChanged += chkHabilitaOnlineApi_CheckStateChanged;
            // 
            // tblEmpresas
            // 
            tblEmpresas.Controls.Add(btnRemover);
            tblEmpresas.Controls.Add(btnImportFiliais);
            tblEmpresas.Controls.Add(grdEmpresas);
            tblEmpresas.Name = "tblEmpresas";
            tblEmpresas.Size = new System.Drawing.Size(906, 363);
            tblEmpresas.Text = "Empresas";
            // 
            // btnRemover
            // 
            btnRemover.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnRemover.Location = new System.Drawing.Point(820, 32);
            btnRemover.Name = "btnRemover";
            btnRemover.Size = new System.Drawing.Size(75, 23);
            btnRemover.TabIndex = 233;
            btnRemover.Text = "Remover";
            btnRemover.Click += btnRemover_Click;
            // 
            // btnImportFiliais
            // 
            btnImportFiliais.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnImportFiliais.Location = new System.Drawing.Point(820, 3);
            btnImportFiliais.Name = "btnImportFiliais";
            btnImportFiliais.Size = new System.Drawing.Size(75, 23);
            btnImportFiliais.TabIndex = 15;
            btnImportFiliais.Text = "Vincular";
            btnImportFiliais.Click += btnImportarFiliais_Click;
            // 
            // grdEmpresas
            // 
            grdEmpresas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdEmpresas.DontSavePosition = false;
            grdEmpresas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdEmpresas.Location = new System.Drawing.Point(0, 0);
            grdEmpresas.MainView = ViewEmpresas;
            grdEmpresas.Name = "grdEmpresas";
            grdEmpresas.Size = new System.Drawing.Size(814, 349);
            grdEmpresas.TabIndex = 14;
            grdEmpresas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewEmpresas, gridView7 });
            // 
            // ViewEmpresas
            // 
            ViewEmpresas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewEmpresas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            ViewEmpresas.Appearance.FocusedCell.Options.UseBackColor = true;
            ViewEmpresas.Appearance.FocusedCell.Options.UseForeColor = true;
            ViewEmpresas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewEmpresas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            ViewEmpresas.Appearance.FocusedRow.Options.UseBackColor = true;
            ViewEmpresas.Appearance.FocusedRow.Options.UseForeColor = true;
            ViewEmpresas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewEmpresas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            ViewEmpresas.Appearance.HideSelectionRow.Options.UseBackColor = true;
            ViewEmpresas.Appearance.HideSelectionRow.Options.UseForeColor = true;
            ViewEmpresas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewEmpresas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            ViewEmpresas.Appearance.SelectedRow.Options.UseBackColor = true;
            ViewEmpresas.Appearance.SelectedRow.Options.UseForeColor = true;
            ViewEmpresas.GridControl = grdEmpresas;
            ViewEmpresas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewEmpresas.Name = "ViewEmpresas";
            ViewEmpresas.OptionsSelection.EnableAppearanceFocusedCell = false;
            ViewEmpresas.OptionsView.ColumnAutoWidth = false;
            ViewEmpresas.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            ViewEmpresas.OptionsView.ShowGroupPanel = false;
            // 
            // gridView7
            // 
            gridView7.GridControl = grdEmpresas;
            gridView7.Name = "gridView7";
            // 
            // tbConvenioLayout
            // 
            tbConvenioLayout.Controls.Add(grdLayout);
            tbConvenioLayout.Name = "tbConvenioLayout";
            tbConvenioLayout.Padding = new System.Windows.Forms.Padding(3);
            tbConvenioLayout.Size = new System.Drawing.Size(906, 363);
            tbConvenioLayout.Text = "Layout";
            // 
            // grdLayout
            // 
            grdLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            grdLayout.DontSavePosition = false;
            grdLayout.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdLayout.Location = new System.Drawing.Point(3, 3);
            grdLayout.MainView = ViewLayout;
            grdLayout.Name = "grdLayout";
            grdLayout.Size = new System.Drawing.Size(900, 357);
            grdLayout.TabIndex = 13;
            grdLayout.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewLayout, gridView8 });
            // 
            // ViewLayout
            // 
            ViewLayout.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewLayout.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            ViewLayout.Appearance.FocusedCell.Options.UseBackColor = true;
            ViewLayout.Appearance.FocusedCell.Options.UseForeColor = true;
            ViewLayout.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewLayout.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            ViewLayout.Appearance.FocusedRow.Options.UseBackColor = true;
            ViewLayout.Appearance.FocusedRow.Options.UseForeColor = true;
            ViewLayout.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewLayout.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            ViewLayout.Appearance.HideSelectionRow.Options.UseBackColor = true;
            ViewLayout.Appearance.HideSelectionRow.Options.UseForeColor = true;
            ViewLayout.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewLayout.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            ViewLayout.Appearance.SelectedRow.Options.UseBackColor = true;
            ViewLayout.Appearance.SelectedRow.Options.UseForeColor = true;
            ViewLayout.GridControl = grdLayout;
            ViewLayout.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewLayout.Name = "ViewLayout";
            ViewLayout.OptionsSelection.EnableAppearanceFocusedCell = false;
            ViewLayout.OptionsView.ColumnAutoWidth = false;
            ViewLayout.OptionsView.ShowGroupPanel = false;
            // 
            // gridView8
            // 
            gridView8.GridControl = grdLayout;
            gridView8.Name = "gridView8";
            // 
            // tblArquivo
            // 
            tblArquivo.Appearance.PageClient.BackColor = System.Drawing.SystemColors.ControlLight;
            tblArquivo.Appearance.PageClient.Options.UseBackColor = true;
            tblArquivo.Controls.Add(lbVencimento);
            tblArquivo.Controls.Add(txtDiasVencidos);
            tblArquivo.Controls.Add(staticText12);
            tblArquivo.Controls.Add(lbOutrasInfo3);
            tblArquivo.Controls.Add(txtOutrasInfo3);
            tblArquivo.Controls.Add(lbOutrasInfo2);
            tblArquivo.Controls.Add(txtOutrasInfo2);
            tblArquivo.Controls.Add(lbOutrasInfo1);
            tblArquivo.Controls.Add(txtOutrasInfo1);
            tblArquivo.Controls.Add(lbCodigoConvenio);
            tblArquivo.Controls.Add(txtCodigoConvenio);
            tblArquivo.Name = "tblArquivo";
            tblArquivo.Padding = new System.Windows.Forms.Padding(3);
            tblArquivo.Size = new System.Drawing.Size(906, 363);
            tblArquivo.Text = "Arquivo";
            // 
            // lbVencimento
            // 
            lbVencimento.Font = new System.Drawing.Font("Tahoma", 7.85F);
            lbVencimento.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbVencimento.LinkedTo = txtDiasVencidos;
            lbVencimento.Location = new System.Drawing.Point(6, 38);
            lbVencimento.Name = "lbVencimento";
            lbVencimento.Size = new System.Drawing.Size(231, 17);
            lbVencimento.TabIndex = 213;
            lbVencimento.Text = "Considerar Boletos com vencimento a partir de";
            // 
            // txtDiasVencidos
            // 
            txtDiasVencidos.DataSourceInformation = null;
            txtDiasVencidos.DataType = Obberel.UI.BoDataType.Integer;
            txtDiasVencidos.DecimalPlaces = 0;
            txtDiasVencidos.Location = new System.Drawing.Point(237, 38);
            txtDiasVencidos.Name = "txtDiasVencidos";
            txtDiasVencidos.Properties.AllowMouseWheel = false;
            txtDiasVencidos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtDiasVencidos.Properties.Appearance.Options.UseFont = true;
            txtDiasVencidos.Properties.Appearance.Options.UseTextOptions = true;
            txtDiasVencidos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDiasVencidos.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtDiasVencidos.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtDiasVencidos.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDiasVencidos.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDiasVencidos.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDiasVencidos.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDiasVencidos.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDiasVencidos.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDiasVencidos.Properties.AutoHeight = false;
            txtDiasVencidos.Properties.DisplayFormat.FormatString = "n0";
            txtDiasVencidos.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDiasVencidos.Properties.EditFormat.FormatString = "n0";
            txtDiasVencidos.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDiasVencidos.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtDiasVencidos.Properties.MaskSettings.Set("mask", "f0");
            txtDiasVencidos.Size = new System.Drawing.Size(100, 17);
            txtDiasVencidos.TabIndex = 212;
            // 
            // staticText12
            // 
            staticText12.Font = new System.Drawing.Font("Tahoma", 7.85F);
            staticText12.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText12.LinkedTo = null;
            staticText12.Location = new System.Drawing.Point(343, 40);
            staticText12.Name = "staticText12";
            staticText12.Size = new System.Drawing.Size(26, 13);
            staticText12.TabIndex = 214;
            staticText12.Text = "dias";
            // 
            // lbOutrasInfo3
            // 
            lbOutrasInfo3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbOutrasInfo3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbOutrasInfo3.LinkedTo = txtOutrasInfo3;
            lbOutrasInfo3.Location = new System.Drawing.Point(5, 98);
            lbOutrasInfo3.Name = "lbOutrasInfo3";
            lbOutrasInfo3.Size = new System.Drawing.Size(133, 17);
            lbOutrasInfo3.TabIndex = 211;
            lbOutrasInfo3.Text = "OutrasInfo3";
            lbOutrasInfo3.Visible = false;
            // 
            // txtOutrasInfo3
            // 
            txtOutrasInfo3.DataSourceInformation = null;
            txtOutrasInfo3.EditValue = "";
            txtOutrasInfo3.Location = new System.Drawing.Point(138, 98);
            txtOutrasInfo3.Name = "txtOutrasInfo3";
            txtOutrasInfo3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtOutrasInfo3.Properties.Appearance.Options.UseFont = true;
            txtOutrasInfo3.Properties.Appearance.Options.UseTextOptions = true;
            txtOutrasInfo3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtOutrasInfo3.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtOutrasInfo3.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtOutrasInfo3.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtOutrasInfo3.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtOutrasInfo3.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtOutrasInfo3.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtOutrasInfo3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtOutrasInfo3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtOutrasInfo3.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtOutrasInfo3.Properties.AutoHeight = false;
            txtOutrasInfo3.Properties.DisplayFormat.FormatString = "n0";
            txtOutrasInfo3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtOutrasInfo3.Properties.EditFormat.FormatString = "n0";
            txtOutrasInfo3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtOutrasInfo3.Properties.ValidateOnEnterKey = true;
            txtOutrasInfo3.Size = new System.Drawing.Size(161, 17);
            txtOutrasInfo3.TabIndex = 210;
            txtOutrasInfo3.Visible = false;
            // 
            // lbOutrasInfo2
            // 
            lbOutrasInfo2.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbOutrasInfo2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbOutrasInfo2.LinkedTo = txtOutrasInfo2;
            lbOutrasInfo2.Location = new System.Drawing.Point(6, 78);
            lbOutrasInfo2.Name = "lbOutrasInfo2";
            lbOutrasInfo2.Size = new System.Drawing.Size(132, 17);
            lbOutrasInfo2.TabIndex = 209;
            lbOutrasInfo2.Text = "OutrasInfo2";
            lbOutrasInfo2.Visible = false;
            // 
            // txtOutrasInfo2
            // 
            txtOutrasInfo2.DataSourceInformation = null;
            txtOutrasInfo2.EditValue = "";
            txtOutrasInfo2.Location = new System.Drawing.Point(138, 78);
            txtOutrasInfo2.Name = "txtOutrasInfo2";
            txtOutrasInfo2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtOutrasInfo2.Properties.Appearance.Options.UseFont = true;
            txtOutrasInfo2.Properties.Appearance.Options.UseTextOptions = true;
            txtOutrasInfo2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtOutrasInfo2.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtOutrasInfo2.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtOutrasInfo2.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtOutrasInfo2.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtOutrasInfo2.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtOutrasInfo2.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtOutrasInfo2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtOutrasInfo2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtOutrasInfo2.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtOutrasInfo2.Properties.AutoHeight = false;
            txtOutrasInfo2.Properties.DisplayFormat.FormatString = "n0";
            txtOutrasInfo2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtOutrasInfo2.Properties.EditFormat.FormatString = "n0";
            txtOutrasInfo2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtOutrasInfo2.Properties.ValidateOnEnterKey = true;
            txtOutrasInfo2.Size = new System.Drawing.Size(161, 17);
            txtOutrasInfo2.TabIndex = 208;
            txtOutrasInfo2.Visible = false;
            // 
            // lbOutrasInfo1
            // 
            lbOutrasInfo1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbOutrasInfo1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbOutrasInfo1.LinkedTo = txtOutrasInfo1;
            lbOutrasInfo1.Location = new System.Drawing.Point(6, 58);
            lbOutrasInfo1.Name = "lbOutrasInfo1";
            lbOutrasInfo1.Size = new System.Drawing.Size(131, 17);
            lbOutrasInfo1.TabIndex = 207;
            lbOutrasInfo1.Text = "OutrasInfo1";
            lbOutrasInfo1.Visible = false;
            // 
            // txtOutrasInfo1
            // 
            txtOutrasInfo1.DataSourceInformation = null;
            txtOutrasInfo1.EditValue = "";
            txtOutrasInfo1.Location = new System.Drawing.Point(137, 58);
            txtOutrasInfo1.Name = "txtOutrasInfo1";
            txtOutrasInfo1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtOutrasInfo1.Properties.Appearance.Options.UseFont = true;
            txtOutrasInfo1.Properties.Appearance.Options.UseTextOptions = true;
            txtOutrasInfo1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtOutrasInfo1.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtOutrasInfo1.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtOutrasInfo1.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtOutrasInfo1.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtOutrasInfo1.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtOutrasInfo1.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtOutrasInfo1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtOutrasInfo1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtOutrasInfo1.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtOutrasInfo1.Properties.AutoHeight = false;
            txtOutrasInfo1.Properties.DisplayFormat.FormatString = "n0";
            txtOutrasInfo1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtOutrasInfo1.Properties.EditFormat.FormatString = "n0";
            txtOutrasInfo1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtOutrasInfo1.Properties.ValidateOnEnterKey = true;
            txtOutrasInfo1.Size = new System.Drawing.Size(161, 17);
            txtOutrasInfo1.TabIndex = 206;
            txtOutrasInfo1.Visible = false;
            // 
            // lbCodigoConvenio
            // 
            lbCodigoConvenio.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbCodigoConvenio.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbCodigoConvenio.LinkedTo = txtCodigoConvenio;
            lbCodigoConvenio.Location = new System.Drawing.Point(6, 18);
            lbCodigoConvenio.Name = "lbCodigoConvenio";
            lbCodigoConvenio.Size = new System.Drawing.Size(132, 17);
            lbCodigoConvenio.TabIndex = 186;
            lbCodigoConvenio.Text = "N° do Convênio";
            // 
            // txtCodigoConvenio
            // 
            txtCodigoConvenio.DataSourceInformation = null;
            txtCodigoConvenio.Location = new System.Drawing.Point(138, 18);
            txtCodigoConvenio.Name = "txtCodigoConvenio";
            txtCodigoConvenio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtCodigoConvenio.Properties.Appearance.Options.UseFont = true;
            txtCodigoConvenio.Properties.Appearance.Options.UseTextOptions = true;
            txtCodigoConvenio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodigoConvenio.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCodigoConvenio.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtCodigoConvenio.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtCodigoConvenio.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtCodigoConvenio.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtCodigoConvenio.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtCodigoConvenio.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCodigoConvenio.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtCodigoConvenio.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtCodigoConvenio.Properties.AutoHeight = false;
            txtCodigoConvenio.Properties.DisplayFormat.FormatString = "n0";
            txtCodigoConvenio.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCodigoConvenio.Properties.EditFormat.FormatString = "n0";
            txtCodigoConvenio.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCodigoConvenio.Size = new System.Drawing.Size(105, 17);
            txtCodigoConvenio.TabIndex = 188;
            // 
            // tblMain
            // 
            tblMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tblMain.AppearancePage.Header.Options.UseTextOptions = true;
            tblMain.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tblMain.Location = new System.Drawing.Point(12, 75);
            tblMain.Name = "tblMain";
            tblMain.SelectedTabPage = tblArquivo;
            tblMain.Size = new System.Drawing.Size(908, 388);
            tblMain.TabIndex = 214;
            tblMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tblArquivo, tbConvenioLayout, tblEmpresas, tblApi, tblParceiroDeNegocio });
            tblMain.TabPageWidth = 100;
            // 
            // tblParceiroDeNegocio
            // 
            tblParceiroDeNegocio.Controls.Add(cbSerieDoCliente);
            tblParceiroDeNegocio.Controls.Add(staticText5);
            tblParceiroDeNegocio.Controls.Add(txtEnderecoCobranca);
            tblParceiroDeNegocio.Controls.Add(staticText4);
            tblParceiroDeNegocio.Controls.Add(txtEnderecoEntrega);
            tblParceiroDeNegocio.Controls.Add(staticText1);
            tblParceiroDeNegocio.Controls.Add(cb);
            tblParceiroDeNegocio.Name = "tblParceiroDeNegocio";
            tblParceiroDeNegocio.Size = new System.Drawing.Size(906, 363);
            tblParceiroDeNegocio.Text = "Parceiro de Negócio";
            // 
            // cbSerieDoCliente
            // 
            cbSerieDoCliente.DataSourceInformation = null;
            cbSerieDoCliente.Location = new System.Drawing.Point(163, 91);
            cbSerieDoCliente.Name = "cbSerieDoCliente";
            cbSerieDoCliente.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cbSerieDoCliente.Properties.Appearance.Options.UseFont = true;
            cbSerieDoCliente.Properties.AutoHeight = false;
            cbSerieDoCliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbSerieDoCliente.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbSerieDoCliente.ShowTextCombo = Obberel.UI.eShowTextCombo.Show;
            cbSerieDoCliente.Size = new System.Drawing.Size(229, 20);
            cbSerieDoCliente.TabIndex = 11;
            cbSerieDoCliente.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText5
            // 
            staticText5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            staticText5.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText5.LinkedTo = cbSerieDoCliente;
            staticText5.Location = new System.Drawing.Point(17, 91);
            staticText5.Name = "staticText5";
            staticText5.Size = new System.Drawing.Size(146, 20);
            staticText5.TabIndex = 10;
            staticText5.Text = "Série do cliente";
            // 
            // txtEnderecoCobranca
            // 
            txtEnderecoCobranca.DataSourceInformation = null;
            txtEnderecoCobranca.DataType = Obberel.UI.BoDataType.Memo;
            txtEnderecoCobranca.DecimalPlaces = 0;
            txtEnderecoCobranca.Location = new System.Drawing.Point(163, 68);
            txtEnderecoCobranca.Name = "txtEnderecoCobranca";
            txtEnderecoCobranca.Properties.AllowMouseWheel = false;
            txtEnderecoCobranca.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtEnderecoCobranca.Properties.Appearance.Options.UseFont = true;
            txtEnderecoCobranca.Properties.Appearance.Options.UseTextOptions = true;
            txtEnderecoCobranca.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtEnderecoCobranca.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEnderecoCobranca.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtEnderecoCobranca.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtEnderecoCobranca.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtEnderecoCobranca.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtEnderecoCobranca.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtEnderecoCobranca.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEnderecoCobranca.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtEnderecoCobranca.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtEnderecoCobranca.Properties.AutoHeight = false;
            txtEnderecoCobranca.Size = new System.Drawing.Size(229, 17);
            txtEnderecoCobranca.TabIndex = 9;
            // 
            // staticText4
            // 
            staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            staticText4.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText4.LinkedTo = txtEnderecoCobranca;
            staticText4.Location = new System.Drawing.Point(17, 68);
            staticText4.Name = "staticText4";
            staticText4.Size = new System.Drawing.Size(146, 17);
            staticText4.TabIndex = 8;
            staticText4.Text = "Endereço de cobrança";
            // 
            // txtEnderecoEntrega
            // 
            txtEnderecoEntrega.DataSourceInformation = null;
            txtEnderecoEntrega.DataType = Obberel.UI.BoDataType.Memo;
            txtEnderecoEntrega.DecimalPlaces = 0;
            txtEnderecoEntrega.Location = new System.Drawing.Point(163, 45);
            txtEnderecoEntrega.Name = "txtEnderecoEntrega";
            txtEnderecoEntrega.Properties.AllowMouseWheel = false;
            txtEnderecoEntrega.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtEnderecoEntrega.Properties.Appearance.Options.UseFont = true;
            txtEnderecoEntrega.Properties.Appearance.Options.UseTextOptions = true;
            txtEnderecoEntrega.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtEnderecoEntrega.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEnderecoEntrega.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtEnderecoEntrega.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtEnderecoEntrega.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtEnderecoEntrega.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtEnderecoEntrega.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtEnderecoEntrega.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEnderecoEntrega.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtEnderecoEntrega.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtEnderecoEntrega.Properties.AutoHeight = false;
            txtEnderecoEntrega.Size = new System.Drawing.Size(229, 17);
            txtEnderecoEntrega.TabIndex = 7;
            // 
            // staticText1
            // 
            staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = txtEnderecoEntrega;
            staticText1.Location = new System.Drawing.Point(17, 45);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(146, 17);
            staticText1.TabIndex = 6;
            staticText1.Text = "Endereço de entrega";
            // 
            // cb
            // 
            cb.AutoSize = true;
            cb.DataSourceInformation = null;
            cb.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cb.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            cb.Location = new System.Drawing.Point(17, 15);
            cb.Name = "cb";
            cb.Size = new System.Drawing.Size(269, 17);
            cb.TabIndex = 3;
            cb.Text = "Permitir cadastrar Parceiro de Negócio da Consulta";
            cb.UseVisualStyleBackColor = true;
            // 
            // FormAdminCreditoConvenio
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(932, 504);
            Controls.Add(txtDataConvenio);
            Controls.Add(txtDataInativacao);
            Controls.Add(cbEntidade);
            Controls.Add(staticText32);
            Controls.Add(lbEntidade);
            Controls.Add(descriptionStatic);
            Controls.Add(txtDescricao);
            Controls.Add(txtID);
            Controls.Add(staticText3);
            Controls.Add(staticText2);
            Controls.Add(ckbInativo);
            Controls.Add(tblMain);
            Controls.Add(cmdCancelar);
            Controls.Add(cmdOK);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            Name = "FormAdminCreditoConvenio";
            Text = "Convênio Administração de Crédito";
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView6).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDescricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbEntidade.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataInativacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataConvenio.Properties).EndInit();
            tblApi.ResumeLayout(false);
            tblApi.PerformLayout();
            gbParamApi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cbCertificadoApi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbTipoAmbienteApi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbVersaoApi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edUrlRegistroApi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edUrlTokenApi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edChaveAutenticacao3Api.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edValidadeTokenApi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edChaveAutenticacao2Api.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edChaveAutenticacao1Api.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)edTokenApi.Properties).EndInit();
            tblEmpresas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdEmpresas).EndInit();
            ((System.ComponentModel.ISupportInitialize)ViewEmpresas).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView7).EndInit();
            tbConvenioLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdLayout).EndInit();
            ((System.ComponentModel.ISupportInitialize)ViewLayout).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView8).EndInit();
            tblArquivo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtDiasVencidos.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOutrasInfo3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOutrasInfo2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtOutrasInfo1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigoConvenio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tblMain).EndInit();
            tblMain.ResumeLayout(false);
            tblParceiroDeNegocio.ResumeLayout(false);
            tblParceiroDeNegocio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cbSerieDoCliente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEnderecoCobranca.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEnderecoEntrega.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
