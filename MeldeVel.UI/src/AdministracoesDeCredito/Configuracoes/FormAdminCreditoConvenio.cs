/*
 * Shows and edits one credit-administration agreement. The constructor settles add or update mode
 * from the agreement's code, resolves its services, wires the combo events and fills the screen.
 * Choosing an entity in cbEntidade drives everything else: whether the layout tab is shown, which
 * layouts are bound to the layout grid, and which extra-information fields and input masks are
 * shown, all taken from the first layout's properties. The handlers share the agreement held in
 * _convenioAdminCredito and the last chosen entity in _entidadeEnum. The services must be resolved
 * before the events are wired or the controls are filled, since both read those service fields.
 */
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.ServicosLayouts;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Sbo.NumeracaoDosDocumentos;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.ParametrosGerais.Certificados;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.UI.AdministracoesDeCredito.Configuracoes
{
    public partial class FormAdminCreditoConvenio : Form
    {
        /// <summary>
        /// Add mode when the agreement's Codigo is 0, update mode otherwise; PreencherControles
        /// loads the saved layouts' properties only in update mode.
        /// </summary>
        private BoFormMode _statusFormulario;

        /// <summary>
        /// Never replaced after construction, but AtualizarCamposConvenioPorEntidade appends to its
        /// LayoutsDoConvenio list, so the grid can end up holding the same list the agreement owns.
        /// </summary>
        private readonly ConvenioAdminCredito _convenioAdminCredito;
        private IServicoDeConvenioAdminCredito _servicoDeConvenioAdminCredito;
        private IServicoAdminCreditoLayout _servicoDeAdminCreditoLayout;
        private IServicoDeContaCorrenteAdminCredito _servicoDeContaCorrenteAdminCredito;
        private IServicoAdminCreditoRemessa _servicoAdminCreditoRemessa;
        private IFormulario<ConvenioAdminCredito> _formularioContratoConvenioAdminCredito;
        /// <summary>
        /// Set from the entity combo on each change; it becomes the enum value 0 when nothing is
        /// selected.
        /// </summary>
        private EntidadeAdminEnum _entidadeEnum;
        private ITodosOsEnumeradores _todosOsEnumeradores;

        private IServicoCertificado _servicoCertificado;
        private readonly IServicoAdministracaoCreditoScore _servicoAdministracaoCreditoScore;
        private readonly IPermissao _permissao;
        private readonly ITodasAsSerieDoParceiroDeNegocio _todasAsSerieDoParceiroDeNegocio;

        private Obberel.UI.ComboBox cbSerieDoCliente;
        private Obberel.UI.StaticText staticText5;
        private Obberel.UI.EditText txtEnderecoEntrega;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.CheckBox cb;
        private Obberel.UI.EditText txtEnderecoCobranca;
        private Obberel.UI.StaticText staticText1;
        private DevExpress.XtraTab.XtraTabPage tblParceiroDeNegocio;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.Button cmdOK;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private Obberel.UI.StaticText descriptionStatic;
        private Obberel.UI.EditText txtDescricao;
        private Obberel.UI.EditText txtID;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.CheckBox ckbInativo;
        private Obberel.UI.ComboBox cbEntidade;
        private Obberel.UI.StaticText lbEntidade;
        private Obberel.UI.EditText txtDataInativacao;
        private Obberel.UI.StaticText staticText32;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.EditText txtDataConvenio;
        private Obberel.UI.EditText txtSequencialRemessa;
        private Obberel.UI.StaticText staticText16;
        private DevExpress.XtraTab.XtraTabPage tblApi;
        private Obberel.UI.GroupBox gbParamApi;
        private Obberel.UI.Button btnCriarCamposUsuario;
        private Obberel.UI.ComboBox cbCertificadoApi;
        private Obberel.UI.StaticText lbCertificado;
        private Obberel.UI.Button cmdTesteComunicacaoApi;
        private Obberel.UI.ComboBox cbTipoAmbienteApi;
        private Obberel.UI.ComboBox cbVersaoApi;
        private Obberel.UI.EditText edUrlRegistroApi;
        private Obberel.UI.StaticText lbTipoAmbienteApi;
        private Obberel.UI.StaticText lbVersaoApi;
        private Obberel.UI.EditText edUrlTokenApi;
        private Obberel.UI.EditText edChaveAutenticacao3Api;
        private Obberel.UI.EditText edValidadeTokenApi;
        private Obberel.UI.EditText edChaveAutenticacao2Api;
        private Obberel.UI.EditText edChaveAutenticacao1Api;
        private Obberel.UI.StaticText lbToken;
        private Obberel.UI.EditMemo edTokenApi;
        private Obberel.UI.StaticText lbUrlRegistroApi;
        private Obberel.UI.StaticText lbUrlToken;
        private Obberel.UI.StaticText lbChaveAutenticacao3Api;
        private Obberel.UI.StaticText lbValidadeToken;
        private Obberel.UI.StaticText lbChaveAutenticacao2Api;
        private Obberel.UI.StaticText lbChaveAutenticacao1Api;
        private Obberel.UI.CheckBox chkHabilitaOnlineApi;
        private DevExpress.XtraTab.XtraTabPage tblEmpresas;
        private Obberel.UI.Button btnRemover;
        private Obberel.UI.Button btnImportFiliais;
        private Obberel.UI.DataGrid grdEmpresas;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewEmpresas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraTab.XtraTabPage tbConvenioLayout;
        private Obberel.UI.DataGrid grdLayout;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewLayout;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraTab.XtraTabPage tblArquivo;
        private Obberel.UI.StaticText lbVencimento;
        private Obberel.UI.EditText txtDiasVencidos;
        private Obberel.UI.StaticText staticText12;
        private Obberel.UI.StaticText lbOutrasInfo3;
        private Obberel.UI.EditText txtOutrasInfo3;
        private Obberel.UI.StaticText lbOutrasInfo2;
        private Obberel.UI.EditText txtOutrasInfo2;
        private Obberel.UI.StaticText lbOutrasInfo1;
        private Obberel.UI.EditText txtOutrasInfo1;
        private Obberel.UI.StaticText lbCodigoConvenio;
        private Obberel.UI.EditText txtCodigoConvenio;
        private Obberel.UI.TabControl tblMain;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Opens the agreement settings screen; with no agreement given, a new one is used, as the
        /// list's "Novo" makes it, so the form opens in add mode.
        /// </summary>
        public FormAdminCreditoConvenio(ConvenioAdminCredito convenioAdminCredito = null)
        {
            // The service is resolved inline here because _servicoDeConvenioAdminCredito is only
            // assigned later, in CarregarDadosAuxiliares.
            _convenioAdminCredito = convenioAdminCredito ?? this.Resolve<IServicoDeConvenioAdminCredito>().NovoConvenio();

            InitializeComponent();

            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.AdminCreditoConfiguracaoConvenio, TipoDePermissaoEnum.Desenvolvedor, true);

            _servicoAdministracaoCreditoScore = this.Resolve<IServicoAdministracaoCreditoScore>();
            _todasAsSerieDoParceiroDeNegocio = this.Resolve<ITodasAsSerieDoParceiroDeNegocio>();

            // The order matters: the mode needs _convenioAdminCredito, which is already set, and
            // the fill step at the end needs the services from CarregarDadosAuxiliares and the
            // handlers from AssinarEventos to be in place.
            AtualizarStatusFormulario();
            CarregarDadosAuxiliares();
            AssinarEventos();
            PrepararFormulario();
            FormatarGrids();
            PreencherControles();
        }

        private void AssinarEventos()
        {
            // Wired before the combos are filled, so any change event raised when the saved values
            // are selected reaches these handlers.
            cbEntidade.SelectedValueChanged += cbEntidade_OnSelectedValueChanged;
            cbVersaoApi.SelectedValueChanged += CbVersaoApi_EditValueChanged;
            cbTipoAmbienteApi.SelectedValueChanged += CbTipoAmbienteApi_EditValueChanged;
        }

        private void FormatarGrids()
        {
            FormatarGridConvenioLayout();
            FormatarGridEmpresas();
        }

        private void AtualizarStatusFormulario()
        {
            // For example, a new agreement with Codigo 0 gives fm_ADD_MODE, and a saved one with
            // Codigo 15 gives fm_UPDATE_MODE; cmdOK is then set to match that mode.
            _statusFormulario = _convenioAdminCredito.Codigo == 0 ? BoFormMode.fm_ADD_MODE : BoFormMode.fm_UPDATE_MODE;
            UpdateFormMode(cmdOK, _statusFormulario);
        }

        private void CarregarDadosAuxiliares()
        {
            _servicoDeConvenioAdminCredito = this.Resolve<IServicoDeConvenioAdminCredito>();
            _servicoDeAdminCreditoLayout = this.Resolve<IServicoAdminCreditoLayout>();
            _servicoDeContaCorrenteAdminCredito = this.Resolve<IServicoDeContaCorrenteAdminCredito>();
            _servicoAdminCreditoRemessa = this.Resolve<IServicoAdminCreditoRemessa>();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _servicoCertificado = this.Resolve<IServicoCertificado>();
        }

        private void PreencherControles()
        {
            _formularioContratoConvenioAdminCredito.PreencherTela(_convenioAdminCredito);
            PreencherComboEntidade();
            PreencherComboSerieDoCliente();

            // In add mode the extra-information fields keep their designer state until an entity
            // is chosen.
            if (_statusFormulario == BoFormMode.fm_UPDATE_MODE)
                PreencherPropriedadeDoLayout(_convenioAdminCredito.LayoutsDoConvenio);
        }


        private void PreencherComboEntidade()
        {
            // Each enum entry becomes one combo item, keyed by its ID converted to int and shown
            // by its Description.
            var tiposDeParceirosDeNegocio = _todosOsEnumeradores.ObterTodos<EntidadeAdminEnum>();

            cbEntidade.ValidValues.Clear();

            tiposDeParceirosDeNegocio.ForEach(tipo =>
            {
                cbEntidade.ValidValues.Add(tipo.ID.To<int>(), tipo.Description);
            });

            // Selects the agreement's saved entity, so the screen opens on the stored value.
            cbEntidade.Select(_convenioAdminCredito.EntidadeId);
        }

        private void PreencherComboSerieDoCliente()
        {
            var series = _todasAsSerieDoParceiroDeNegocio.ObterTodosDosClientes();

            // The placeholder goes in at position 0 so it is listed first; its Serie is left at
            // the type's default.
            series.Insert(0, new SerieDoParceiroDeNegocio { Descricao = "Não Informado" });

            cbSerieDoCliente.ValidValues.Clear();
            series.ForEach(tipo =>
            {
                // The series described exactly "Manual" is never offered; the comparison is
                // case-sensitive.
                if (tipo.Descricao == "Manual") return;
                cbSerieDoCliente.ValidValues.Add(tipo.Serie, tipo.Descricao);
            });

            // Falls back to the string "0" when the agreement has no customer series set.
            cbSerieDoCliente.Select(_convenioAdminCredito?.SerieDoCliente ?? 0.ToString());
        }

        private void cbEntidade_OnSelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores calls whose sender is not a combo box.
                if (!(sender is ComboBox)) return;

                // When the combo has no selection, Value is null and the entity becomes 0.
                _entidadeEnum = (EntidadeAdminEnum)(cbEntidade.Selected?.Value ?? 0);

                // The service decides from the entity whether the layout tab is shown.
                tbConvenioLayout.PageVisible = _servicoDeConvenioAdminCredito.ExibirLayoutSeNecessario(_entidadeEnum);

                AtualizarCamposConvenioPorEntidade();
                PreencherComboVersaoApiSeNecessario();
            }
            catch (Exception exception)
            {
                // Errors are shown to the user and not rethrown, so a failing service leaves the
                // form open in whatever state it had reached.
                this.ShowMessageError(exception, false);
            }

        }

        private void AtualizarCamposConvenioPorEntidade()
        {
            // The Boleto entity uses no layouts: passing an empty list hides the three
            // extra-information pairs and unbinds the layout grid. It also returns before the
            // company grid is rebound.
            if (_entidadeEnum == EntidadeAdminEnum.Boleto)
            {
                PreencherPropriedadeDoLayout(new List<ConvenioAdminCreditoLayout>());
                return;
            }

            try
            {
                var layoutsPorEntidade = _servicoDeAdminCreditoLayout.ObterPorEntidade(_entidadeEnum);
                // Keeps the entity's layouts whose Layout value the agreement lacks. For example,
                // if the entity has A, B and C and the agreement has A, the result is B and C.
                var layoutsASeremAdicionados = layoutsPorEntidade.Where(layout =>
                                                    _convenioAdminCredito.LayoutsDoConvenio.Any(layoutExistente =>
                                                        layoutExistente.Layout == layout.Layout) == false)
                                                            .ToList();

                // The agreement's own list grows only when the chosen entity is the one already
                // saved on it. Choosing another entity only displays that entity's layouts and
                // leaves the agreement untouched.
                if (_convenioAdminCredito.EntidadeEnum == _entidadeEnum)
                    _convenioAdminCredito.LayoutsDoConvenio.AddRange(layoutsASeremAdicionados);

                var layoutASerExibidos = _convenioAdminCredito.EntidadeEnum == _entidadeEnum
                    ? _convenioAdminCredito.LayoutsDoConvenio
                    : layoutsPorEntidade;

                ViewLayout.BeginDataUpdate();
                ViewLayout.BeginUpdate();

                // Each displayed layout gets its next file name filled in before it is bound to
                // the grid.
                layoutASerExibidos
                    .ForEach(l => PreencherProximoNomeDeArquivo(l));

                grdLayout.DataSource = (layoutASerExibidos);
                ViewLayout.BestFitColumns();

                // The company grid shows the agreement's branches whichever entity is chosen.
                grdEmpresas.DataSource = _convenioAdminCredito.FiliaisDoConvenio;
                ViewEmpresas.BestFitColumns();

                // If the displayed list is empty, this call unbinds the layout grid again right
                // after the binding above.
                PreencherPropriedadeDoLayout(layoutASerExibidos);
            }
            finally
            {
                // The finally block ends both grid updates even when a service call above throws.
                ViewLayout.EndDataUpdate();
                ViewLayout.EndUpdate();
            }
        }

        private void PreencherPropriedadeDoLayout(List<ConvenioAdminCreditoLayout> layoutDoConvenio)
        {
            // With no layouts, all three extra-information pairs are hidden and the layout grid is
            // cleared; the masks are left as they were.
            if (!layoutDoConvenio.Any())
            {
                txtOutrasInfo1.Visible = false;
                lbOutrasInfo1.Visible = false;
                txtOutrasInfo2.Visible = false;
                lbOutrasInfo2.Visible = false;
                txtOutrasInfo3.Visible = false;
                lbOutrasInfo3.Visible = false;
                grdLayout.DataSource = null;
                return;
            }

            // Only the first layout decides the labels, field visibility and masks for the whole
            // screen.
            var layout = layoutDoConvenio?.FirstOrDefault().Layout;
            var propriedade = _servicoDeContaCorrenteAdminCredito.ObterPropriedadeAdminCredito(layout);

            // When the layout has no extra information, the labels and their visibility are not
            // touched, so they keep whatever state an earlier entity left.
            if (propriedade.TemOutrasInformacoes)
            {
                lbOutrasInfo1.Text = propriedade.OutrasInformacao1Label;
                lbOutrasInfo2.Text = propriedade.OutrasInformacao2Label;
                lbOutrasInfo3.Text = propriedade.OutrasInformacao3Label;

                // A field and its label are shown only when the label text has non-blank
                // characters. For example, a label of "  " trims to empty, so both are hidden.
                txtOutrasInfo1.Visible = lbOutrasInfo1.Visible = !string.IsNullOrEmpty(propriedade.OutrasInformacao1Label?.Trim());
                txtOutrasInfo2.Visible = lbOutrasInfo2.Visible = !string.IsNullOrEmpty(propriedade.OutrasInformacao2Label?.Trim());
                txtOutrasInfo3.Visible = lbOutrasInfo3.Visible = !string.IsNullOrEmpty(propriedade.OutrasInformacao3Label?.Trim());
            }

            // The masks are applied whether or not the layout has extra information, including to
            // the agreement code field.
            AtribuirMascaraDePropriedades((PropriedadeAdminCredito)propriedade);
        }

        private void AtribuirMascaraDePropriedades(PropriedadeAdminCredito propriedadesAdminCredito)
        {
            AtribuirMascara(txtCodigoConvenio, propriedadesAdminCredito.ConvenioMascara);
            AtribuirMascara(txtOutrasInfo1, propriedadesAdminCredito.OutrasInformacao1Mascara);
            AtribuirMascara(txtOutrasInfo2, propriedadesAdminCredito.OutrasInformacao2Mascara);
            AtribuirMascara(txtOutrasInfo3, propriedadesAdminCredito.OutrasInformacao3Mascara);
        }

        private void AtribuirMascara(DevExpress.XtraEditors.TextEdit textBox, string mask)
        {
            // EhUmRegex chooses between DevExpress's regular-expression masks and its simpler
            // Regular masks for the same mask string. UseMaskAsDisplayFormat then shows the value
            // formatted by that mask when the editor is not focused.
            MaskType maskType = mask.EhUmRegex() ? MaskType.RegEx : MaskType.Regular;
            textBox.Properties.Mask.MaskType = maskType;
            textBox.Properties.Mask.EditMask = mask;
            textBox.Properties.Mask.UseMaskAsDisplayFormat = true;
        }
    }
}
