using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Obberel.DI;
using Obberel.UI;
using System.ComponentModel;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.VansOnlinePorApi;
using MeldeVel.Dominio.IntegracaosVanOnline.Layouts;
using MeldeVel.Dominio.AutorizacoesDeUsuario;

namespace MeldeVel.UI.IntegracaosVanOnline
{
    public class FormVanOnlineApi : Form
    {
        private readonly VanOnlineApi _vanOnlineApi;
        private readonly IServicoVanOnlineApi _servicoVanOnlineApi;
        private readonly IServicoApiDeIntegracaoVanOnline _servicoApiDeIntegracaoVanOnline;
        private IFormulario<VanOnlineApi> _formularioVanOnlineApi;
        private readonly IPermissao _permissao;

        public FormVanOnlineApi(VanOnlineApi vanOnlineApi = null, BoFormMode pMode = BoFormMode.fm_VIEW_MODE)
        {
            _vanOnlineApi = vanOnlineApi;
            _servicoVanOnlineApi = this.Resolve<IServicoVanOnlineApi>();
            _servicoApiDeIntegracaoVanOnline = this.Resolve<IServicoApiDeIntegracaoVanOnline>();
            InitializeComponent();

            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.IntegracaoComVanConfiguracoesVan, TipoDePermissaoEnum.Lancador, true);

            FormMode = pMode;

            if (pMode != BoFormMode.fm_ADD_MODE)
                _vanOnlineApi = _servicoVanOnlineApi.ObterPor(_vanOnlineApi?.Id ?? 0);

            if (FormMode == BoFormMode.fm_ADD_MODE)
            {
                MudarFormularioParaInclusao();
            }

            cbVersaoApi.SelectedValueChanged += CbVersaoApiOnSelectedValueChanged;

            cbTipoAmbienteApi.SelectedValueChanged += CbTipoAmbienteApi_EditValueChanged;

            cmdTesteComunicacaoAPI.Click += CmdTesteComunicacaoApiOnClick;

            FormatarControles();
            PreencherControles();
        }

        private void CmdTesteComunicacaoApiOnClick(object sender, EventArgs e)
        {
            try
            {
                _formularioVanOnlineApi.PreencherPropriedades(_vanOnlineApi);
                string retorno = _servicoVanOnlineApi.TesteDeComunicacao(_vanOnlineApi);
                if (retorno.Contains("Erro:")) ShowMessageError(new Exception(retorno));
                else ShowSucessfullMessage(retorno);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void Salvar()
        {
            _permissao.TemPermisssao(Seguranca.PagamentoParametrosAtualizar, TipoDePermissaoEnum.Lancador, true);

            switch (FormMode)
            {
                default:
                    UpdateFormMode(cmdOK, BoFormMode.fm_OK_MODE);
                    break;
                case BoFormMode.fm_ADD_MODE:
                case BoFormMode.fm_UPDATE_MODE:
                case BoFormMode.fm_UPDATE_NO_LOAD_MODE:
                    _formularioVanOnlineApi.PreencherPropriedades(_vanOnlineApi);
                    _servicoVanOnlineApi.Salvar(_vanOnlineApi);
                    UpdateFormMode(cmdOK, BoFormMode.fm_OK_MODE);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                    break;
            }
        }



        #region Metodos

        private void MudarFormularioParaInclusao()
        {
            cmdOK.Text = "Inserir";
            UpdateFormMode(cmdOK, BoFormMode.fm_ADD_MODE);
        }

        private void FormatarControles()
        {
            _formularioVanOnlineApi = this.DefinirControlesPara<VanOnlineApi>()
                .Para(c => c.Id, codigoEd)
                .Para(c => c.Inativo, chkInativo)
                .Para(c => c.VersaoApi, cbVersaoApi)
                .Para(c => c.DescricaoApi, descricaoEd)
                .Para(c => c.TipoAmbienteApi, cbTipoAmbienteApi)
                .Para(c => c.ChaveAutenticacao1Api, edChaveAutenticacao1Api)
                .Para(c => c.ChaveAutenticacao2Api, edChaveAutenticacao2Api)
                .Para(c => c.ChaveAutenticacao3Api, edChaveAutenticacao3Api)
                .Para(c => c.UrlTokenApi, edUrlTokenApi)
                .Para(c => c.UrlProcessoApi, edUrlProcessoApi)
                .Para(c => c.TokenApi, edTokenApi)
                .Para(c => c.ValidadeTokenApi, edValidadeTokenApi)
                .Para(c => c.CertificadoApi, cbCertificadoApi);

            _formularioVanOnlineApi.AdicionarControleDeAlteracao(AlterarFormularioParaAtualizacao);

            PreencherComboVersaoApiSeNecessario();

            PreencherComboCertificadoDaEmpresa();
        }

        private void PreencherComboVersaoApiSeNecessario()
        {
            List<BaseParaEnumerador<EnumTipoAmbienteProcessoApi>> todosOsTiposDeAmbientes = this.Resolve<ITodosOsEnumeradores>().ObterTodos<EnumTipoAmbienteProcessoApi>();

            cbTipoAmbienteApi.ValidValues.Clear();
            cbTipoAmbienteApi.ComboBoxEditor.Properties.Items.Clear();

            foreach (BaseParaEnumerador<EnumTipoAmbienteProcessoApi> tipoDeAmbiente in todosOsTiposDeAmbientes)
            {
                cbTipoAmbienteApi.ValidValues.Add(tipoDeAmbiente.ID.To<int>(), tipoDeAmbiente.Description);
            }

            cbVersaoApi.ValidValues.Clear();
            cbVersaoApi.ComboBoxEditor.Properties.Items.Clear();
            cbVersaoApi.ValidValues.Add("0", "Nao informada");
            List<IIntegracaoVanOnlineApi> todasAsAPIs = _servicoApiDeIntegracaoVanOnline.ObterTodosPor("999");
            if (todasAsAPIs.Any())
            {
                foreach (IIntegracaoVanOnlineApi api in todasAsAPIs)
                {
                    cbVersaoApi.ValidValues.Add(api.CodigoApi, api.DescricaoApi);
                }
            }

            string versaoSelecionada = (!string.IsNullOrEmpty(_vanOnlineApi?.VersaoApi?.Trim())) ? _vanOnlineApi?.VersaoApi?.Trim() : "0";

            cbVersaoApi.Select(versaoSelecionada, BoSearchKey.psk_ByValue);
            cbTipoAmbienteApi.Select(_vanOnlineApi?.TipoAmbienteApi, BoSearchKey.psk_ByValue);

            CarregarApiSelecionada(versaoSelecionada);
        }

        private void CbVersaoApiOnSelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is not ComboBox cbOrigemSelecionada) return;
                string codigoDaApiSelecionada = cbOrigemSelecionada.Selected?.Value?.ToString() ?? "0";
                CarregarApiSelecionada(codigoDaApiSelecionada);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void CbTipoAmbienteApi_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is not ComboBox cb) return;
                string codigoDaApiSelecionada = cbVersaoApi.Selected?.Value?.ToString();
                CarregarApiSelecionada(codigoDaApiSelecionada);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void CarregarApiSelecionada(string codigo)
        {
            if (codigo == null || codigo == decimal.Zero.ToString(CultureInfo.InvariantCulture))
            {
                edUrlTokenApi.EditValue = string.Empty;
                edUrlProcessoApi.EditValue = string.Empty;
                ExibirEsconderParametrosApi(null);
                return;
            }

            IIntegracaoVanOnlineApi apiSelecionada = _servicoApiDeIntegracaoVanOnline.ObterPor(codigo);

            if (apiSelecionada != null)
            {
                _vanOnlineApi.DescricaoApi = apiSelecionada.DescricaoApi;
                descricaoEd.EditValue = _vanOnlineApi.DescricaoApi;
            }

            ExibirEsconderParametrosApi(apiSelecionada);
        }

        private void ExibirEsconderParametrosApi(IIntegracaoVanOnlineApi apiSelecionada)
        {
            if (apiSelecionada == null)
            {
                lbChaveAutenticacao1Api.Visible = edChaveAutenticacao1Api.Visible =
                    lbChaveAutenticacao2Api.Visible = edChaveAutenticacao2Api.Visible =
                        lbUrlToken.Visible = edUrlTokenApi.Visible =
                            lbUrlProcessoApi.Visible = edUrlProcessoApi.Visible =
                                lbToken.Visible = edTokenApi.Visible =
                                    lbValidadeToken.Visible = edValidadeTokenApi.Visible =
                                        lbCertificado.Visible = cbCertificadoApi.Visible =
                                            cmdTesteComunicacaoAPI.Visible = false;
                return;
            }

            EnumTipoAmbienteProcessoApi tipoDeAmbiente = (EnumTipoAmbienteProcessoApi)(cbTipoAmbienteApi.Selected?.Value ?? 0).To<int>();
            bool ambienteDeTestes = tipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste;


            #region Visualizar/Habilitar parametros de api
            lbChaveAutenticacao1Api.Text = apiSelecionada.LabelChaveAutenticacao1;
            lbChaveAutenticacao1Api.Visible = edChaveAutenticacao1Api.Visible = edChaveAutenticacao1Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao1;
            edChaveAutenticacao1Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao1EhSenha;

            lbChaveAutenticacao2Api.Text = apiSelecionada.LabelChaveAutenticacao2;
            lbChaveAutenticacao2Api.Visible = edChaveAutenticacao2Api.Visible = edChaveAutenticacao2Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao2;
            edChaveAutenticacao2Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao2EhSenha;

            lbChaveAutenticacao3Api.Text = apiSelecionada.LabelChaveAutenticacao3;
            lbChaveAutenticacao3Api.Visible = edChaveAutenticacao3Api.Visible = edChaveAutenticacao3Api.Enabled = apiSelecionada.HabilitaChaveAutenticacao3;
            edChaveAutenticacao3Api.Properties.UseSystemPasswordChar = apiSelecionada.ChaveAutenticacao3EhSenha;

            lbUrlProcessoApi.Visible = edUrlProcessoApi.Visible = apiSelecionada.ExibirUriRegistro;
            edUrlProcessoApi.EditValue = ambienteDeTestes ? apiSelecionada.UriRegistroTeste : apiSelecionada.UriRegistro;

            lbUrlToken.Visible = edUrlTokenApi.Visible = apiSelecionada.ExibirUriToken;
            edUrlTokenApi.EditValue = ambienteDeTestes ? apiSelecionada.UriTokenTeste : apiSelecionada.UriToken;

            lbToken.Text = apiSelecionada.LabelToken;
            lbToken.Visible = edTokenApi.Visible = apiSelecionada.ExibirToken;

            lbValidadeToken.Visible = edValidadeTokenApi.Visible = apiSelecionada.ExibirGravarValidadeToken;

            cmdTesteComunicacaoAPI.Visible = true;

            if (apiSelecionada.HabilitaCertificado)
            {
                PreencherComboCertificadoDaEmpresa();
            }

            lbCertificado.Text = apiSelecionada.LabelCertificado;
            lbCertificado.Visible = cbCertificadoApi.Visible = apiSelecionada.HabilitaCertificado;

            #endregion
        }


        private void PreencherComboCertificadoDaEmpresa()
        {

            cbCertificadoApi.ValidValues.Clear();
            cbCertificadoApi.ComboBoxEditor.Properties.Items.Clear();
            cbCertificadoApi.ValidValues.Add(0, "Nao informada");
            cbCertificadoApi.Select(_vanOnlineApi?.CertificadoApi, BoSearchKey.psk_ByValue);
        }

        private void AlterarFormularioParaAtualizacao(object sender, EventArgs e)
        {
            try
            {
                AtualizaFormParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherControles()
        {
            if (_vanOnlineApi == null) return;
            _formularioVanOnlineApi.PreencherTela(_vanOnlineApi);
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                switch (FormMode)
                {
                    default:
                        Salvar();
                        break;

                    case BoFormMode.fm_OK_MODE:
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void AtualizaFormParaUpdate()
        {
            if (FormMode == BoFormMode.fm_ADD_MODE) return;
            UpdateFormMode(cmdOK, BoFormMode.fm_UPDATE_MODE);
        }

        #endregion

        #region Auto Gerado


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.pageCompany = new DevExpress.XtraTab.XtraTabPage();
            this.gbParamApi = new Obberel.UI.GroupBox();
            this.chkInativo = new Obberel.UI.CheckBox();
            this.edTokenApi = new Obberel.UI.EditMemo();
            this.cmdTesteComunicacaoAPI = new Obberel.UI.Button();
            this.cbTipoAmbienteApi = new Obberel.UI.ComboBox();
            this.cbCertificadoApi = new Obberel.UI.ComboBox();
            this.cbVersaoApi = new Obberel.UI.ComboBox();
            this.edUrlProcessoApi = new Obberel.UI.EditText();
            this.lbTipoAmbienteApi = new Obberel.UI.StaticText();
            this.lbCertificado = new Obberel.UI.StaticText();
            this.lbVersaoApi = new Obberel.UI.StaticText();
            this.edUrlTokenApi = new Obberel.UI.EditText();
            this.descricaoEd = new Obberel.UI.EditText();
            this.codigoEd = new Obberel.UI.EditText();
            this.edChaveAutenticacao3Api = new Obberel.UI.EditText();
            this.edValidadeTokenApi = new Obberel.UI.EditText();
            this.edChaveAutenticacao2Api = new Obberel.UI.EditText();
            this.edChaveAutenticacao1Api = new Obberel.UI.EditText();
            this.lbToken = new Obberel.UI.StaticText();
            this.lbUrlProcessoApi = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.lbUrlToken = new Obberel.UI.StaticText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.lbChaveAutenticacao3Api = new Obberel.UI.StaticText();
            this.lbValidadeToken = new Obberel.UI.StaticText();
            this.lbChaveAutenticacao2Api = new Obberel.UI.StaticText();
            this.lbChaveAutenticacao1Api = new Obberel.UI.StaticText();
            this.gbParamApi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTokenApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoAmbienteApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCertificadoApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVersaoApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUrlProcessoApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUrlTokenApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao3Api.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edValidadeTokenApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao2Api.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao1Api.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(93, 417);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 21);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(12, 417);
            this.cmdOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 21);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "Ok";
            this.cmdOK.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // pageCompany
            // 
            this.pageCompany.Name = "pageCompany";
            this.pageCompany.Size = new System.Drawing.Size(595, 341);
            // 
            // gbParamApi
            // 
            this.gbParamApi.Controls.Add(this.chkInativo);
            this.gbParamApi.Controls.Add(this.edTokenApi);
            this.gbParamApi.Controls.Add(this.cmdTesteComunicacaoAPI);
            this.gbParamApi.Controls.Add(this.cbTipoAmbienteApi);
            this.gbParamApi.Controls.Add(this.cbCertificadoApi);
            this.gbParamApi.Controls.Add(this.cbVersaoApi);
            this.gbParamApi.Controls.Add(this.edUrlProcessoApi);
            this.gbParamApi.Controls.Add(this.lbTipoAmbienteApi);
            this.gbParamApi.Controls.Add(this.lbCertificado);
            this.gbParamApi.Controls.Add(this.lbVersaoApi);
            this.gbParamApi.Controls.Add(this.edUrlTokenApi);
            this.gbParamApi.Controls.Add(this.descricaoEd);
            this.gbParamApi.Controls.Add(this.codigoEd);
            this.gbParamApi.Controls.Add(this.edChaveAutenticacao3Api);
            this.gbParamApi.Controls.Add(this.edValidadeTokenApi);
            this.gbParamApi.Controls.Add(this.edChaveAutenticacao2Api);
            this.gbParamApi.Controls.Add(this.edChaveAutenticacao1Api);
            this.gbParamApi.Controls.Add(this.lbToken);
            this.gbParamApi.Controls.Add(this.lbUrlProcessoApi);
            this.gbParamApi.Controls.Add(this.staticText1);
            this.gbParamApi.Controls.Add(this.lbUrlToken);
            this.gbParamApi.Controls.Add(this.staticText2);
            this.gbParamApi.Controls.Add(this.lbChaveAutenticacao3Api);
            this.gbParamApi.Controls.Add(this.lbValidadeToken);
            this.gbParamApi.Controls.Add(this.lbChaveAutenticacao2Api);
            this.gbParamApi.Controls.Add(this.lbChaveAutenticacao1Api);
            this.gbParamApi.Location = new System.Drawing.Point(12, 12);
            this.gbParamApi.Name = "gbParamApi";
            this.gbParamApi.Size = new System.Drawing.Size(701, 399);
            this.gbParamApi.TabIndex = 5;
            this.gbParamApi.TabStop = false;
            this.gbParamApi.Text = "Configurações";
            // 
            // chkInativo
            // 
            this.chkInativo.AutoSize = true;
            this.chkInativo.DataSourceInformation = null;
            this.chkInativo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkInativo.Location = new System.Drawing.Point(268, 28);
            this.chkInativo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkInativo.Name = "chkInativo";
            this.chkInativo.Size = new System.Drawing.Size(60, 17);
            this.chkInativo.TabIndex = 1;
            this.chkInativo.Text = "Inativo";
            this.chkInativo.UseVisualStyleBackColor = true;
            // 
            // edTokenApi
            // 
            this.edTokenApi.DataSourceInformation = null;
            this.edTokenApi.Location = new System.Drawing.Point(152, 217);
            this.edTokenApi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.edTokenApi.Name = "edTokenApi";
            this.edTokenApi.Properties.AllowMouseWheel = false;
            this.edTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.edTokenApi.Properties.Appearance.Options.UseFont = true;
            this.edTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edTokenApi.Properties.ReadOnly = true;
            this.edTokenApi.Size = new System.Drawing.Size(496, 82);
            this.edTokenApi.TabIndex = 10;
            // 
            // cmdTesteComunicacaoAPI
            // 
            this.cmdTesteComunicacaoAPI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdTesteComunicacaoAPI.Location = new System.Drawing.Point(519, 361);
            this.cmdTesteComunicacaoAPI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdTesteComunicacaoAPI.Name = "cmdTesteComunicacaoAPI";
            this.cmdTesteComunicacaoAPI.Size = new System.Drawing.Size(129, 23);
            this.cmdTesteComunicacaoAPI.TabIndex = 13;
            this.cmdTesteComunicacaoAPI.Text = "Testar Comunicaçao";
            // 
            // cbTipoAmbienteApi
            // 
            this.cbTipoAmbienteApi.DataSourceInformation = null;
            this.cbTipoAmbienteApi.Location = new System.Drawing.Point(152, 92);
            this.cbTipoAmbienteApi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbTipoAmbienteApi.Name = "cbTipoAmbienteApi";
            this.cbTipoAmbienteApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbTipoAmbienteApi.Properties.Appearance.Options.UseFont = true;
            this.cbTipoAmbienteApi.Properties.AutoHeight = false;
            this.cbTipoAmbienteApi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipoAmbienteApi.ShowTextCombo = Obberel.UI.eShowTextCombo.smCode_plus_name;
            this.cbTipoAmbienteApi.Size = new System.Drawing.Size(275, 20);
            this.cbTipoAmbienteApi.TabIndex = 4;
            this.cbTipoAmbienteApi.ValueAlign = Obberel.UI.eValueAlign.Cancel;
            // 
            // cbCertificadoApi
            // 
            this.cbCertificadoApi.DataSourceInformation = null;
            this.cbCertificadoApi.Location = new System.Drawing.Point(152, 325);
            this.cbCertificadoApi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCertificadoApi.Name = "cbCertificadoApi";
            this.cbCertificadoApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbCertificadoApi.Properties.Appearance.Options.UseFont = true;
            this.cbCertificadoApi.Properties.AutoHeight = false;
            this.cbCertificadoApi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCertificadoApi.ShowTextCombo = Obberel.UI.eShowTextCombo.smCode_plus_name;
            this.cbCertificadoApi.Size = new System.Drawing.Size(496, 20);
            this.cbCertificadoApi.TabIndex = 12;
            this.cbCertificadoApi.ValueAlign = Obberel.UI.eValueAlign.Cancel;
            // 
            // cbVersaoApi
            // 
            this.cbVersaoApi.DataSourceInformation = null;
            this.cbVersaoApi.Location = new System.Drawing.Point(152, 49);
            this.cbVersaoApi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbVersaoApi.Name = "cbVersaoApi";
            this.cbVersaoApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbVersaoApi.Properties.Appearance.Options.UseFont = true;
            this.cbVersaoApi.Properties.AutoHeight = false;
            this.cbVersaoApi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbVersaoApi.ShowTextCombo = Obberel.UI.eShowTextCombo.smCode_plus_name;
            this.cbVersaoApi.Size = new System.Drawing.Size(275, 20);
            this.cbVersaoApi.TabIndex = 2;
            this.cbVersaoApi.ValueAlign = Obberel.UI.eValueAlign.Cancel;
            // 
            // edUrlProcessoApi
            // 
            this.edUrlProcessoApi.DataSourceInformation = null;
            this.edUrlProcessoApi.DecimalPlaces = 0;
            this.edUrlProcessoApi.Location = new System.Drawing.Point(152, 194);
            this.edUrlProcessoApi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.edUrlProcessoApi.Name = "edUrlProcessoApi";
            this.edUrlProcessoApi.Properties.AllowMouseWheel = false;
            this.edUrlProcessoApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.edUrlProcessoApi.Properties.Appearance.Options.UseFont = true;
            this.edUrlProcessoApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edUrlProcessoApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edUrlProcessoApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edUrlProcessoApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edUrlProcessoApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edUrlProcessoApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edUrlProcessoApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edUrlProcessoApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edUrlProcessoApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edUrlProcessoApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edUrlProcessoApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edUrlProcessoApi.Properties.AutoHeight = false;
            this.edUrlProcessoApi.Properties.ReadOnly = true;
            this.edUrlProcessoApi.Size = new System.Drawing.Size(496, 17);
            this.edUrlProcessoApi.TabIndex = 9;
            this.edUrlProcessoApi.Visible = false;
            // 
            // lbTipoAmbienteApi
            // 
            this.lbTipoAmbienteApi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbTipoAmbienteApi.LinkedTo = this.cbTipoAmbienteApi;
            this.lbTipoAmbienteApi.Location = new System.Drawing.Point(6, 92);
            this.lbTipoAmbienteApi.Name = "lbTipoAmbienteApi";
            this.lbTipoAmbienteApi.Size = new System.Drawing.Size(146, 20);
            this.lbTipoAmbienteApi.TabIndex = 2;
            this.lbTipoAmbienteApi.Text = "Tipo de Ambiente";
            // 
            // lbCertificado
            // 
            this.lbCertificado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbCertificado.LinkedTo = this.cbCertificadoApi;
            this.lbCertificado.Location = new System.Drawing.Point(6, 325);
            this.lbCertificado.Name = "lbCertificado";
            this.lbCertificado.Size = new System.Drawing.Size(146, 20);
            this.lbCertificado.TabIndex = 0;
            this.lbCertificado.Text = "Certificado";
            // 
            // lbVersaoApi
            // 
            this.lbVersaoApi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbVersaoApi.LinkedTo = this.cbVersaoApi;
            this.lbVersaoApi.Location = new System.Drawing.Point(6, 49);
            this.lbVersaoApi.Name = "lbVersaoApi";
            this.lbVersaoApi.Size = new System.Drawing.Size(146, 20);
            this.lbVersaoApi.TabIndex = 0;
            this.lbVersaoApi.Text = "Versão da API";
            // 
            // edUrlTokenApi
            // 
            this.edUrlTokenApi.DataSourceInformation = null;
            this.edUrlTokenApi.DecimalPlaces = 0;
            this.edUrlTokenApi.Location = new System.Drawing.Point(152, 175);
            this.edUrlTokenApi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.edUrlTokenApi.Name = "edUrlTokenApi";
            this.edUrlTokenApi.Properties.AllowMouseWheel = false;
            this.edUrlTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.edUrlTokenApi.Properties.Appearance.Options.UseFont = true;
            this.edUrlTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edUrlTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edUrlTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edUrlTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edUrlTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edUrlTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edUrlTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edUrlTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edUrlTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edUrlTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edUrlTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edUrlTokenApi.Properties.AutoHeight = false;
            this.edUrlTokenApi.Properties.ReadOnly = true;
            this.edUrlTokenApi.Size = new System.Drawing.Size(496, 17);
            this.edUrlTokenApi.TabIndex = 8;
            this.edUrlTokenApi.Visible = false;
            // 
            // descricaoEd
            // 
            this.descricaoEd.DataSourceInformation = null;
            this.descricaoEd.DecimalPlaces = 0;
            this.descricaoEd.Enabled = false;
            this.descricaoEd.Location = new System.Drawing.Point(152, 72);
            this.descricaoEd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.descricaoEd.Name = "descricaoEd";
            this.descricaoEd.Properties.AllowMouseWheel = false;
            this.descricaoEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.descricaoEd.Properties.Appearance.Options.UseFont = true;
            this.descricaoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.descricaoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.descricaoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.descricaoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.descricaoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.descricaoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.descricaoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.descricaoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.descricaoEd.Properties.AutoHeight = false;
            this.descricaoEd.Properties.ReadOnly = true;
            this.descricaoEd.Size = new System.Drawing.Size(496, 17);
            this.descricaoEd.TabIndex = 3;
            // 
            // codigoEd
            // 
            this.codigoEd.DataSourceInformation = null;
            this.codigoEd.DecimalPlaces = 0;
            this.codigoEd.Enabled = false;
            this.codigoEd.Location = new System.Drawing.Point(152, 29);
            this.codigoEd.Name = "codigoEd";
            this.codigoEd.Properties.AllowMouseWheel = false;
            this.codigoEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoEd.Properties.Appearance.Options.UseFont = true;
            this.codigoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoEd.Properties.AutoHeight = false;
            this.codigoEd.Properties.ReadOnly = true;
            this.codigoEd.Size = new System.Drawing.Size(110, 17);
            this.codigoEd.TabIndex = 0;
            // 
            // edChaveAutenticacao3Api
            // 
            this.edChaveAutenticacao3Api.DataSourceInformation = null;
            this.edChaveAutenticacao3Api.DecimalPlaces = 0;
            this.edChaveAutenticacao3Api.Enabled = false;
            this.edChaveAutenticacao3Api.Location = new System.Drawing.Point(152, 155);
            this.edChaveAutenticacao3Api.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.edChaveAutenticacao3Api.Name = "edChaveAutenticacao3Api";
            this.edChaveAutenticacao3Api.Properties.AllowMouseWheel = false;
            this.edChaveAutenticacao3Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.edChaveAutenticacao3Api.Properties.Appearance.Options.UseFont = true;
            this.edChaveAutenticacao3Api.Properties.Appearance.Options.UseTextOptions = true;
            this.edChaveAutenticacao3Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edChaveAutenticacao3Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao3Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edChaveAutenticacao3Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edChaveAutenticacao3Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edChaveAutenticacao3Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edChaveAutenticacao3Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edChaveAutenticacao3Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao3Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edChaveAutenticacao3Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edChaveAutenticacao3Api.Properties.AutoHeight = false;
            this.edChaveAutenticacao3Api.Size = new System.Drawing.Size(496, 17);
            this.edChaveAutenticacao3Api.TabIndex = 7;
            this.edChaveAutenticacao3Api.Visible = false;
            // 
            // edValidadeTokenApi
            // 
            this.edValidadeTokenApi.DataSourceInformation = null;
            this.edValidadeTokenApi.DecimalPlaces = 0;
            this.edValidadeTokenApi.Location = new System.Drawing.Point(152, 302);
            this.edValidadeTokenApi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.edValidadeTokenApi.Name = "edValidadeTokenApi";
            this.edValidadeTokenApi.Properties.AllowMouseWheel = false;
            this.edValidadeTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.edValidadeTokenApi.Properties.Appearance.Options.UseFont = true;
            this.edValidadeTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edValidadeTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edValidadeTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edValidadeTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edValidadeTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edValidadeTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edValidadeTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edValidadeTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edValidadeTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edValidadeTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edValidadeTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edValidadeTokenApi.Properties.AutoHeight = false;
            this.edValidadeTokenApi.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.edValidadeTokenApi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.edValidadeTokenApi.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.edValidadeTokenApi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.edValidadeTokenApi.Properties.Mask.ShowPlaceHolders = false;
            this.edValidadeTokenApi.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.edValidadeTokenApi.Properties.ReadOnly = true;
            this.edValidadeTokenApi.Size = new System.Drawing.Size(152, 17);
            this.edValidadeTokenApi.TabIndex = 11;
            this.edValidadeTokenApi.Visible = false;
            // 
            // edChaveAutenticacao2Api
            // 
            this.edChaveAutenticacao2Api.DataSourceInformation = null;
            this.edChaveAutenticacao2Api.DecimalPlaces = 0;
            this.edChaveAutenticacao2Api.Enabled = false;
            this.edChaveAutenticacao2Api.Location = new System.Drawing.Point(152, 135);
            this.edChaveAutenticacao2Api.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.edChaveAutenticacao2Api.Name = "edChaveAutenticacao2Api";
            this.edChaveAutenticacao2Api.Properties.AllowMouseWheel = false;
            this.edChaveAutenticacao2Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.edChaveAutenticacao2Api.Properties.Appearance.Options.UseFont = true;
            this.edChaveAutenticacao2Api.Properties.Appearance.Options.UseTextOptions = true;
            this.edChaveAutenticacao2Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edChaveAutenticacao2Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao2Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edChaveAutenticacao2Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edChaveAutenticacao2Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edChaveAutenticacao2Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edChaveAutenticacao2Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edChaveAutenticacao2Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao2Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edChaveAutenticacao2Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edChaveAutenticacao2Api.Properties.AutoHeight = false;
            this.edChaveAutenticacao2Api.Size = new System.Drawing.Size(496, 17);
            this.edChaveAutenticacao2Api.TabIndex = 6;
            this.edChaveAutenticacao2Api.Visible = false;
            // 
            // edChaveAutenticacao1Api
            // 
            this.edChaveAutenticacao1Api.DataSourceInformation = null;
            this.edChaveAutenticacao1Api.DecimalPlaces = 0;
            this.edChaveAutenticacao1Api.Enabled = false;
            this.edChaveAutenticacao1Api.Location = new System.Drawing.Point(152, 115);
            this.edChaveAutenticacao1Api.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.edChaveAutenticacao1Api.Name = "edChaveAutenticacao1Api";
            this.edChaveAutenticacao1Api.Properties.AllowMouseWheel = false;
            this.edChaveAutenticacao1Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.edChaveAutenticacao1Api.Properties.Appearance.Options.UseFont = true;
            this.edChaveAutenticacao1Api.Properties.Appearance.Options.UseTextOptions = true;
            this.edChaveAutenticacao1Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edChaveAutenticacao1Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao1Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edChaveAutenticacao1Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edChaveAutenticacao1Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edChaveAutenticacao1Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edChaveAutenticacao1Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edChaveAutenticacao1Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao1Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edChaveAutenticacao1Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edChaveAutenticacao1Api.Properties.AutoHeight = false;
            this.edChaveAutenticacao1Api.Size = new System.Drawing.Size(496, 17);
            this.edChaveAutenticacao1Api.TabIndex = 5;
            this.edChaveAutenticacao1Api.Visible = false;
            // 
            // lbToken
            // 
            this.lbToken.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbToken.LinkedTo = this.edTokenApi;
            this.lbToken.Location = new System.Drawing.Point(6, 217);
            this.lbToken.Margin = new System.Windows.Forms.Padding(3, 4, 0, 4);
            this.lbToken.Name = "lbToken";
            this.lbToken.Size = new System.Drawing.Size(146, 82);
            this.lbToken.TabIndex = 14;
            this.lbToken.Text = "Token";
            this.lbToken.Visible = false;
            // 
            // lbUrlProcessoApi
            // 
            this.lbUrlProcessoApi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbUrlProcessoApi.LinkedTo = this.edUrlProcessoApi;
            this.lbUrlProcessoApi.Location = new System.Drawing.Point(6, 194);
            this.lbUrlProcessoApi.Name = "lbUrlProcessoApi";
            this.lbUrlProcessoApi.Size = new System.Drawing.Size(146, 17);
            this.lbUrlProcessoApi.TabIndex = 12;
            this.lbUrlProcessoApi.Text = "Url para VAN";
            this.lbUrlProcessoApi.Visible = false;
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.descricaoEd;
            this.staticText1.Location = new System.Drawing.Point(6, 72);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(146, 17);
            this.staticText1.TabIndex = 8;
            this.staticText1.Text = "Descrição da VAN";
            // 
            // lbUrlToken
            // 
            this.lbUrlToken.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbUrlToken.LinkedTo = this.edUrlTokenApi;
            this.lbUrlToken.Location = new System.Drawing.Point(6, 175);
            this.lbUrlToken.Name = "lbUrlToken";
            this.lbUrlToken.Size = new System.Drawing.Size(146, 17);
            this.lbUrlToken.TabIndex = 10;
            this.lbUrlToken.Text = "Url para Token";
            this.lbUrlToken.Visible = false;
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.codigoEd;
            this.staticText2.Location = new System.Drawing.Point(6, 29);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(146, 17);
            this.staticText2.TabIndex = 8;
            this.staticText2.Text = "Código";
            this.staticText2.Visible = false;
            // 
            // lbChaveAutenticacao3Api
            // 
            this.lbChaveAutenticacao3Api.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbChaveAutenticacao3Api.LinkedTo = this.edChaveAutenticacao3Api;
            this.lbChaveAutenticacao3Api.Location = new System.Drawing.Point(6, 155);
            this.lbChaveAutenticacao3Api.Name = "lbChaveAutenticacao3Api";
            this.lbChaveAutenticacao3Api.Size = new System.Drawing.Size(146, 17);
            this.lbChaveAutenticacao3Api.TabIndex = 8;
            this.lbChaveAutenticacao3Api.Text = "Chave de Autencicação 3";
            this.lbChaveAutenticacao3Api.Visible = false;
            // 
            // lbValidadeToken
            // 
            this.lbValidadeToken.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbValidadeToken.LinkedTo = null;
            this.lbValidadeToken.Location = new System.Drawing.Point(6, 302);
            this.lbValidadeToken.Name = "lbValidadeToken";
            this.lbValidadeToken.Size = new System.Drawing.Size(140, 17);
            this.lbValidadeToken.TabIndex = 16;
            this.lbValidadeToken.Text = "Validade do Token";
            this.lbValidadeToken.Visible = false;
            // 
            // lbChaveAutenticacao2Api
            // 
            this.lbChaveAutenticacao2Api.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbChaveAutenticacao2Api.LinkedTo = this.edChaveAutenticacao2Api;
            this.lbChaveAutenticacao2Api.Location = new System.Drawing.Point(6, 135);
            this.lbChaveAutenticacao2Api.Name = "lbChaveAutenticacao2Api";
            this.lbChaveAutenticacao2Api.Size = new System.Drawing.Size(146, 17);
            this.lbChaveAutenticacao2Api.TabIndex = 6;
            this.lbChaveAutenticacao2Api.Text = "Chave de Autencicação 2";
            this.lbChaveAutenticacao2Api.Visible = false;
            // 
            // lbChaveAutenticacao1Api
            // 
            this.lbChaveAutenticacao1Api.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbChaveAutenticacao1Api.LinkedTo = this.edChaveAutenticacao1Api;
            this.lbChaveAutenticacao1Api.Location = new System.Drawing.Point(6, 115);
            this.lbChaveAutenticacao1Api.Name = "lbChaveAutenticacao1Api";
            this.lbChaveAutenticacao1Api.Size = new System.Drawing.Size(146, 17);
            this.lbChaveAutenticacao1Api.TabIndex = 4;
            this.lbChaveAutenticacao1Api.Text = "Chave de Autencicação 1";
            this.lbChaveAutenticacao1Api.Visible = false;
            // 
            // FormVanOnlineApi
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 449);
            this.Controls.Add(this.gbParamApi);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVanOnlineApi";
            this.Text = "VAN para Integração via API";
            this.gbParamApi.ResumeLayout(false);
            this.gbParamApi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTokenApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoAmbienteApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCertificadoApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVersaoApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUrlProcessoApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUrlTokenApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao3Api.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edValidadeTokenApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao2Api.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao1Api.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Button cmdCancel;
        private DevExpress.XtraTab.XtraTabPage pageCompany;
        private GroupBox gbParamApi;
        private EditMemo edTokenApi;
        private Button cmdTesteComunicacaoAPI;
        private ComboBox cbTipoAmbienteApi;
        private ComboBox cbCertificadoApi;
        private ComboBox cbVersaoApi;
        private EditText edUrlProcessoApi;
        private StaticText lbTipoAmbienteApi;
        private StaticText lbCertificado;
        private StaticText lbVersaoApi;
        private EditText edUrlTokenApi;
        private EditText descricaoEd;
        private EditText edChaveAutenticacao3Api;
        private EditText edValidadeTokenApi;
        private EditText edChaveAutenticacao2Api;
        private EditText edChaveAutenticacao1Api;
        private StaticText lbToken;
        private StaticText lbUrlProcessoApi;
        private StaticText staticText1;
        private StaticText lbUrlToken;
        private StaticText lbChaveAutenticacao3Api;
        private StaticText lbValidadeToken;
        private StaticText lbChaveAutenticacao2Api;
        private StaticText lbChaveAutenticacao1Api;
        private EditText codigoEd;
        private StaticText staticText2;
        private CheckBox chkInativo;
        private Button cmdOK;
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
