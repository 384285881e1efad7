/*
 * Lets the user edit one TemplateEmail on three tabs: the template fields, the linked companies
 * and the payment-slip statuses. The constructor keeps the template, builds the controls and runs
 * PrepararFormulario, which resolves the services, pairs template properties with controls, hooks
 * the change handlers and loads the template into the screen. Any edit turns the OK button into a
 * save button. Saving copies the controls back into the same _templateEmail and passes it to the
 * template service. The subject preview and field list build sample data from _empresaLocal, and
 * the two grids edit the template's own lists directly.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos;
using Form = Obberel.UI.Form;
using CheckBox = Obberel.UI.CheckBox;
using ComboBox = Obberel.UI.ComboBox;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.Emails
{
    /// <summary>
    /// A modal editor for one TemplateEmail. The caller reads DialogResult, which is OK only when
    /// the user presses OK in OK mode, that is after a successful save.
    /// </summary>
    public class FormTemplateEmailEditar : Form
    {
        private IServicoDeTemplateEmail _servicoDeTemplateEmail;
        private IEmpresaLocalLogada _empresaLocalLogada;
        /// <summary>
        /// The companies sharing the logged-in company's database, loaded once in
        /// CarregarDadosAuxiliares.
        /// </summary>
        private List<EmpresaLocal> _empresasLocals;
        /// <summary>
        /// May be null when no company matches. The preview and field-list handlers then throw, and
        /// their catch blocks show the error.
        /// </summary>
        private EmpresaLocal _empresaLocal;
        private List<BaseParaEnumerador<TemplateEmailTipoEnum>> _tiposDeTemplate;
        private List<BaseParaEnumerador<TemplateTipoEnvioEnum>> _tiposDeEnvio;
        /// <summary>
        /// Template type ids, as ints, whose type-specific controls and status tab stay visible.
        /// Both PrepararFormulario and CboTipo_SelectedValueChanged check it.
        /// </summary>
        private List<int> _tiposParaMostra;
        private IServicoDeBaixarContaAReceber _servicoDeBaixarContaAReceber;
        /// <summary>
        /// Pairs each TemplateEmail property with its control. It fills the screen from the
        /// template, copies the controls back and reports edits, and it exists only after
        /// FormatarControles has run.
        /// </summary>
        private Pagamentos.Extensoes.IFormulario<TemplateEmail> _formularioTemplateEmail;
        private IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private IServicoDeEnvioDeEmail _servicoDeEnvioDeEmail;
        /// <summary>
        /// The one object the whole form reads and writes. It is the caller's instance, so what is
        /// written into it stays there after the form closes.
        /// </summary>
        private TemplateEmail _templateEmail;

        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.TabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage pgTemplate;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.CheckBox chkDoNotSendAttachment;
        private Obberel.UI.EditTextButton editTextButton1;
        private Obberel.UI.EditTextButton txtDescricao;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditTextButton txtNumeroDeDias;
        private Obberel.UI.StaticText lbAssuntoPersonalizado;
        private Obberel.UI.StaticText lbMensagemPersonalizada;
        private Obberel.UI.StaticText lbNumeroDeDias;
        private Obberel.UI.EditTextButton txtCodigo;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditDateTime dataCadastroEdit;
        private Obberel.UI.StaticText lbDataCadastro;
        private Obberel.UI.EditMemo txtMassageCustom;
        private Obberel.UI.Button cmdsubjectEmailTest;
        private Obberel.UI.CheckBox chkDiasParaEnvioAutomatico;
        private Obberel.UI.EditMemo txtsubjectCustom;
        private DevExpress.XtraTab.XtraTabPage pgVinculoEmpresa;
        private Obberel.UI.DataGrid grdTemplateEmailVinculoEmpresa;
        private DevExpress.XtraGrid.Views.Grid.GridView viewTemplateEmailVinculoEmpresa;
        private Obberel.UI.CheckBox chkInativo;
        private DevExpress.XtraTab.XtraTabPage pgStatusBoleto;
        private Obberel.UI.DataGrid gridStatusBoletos;
        private DevExpress.XtraGrid.Views.Grid.GridView viewStatusBoletos;
        private Obberel.UI.CheckBox chkEnviarEmAnexoDanfe;
        private Obberel.UI.ComboBox cboTipo;
        private Obberel.UI.StaticText lbTipo;
        private Obberel.UI.Button cmdListaCampos;
        private Obberel.UI.CheckBox chkEnviarEmAnexoXml;
        private Obberel.UI.EditTextButton txtDiasItervaloEnvioRecorrente;
        private Obberel.UI.StaticText lbCobrancaRecorrenteDias;
        private Obberel.UI.CheckBox chkCobrancaRecorrente;
        private Obberel.UI.Button cmdListaCustomizada;
        private Obberel.UI.ComboBox cboTipoDeEnvio;
        private Obberel.UI.StaticText staticText3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// _templateEmail has to be set before PrepararFormulario, because every step there reads
        /// it, for example Codigo, TipoId and the grid lists.
        /// </summary>
        public FormTemplateEmailEditar(TemplateEmail templateEmail)
        {
            _templateEmail = templateEmail;
            // Creates the controls; without them the binding map, the event hooks and the fills in
            // PrepararFormulario would have nothing to work on.
            InitializeComponent();
            PrepararFormulario();
        }

        /// <summary>
        /// Hooked after the binding map exists and before the template is loaded. Loading values
        /// into the controls can therefore raise these handlers, and their visibility rules see the
        /// loaded values.
        /// </summary>
        private void AssinarEventosControles()
        {
            // Each time automatic sending is ticked or cleared, the day-count label and box are
            // shown or hidden to match.
            chkDiasParaEnvioAutomatico.CheckedChanged += (s, e) =>
            {
                // The pattern match only gives the sender a typed name; the handler is attached
                // only to this checkbox.
                if (!(s is CheckBox chkTemplateDiasParaEnvioAutomatico))
                    return;

                ControleVisivel(chkTemplateDiasParaEnvioAutomatico.Checked);

                // Turning the option off resets the day count to zero, so a stale number from a
                // previous edit is not saved along with a disabled option.
                if (!chkTemplateDiasParaEnvioAutomatico.Checked)
                    txtNumeroDeDias.EditValue = 0m;
            };

            // Every control in the binding map now reports its changes, switching the OK button
            // into save mode as soon as the user edits anything.
            _formularioTemplateEmail.AdicionarControleDeAlteracao(AtualizarStatusFormulario_CheckedChanged);
            // Every change to the day count runs the recurring-send visibility rule, including
            // changes made by code, such as the reset to zero above.
            txtNumeroDeDias.EditValueChanged += TxtNumeroDeDias_EditValueChanged;
        }

        /// <summary>
        /// Shows or hides the recurring-send checkbox, its interval box and the "dias" label,
        /// depending on the automatic-send day count.
        /// </summary>
        private void TxtNumeroDeDias_EditValueChanged(object sender, EventArgs e)
        {
            if (!(sender is EditTextButton textNumeroDeDias))
                return;

            // An empty box or a lone minus sign is a number still being typed, so the handler
            // waits rather than converting it and toggling visibility on every keystroke.
            if (string.IsNullOrEmpty(textNumeroDeDias?.Text) || textNumeroDeDias?.Text == "-")
                return;

            // A zero or negative value counts as the trigger here: despite the variable name, true
            // means the day count is zero or below, and then the recurring-send controls are hidden.
            // For example 5 keeps them visible, while -3 hides them.
            var isIntervaloEnvioRecorrenteValido = (textNumeroDeDias.EditValue ?? 0m).To<int>() <= 0;

            // The three controls are set in one chained assignment, so they always share one
            // visibility.
            chkCobrancaRecorrente.Visible = txtDiasItervaloEnvioRecorrente.Visible = lbCobrancaRecorrenteDias.Visible = !isIntervaloEnvioRecorrenteValido;

            // Hiding the recurring checkbox is not enough on its own; it is also unchecked so that
            // a hidden, still-checked value does not get written back into the template by
            // PreencherClasse.
            if (isIntervaloEnvioRecorrenteValido && chkCobrancaRecorrente.Checked && !chkCobrancaRecorrente.Visible)
            {
                // Setting Checked here goes through the checkbox's change tracking, so the form
                // may move into save mode.
                chkCobrancaRecorrente.Checked = false;
            }
        }

        /// <summary>
        /// The handler given to the binding map's change tracking. It only recomputes the OK button
        /// mode.
        /// </summary>
        private void AtualizarStatusFormulario_CheckedChanged(object sender, EventArgs e)
        {
            AtualizarStatusFormulario();
        }

        /// <summary>
        /// Does the same as the handler above, for editors that report EditValueChanged.
        /// </summary>
        private void AtualizarStatusFormulario_EditValueChanged(object sender, EventArgs e)
        {
            AtualizarStatusFormulario();
        }

        /// <summary>
        /// Runs after every kind of edit: fields, grid cells, removing or picking a company, and
        /// opening the custom list. After a save has set OK mode, the next edit sets add or update
        /// mode again, based on Codigo at that moment.
        /// </summary>
        private void AtualizarStatusFormulario()
        {
            // A nonzero Codigo means the template already exists and is edited in update mode; a
            // zero Codigo means it is new and will be added.
            if (_templateEmail.Codigo != 0)
                UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
            else
                UpdateFormMode(cmdOk, BoFormMode.fm_ADD_MODE);
        }

        /// <summary>
        /// Runs once while the form opens and again after each save, so the screen shows the
        /// template as the service left it.
        /// </summary>
        private void PreencherControles()
        {
            // A new template arrives with DateTime.MinValue, which the date editor would show as a
            // meaningless date, so the current time is used instead.
            if (_templateEmail.DataCadastro == DateTime.MinValue) _templateEmail.DataCadastro = DateTime.Now;

            PreencherTela();
            PreencherGrids();
        }

        /// <summary>
        /// The grids are bound to the template's lists themselves, not to copies. A row added,
        /// edited or removed in a grid goes straight into TemplateEmailVinculoEmpresas or
        /// StatusBoletos.
        /// </summary>
        private void PreencherGrids()
        {
            grdTemplateEmailVinculoEmpresa.DataSource = _templateEmail.TemplateEmailVinculoEmpresas;
            gridStatusBoletos.DataSource = _templateEmail.StatusBoletos;
            
            // Sizes each column to its content after the data is bound, so the widths fit the
            // loaded rows.
            viewTemplateEmailVinculoEmpresa.BestFitColumns();
            viewStatusBoletos.BestFitColumns();
        }

        private void PreencherTela()
        {
            // Fills every control in the binding map from the template, the two combos included.
            _formularioTemplateEmail.PreencherTela(_templateEmail);

            // The combos are selected again by id after the general fill, so each shows the entry
            // that matches the stored TipoId and TipoDeEnvio.
            cboTipo.Select(_templateEmail.TipoId);
            cboTipoDeEnvio.Select(_templateEmail.TipoDeEnvio);
        }

        /// <summary>
        /// The order matters. Services and enumerator lists must exist before FormatarControles
        /// fills the combos. The binding map built there must exist before AssinarEventosControles
        /// hooks change tracking. Fields are filled only after that, so the visibility rules at the
        /// end read the loaded template rather than defaults.
        /// </summary>
        private void PrepararFormulario()
        {
            // Services and lists come first, because the combos and the preview need them.
            CarregarDadosAuxiliares();
            FormatarControles();
            AssinarEventosControles();
            PreencherControles();
            // The day-count box follows the loaded checkbox here as well, in case loading the
            // checkbox did not raise its change event.
            ControleVisivel(chkDiasParaEnvioAutomatico.Checked);
            // Loading values can fire the change handlers and put the form in save mode. This call
            // sets the starting mode from Codigo: add for a new template, update for an existing
            // one.
            AtualizarStatusFormulario();
            // Only CobrancaBancaria is in _tiposParaMostra, so every other template type hides the
            // status tab, the automatic-send and attachment options and the custom-list button.
            MostraControlesDeAcordoComTipoTemplate(_tiposParaMostra.Contains(_templateEmail.TipoId));
            // This call comes after MostraControlesDeAcordoComTipoTemplate because both methods
            // set chkEnviarEmAnexoXml.Visible. Whichever runs last decides the result, so WhatsApp
            // delivery hides the XML option even for a CobrancaBancaria template.
            MostraControlesParaTemplateWhatsap(_templateEmail.TipoDeEnvio);
        }

        /// <summary>
        /// Takes the delivery-type id. It is called with the stored TipoDeEnvio when the form opens
        /// and with the combo's value whenever the delivery type changes.
        /// </summary>
        private void MostraControlesParaTemplateWhatsap(int tipoId)
        {
            // Delivery type 1 is treated as WhatsApp. With WhatsApp the subject box is relabelled
            // as the message, and the body memo and attachment options are hidden.
            var eWhatsapp = tipoId == 1;

            lbAssuntoPersonalizado.Text = eWhatsapp ? "Mensagem personalizada" : "Assunto de e-mail personalizado";
            cmdsubjectEmailTest.Text = eWhatsapp ? "Prévia Mensagem" : "Prévia do assunto";
            // The body memo and the option to leave out attachments are hidden for WhatsApp and
            // shown for every other delivery type.
            chkDoNotSendAttachment.Visible = txtMassageCustom.Visible = !eWhatsapp;
            lbMensagemPersonalizada.Visible = chkEnviarEmAnexoXml.Visible = !eWhatsapp;
        }

        /// <summary>
        /// Shows or hides the status tab, the automatic-send checkbox, both attachment checkboxes
        /// and the custom-list button together.
        /// </summary>
        private void MostraControlesDeAcordoComTipoTemplate(bool mostraCampos)
        {
            pgStatusBoleto.PageVisible = chkDiasParaEnvioAutomatico.Visible =  
                chkEnviarEmAnexoDanfe.Visible = chkEnviarEmAnexoXml.Visible = cmdListaCustomizada.Visible = mostraCampos;

            // Hiding the automatic-send checkbox also unchecks it. Through its CheckedChanged
            // handler this hides the day count and resets it to zero, so a template type that does
            // not support the feature cannot keep a value for it.
            if (!mostraCampos) 
                chkDiasParaEnvioAutomatico.Checked = false;
        }

        /// <summary>
        /// Only changes visibility. Resetting the day count is done by the checkbox handler.
        /// </summary>
        private void ControleVisivel(bool visivel)
        {
            lbNumeroDeDias.Visible = txtNumeroDeDias.Visible = visivel;
        }

        /// <summary>
        /// Grid columns are set up first. The binding map is built next, and only then are the
        /// combos given their values and handlers.
        /// </summary>
        private void FormatarControles()
        {
            FormatarGridTemplateEmailVinculoEmpresa();

            FormatarGridTemplateEmailStatusBoletos();

            // Each Para line links one property to one control. A property left out here is
            // neither loaded, saved nor tracked for changes.
            _formularioTemplateEmail = this.DefinirControlesPara<TemplateEmail>()
                .Para(c => c.Codigo, txtCodigo)
                .Para(c => c.TipoId, cboTipo)
                .Para(c => c.Descricao, txtDescricao)
                .Para(c => c.EmailAssuntoCustomizado, txtsubjectCustom)
                .Para(c => c.EmailMensagemCustomizada, txtMassageCustom)
                .Para(c => c.DataCadastro, dataCadastroEdit)
                .Para(c => c.DiasParaEnvioAutomatico, chkDiasParaEnvioAutomatico)
                .Para(c => c.NumeroDiasParaEnvio, txtNumeroDeDias)
                .Para(c => c.EmailNaoEnviarDocumentoEmAnexo, chkDoNotSendAttachment)
                .Para(c => c.Inativo, chkInativo)
                .Para(c => c.EnviarEmAnexoDanfeXml, chkEnviarEmAnexoDanfe)
                .Para(c => c.EnviarEmAnexoXml, chkEnviarEmAnexoXml)
                .Para(c => c.EnvioRecorrente, chkCobrancaRecorrente)
                .Para(c => c.DiasItervaloEnvioRecorrente, txtDiasItervaloEnvioRecorrente)
                .Para(c => c.TipoDeEnvio, cboTipoDeEnvio);

            // The combos get their entries after the map is built; PreencherTela selects from
            // these entries later, so they must exist first.
            PrepararControleTipoTemplate();
            PreencherControleTipoDeEnvio();
        }

        /// <summary>
        /// Fills the delivery-type combo from the enumerator list and hooks its change handler. It
        /// runs once, from FormatarControles.
        /// </summary>
        private void PreencherControleTipoDeEnvio()
        {
            // Clearing first keeps the combo from holding anything but the current enumerator
            // entries.
            cboTipoDeEnvio.ValidValues.Clear();
            // Each entry stores the enumerator ID as an int value and shows its Description; the
            // value is what the binding map and the WhatsApp check read.
            _tiposDeEnvio.ForEach(t => cboTipoDeEnvio.ValidValues.Add(t.ID.To<int>(), t.Description));

            cboTipoDeEnvio.SelectedValueChanged += CboTipoDeEnvio_SelectedValueChanged;
        }

        /// <summary>
        /// Changing the delivery type updates the WhatsApp layout at once, without waiting for a
        /// save.
        /// </summary>
        private void CboTipoDeEnvio_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!(sender is ComboBox cboTipoDeEnvioAux))
                return;

            // A cleared selection falls back to 0, which is not the WhatsApp value, so the e-mail
            // layout is shown.
            int tipoId = (cboTipoDeEnvioAux.Selected?.Value ?? 0m).To<int>();
            MostraControlesParaTemplateWhatsap(tipoId);
        }

        /// <summary>
        /// Fills the template-type combo the same way as the delivery-type combo and hooks its
        /// change handler.
        /// </summary>
        private void PrepararControleTipoTemplate()
        {
            cboTipo.ValidValues.Clear();
            _tiposDeTemplate.ForEach(t => cboTipo.ValidValues.Add(t.ID.To<int>(), t.Description));

            cboTipo.SelectedValueChanged += CboTipo_SelectedValueChanged;
        }

        /// <summary>
        /// Changing the template type shows or hides the type-specific controls at once.
        /// </summary>
        private void CboTipo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!(sender is ComboBox cboTipoAux))
                return;

            // A cleared selection falls back to 0. Since 0 is not in _tiposParaMostra, the
            // type-specific controls are hidden.
            int tipoId = (cboTipoAux.Selected?.Value ?? 0m).To<int>();

            MostraControlesDeAcordoComTipoTemplate(_tiposParaMostra.Contains(tipoId));
        }

        /// <summary>
        /// Only the Sel column is followed by PermitirEdicao. The user ticks Sel to choose the
        /// statuses saved with the template.
        /// </summary>
        private void FormatarGridTemplateEmailStatusBoletos()
        {
            viewStatusBoletos.DefinirColunasCom<TemplateEmailStatusBoleto>()
                .IncluirCampo(c => c.Selecionado, "Sel", false).ComoBooleano()
                .PermitirEdicao()
                .IncluirCampo(c => c.StatusId, "Código", false).ComoNumerico()
                .IncluirCampo(c => c.StatusDesc, "Descrição", false);

            // Any cell edit in the status grid marks the form as changed, since those selections
            // are saved with the template.
            viewStatusBoletos.ValidatingEditor += (s, e) => 
            {
                AtualizarStatusFormulario();
            };

        }

        /// <summary>
        /// Both the company id and the company name columns can be edited, and each gets a company
        /// pick list.
        /// </summary>
        private void FormatarGridTemplateEmailVinculoEmpresa()
        {
            viewTemplateEmailVinculoEmpresa.DefinirColunasCom<TemplateEmailVinculoEmpresa>()
                .IncluirCampo(c => c.EmpresaId, "Empresa", false).PermitirEdicao()
                .IncluirCampo(c => c.EmpresaNome, "Nome Empresa", false).PermitirEdicao();

            // The pick lists are attached after the columns exist, because they look the columns
            // up by field name.
            CriarListaDeSelecacaoEmprsas();

            // The delete menu removes a company row. Afterwards AposClicarRemoverEmpresa marks the
            // form as changed.
            viewTemplateEmailVinculoEmpresa.IncluirMenuDeExclusao(AposClicarRemoverEmpresa);
        }

        private void AposClicarRemoverEmpresa(object arg1, EventArgs arg2)
        {
            AtualizarStatusFormulario();
        }

        /// <summary>
        /// Both columns share one company source. The id column is matched on Codigo and the name
        /// column on NomeDaEmpresa, and both call AposSelecionarEmpresa, so a pick in either column
        /// fills both.
        /// </summary>
        private void CriarListaDeSelecacaoEmprsas()
        {
            var empresaLocals = this.Resolve<ITodasListaDeSelecao<EmpresaLocal>>();

            viewTemplateEmailVinculoEmpresa.Columns["EmpresaId"]
                .CriarListaDeSelecaoPara(viewTemplateEmailVinculoEmpresa, this, empresaLocals, new ListaDeSelecaoParametroEmpresaLocal("Codigo"), null, AposSelecionarEmpresa);

            viewTemplateEmailVinculoEmpresa.Columns["EmpresaNome"]
               .CriarListaDeSelecaoPara(viewTemplateEmailVinculoEmpresa, this, empresaLocals, new ListaDeSelecaoParametroEmpresaLocal("NomeDaEmpresa"), null, AposSelecionarEmpresa);
        }

        private void AposSelecionarEmpresa(object arg1, ListaDeSelecaoEventArg<EmpresaLocal> sboEmpresaArg)
        {
            try
            {
                // Closing the pick list without a choice leaves the row and the form mode as they
                // are.
                if (sboEmpresaArg.ObjetoSelecionado == null)
                    return;

                // If no existing row is focused, for example when picking from the new-item row, a
                // new link row is created and appended to the template's own list. That list is
                // the same one bound to the grid in PreencherGrids.
                if (!(viewTemplateEmailVinculoEmpresa.GetFocusedRow() is TemplateEmailVinculoEmpresa templateEmailVinculoEmpresa))
                {
                    templateEmailVinculoEmpresa = new TemplateEmailVinculoEmpresa();
                    _templateEmail.TemplateEmailVinculoEmpresas.Add(templateEmailVinculoEmpresa);
                }

                // Id and name are copied together from the chosen company, so the two columns of
                // the row always describe the same company.
                templateEmailVinculoEmpresa.EmpresaId = sboEmpresaArg.ObjetoSelecionado.Codigo;
                templateEmailVinculoEmpresa.EmpresaNome = sboEmpresaArg.ObjetoSelecionado.NomeDaEmpresa;
                // Both refreshes are needed so the grid shows the row that was added or edited
                // directly on the bound list.
                viewTemplateEmailVinculoEmpresa.RefreshData();
                grdTemplateEmailVinculoEmpresa.RefreshDataSource();
                AtualizarStatusFormulario();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of leaving the grid's event handler.
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Called first in PrepararFormulario. Every field set here is read later by the combos,
        /// the previews or the visibility rules.
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
            _servicoDeEnvioDeEmail = this.Resolve<IServicoDeEnvioDeEmail>();
            _servicoDeTemplateEmail = this.Resolve<IServicoDeTemplateEmail>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            var todaEmpresaLocals = this.Resolve<IServicoDeEmpresaLocal>();

            // Only companies that share the logged-in company's database are kept. _empresaLocal
            // is the first of those and serves as the sample company for the previews; if there is
            // none, the previews fail and the error is shown in the catch block.
            _empresasLocals = todaEmpresaLocals.ObterTodas().Where(c => c.BancoDeDados == _empresaLocalLogada.BancoDeDados).ToList();

            // Uses the same test as the filter above, so this is the first company of the list, or
            // null when the list is empty.
            _empresaLocal = _empresasLocals.FirstOrDefault(c => c.BancoDeDados == _empresaLocalLogada.BancoDeDados);
            // The template types for cboTipo; PrepararControleTipoTemplate reads this list.
            _tiposDeTemplate = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TemplateEmailTipoEnum>();
            // The delivery types for cboTipoDeEnvio; PreencherControleTipoDeEnvio reads this list.
            _tiposDeEnvio = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TemplateTipoEnvioEnum>();
            _tiposParaMostra = new List<int> { (int)TemplateEmailTipoEnum.CobrancaBancaria };
            _servicoDeBaixarContaAReceber = this.Resolve<IServicoDeBaixarContaAReceber>();
        }

        /// <summary>
        /// In OK mode there is nothing left to save, so the button just closes the form. In add and
        /// update mode it saves and stays open, and the mode becomes OK after a successful save.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Any FormMode other than these three cases does nothing.
                switch (FormMode)
                {
                    case BoFormMode.fm_OK_MODE:
                        // OK is the result the caller sees only after a save has put the form in
                        // OK mode.
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                    case BoFormMode.fm_UPDATE_MODE:
                        SalvaTemplateEmail();
                        break;
                    case BoFormMode.fm_ADD_MODE:
                        SalvaTemplateEmail();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Controls are copied into the template before saving and refilled afterwards, so values
        /// assigned during the save, such as the code, appear on screen. Changing the mode last
        /// means a failed save leaves the form in edit mode for another try.
        /// </summary>
        private void SalvaTemplateEmail()
        {
            PreencherClasse();
            // If the service throws, the refill, the message and the mode change are skipped, and
            // cmdOk_Click's catch shows the error.
            _servicoDeTemplateEmail.Salvar(_templateEmail);
            PreencherControles();
            ShowSucessfullMessage("Operação realizada com sucesso.");
            UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
        }

        /// <summary>
        /// Copies the screen into _templateEmail. Saving, the subject preview and the field list
        /// all call it first, so each works with what is on screen now.
        /// </summary>
        private void PreencherClasse()
        {
            // Writes every mapped control back into its template property, the two combos
            // included.
            _formularioTemplateEmail.PreencherPropriedades(_templateEmail);

            // The grids are bound to the template's own lists, so these casts give back the edited
            // lists. A DataSource of any other type becomes null.
            _templateEmail.TemplateEmailVinculoEmpresas = grdTemplateEmailVinculoEmpresa.DataSource as List<TemplateEmailVinculoEmpresa>;
            _templateEmail.StatusBoletos = gridStatusBoletos.DataSource as List<TemplateEmailStatusBoleto>;
        }

        /// <summary>
        /// Closes with Cancel. It undoes nothing already written into _templateEmail, such as grid
        /// edits to its bound lists or values copied in by a preview or the field list.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cmdsubjectEmailTest_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Copies the screen first, so TipoEnum below follows the type chosen in the combo,
                // even before it is saved.
                PreencherClasse();

                // The sample lookups below may take a while, so the wait cursor is shown while
                // they run.
                Cursor.Current = Cursors.WaitCursor;

                // The preview works on a copy of the company with the typed subject forced on, so
                // the unsaved text can be tested without changing the shared _empresaLocal.
                var empresaLocalDeTeste = _empresaLocal.Copy();
                // The sample slip is fetched from the copy before the custom subject is set on it,
                // so only the subject call sees the typed text.
                var boletoDeCobrancaTeste = _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(empresaLocalDeTeste);

                empresaLocalDeTeste.EmailCustomizaAssunto = true;
                empresaLocalDeTeste.EmailAssuntoCustomizado = txtsubjectCustom.Text;

                // Both samples are fetched whatever the type is, even though the subject call uses
                // only one of them.
                var baixarContaAReceberParcela = _servicoDeBaixarContaAReceber.ObterParcelaParaTeste(empresaLocalDeTeste);

                // Receivables templates build the subject from a sample receivable installment.
                // Every other type uses a sample payment slip, and its subject has its accents
                // removed.
                var assuntoDoTesteDoEmail = _templateEmail.TipoEnum == TemplateEmailTipoEnum.ContasAReceber
                                            ? _servicoDeBaixarContaAReceber.ObterAssunto(baixarContaAReceberParcela, empresaLocalDeTeste, true)
                                            : _servicoDeEnvioDeEmail.ObterAssunto(empresaLocalDeTeste, boletoDeCobrancaTeste, true).RemovaAcentos();

                // The subject is only shown to the user; nothing is saved or sent.
                MessageBox(assuntoDoTesteDoEmail);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Opens a list of the placeholder fields available for the chosen template type, each with
        /// a sample value.
        /// </summary>
        private void cmdListaCampos_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the screen first so the switch reads the type now chosen in the combo.
                PreencherClasse();
                var dicionarioDeCampoEValor = new Dictionary<string, object>();

                // Types other than the two listed here leave the dictionary empty, so the field
                // list opens with no fields.
                switch (_templateEmail.TipoEnum)
                {
                    case TemplateEmailTipoEnum.CobrancaBancaria:
                        // Unlike the preview, this uses _empresaLocal itself and not a copy,
                        // because nothing is set on it here.
                        var boletoDeCobrancaTeste = _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(_empresaLocal);
                        dicionarioDeCampoEValor = _servicoDeBoletoDeCobranca.ObterCamposDoBoletoEValor(boletoDeCobrancaTeste);
                        break;
                    case TemplateEmailTipoEnum.ContasAReceber:
                        var baixarContaAReceberParcelaTeste = _servicoDeBaixarContaAReceber.ObterParcelaParaTeste(_empresaLocal);
                        dicionarioDeCampoEValor = _servicoDeBaixarContaAReceber.ObterCamposDaParcelaEValor(baixarContaAReceberParcelaTeste, _empresaLocal);
                        break;
                }

                // The dictionary of field names and sample values is turned into the entries the
                // list form shows.
                var campos = this.Resolve<ITodasAsTemplateDeString>().ObterTemplateDoCampos(dicionarioDeCampoEValor);
                
                // Opens as a modal dialog owned by this form; what it returns is not used.
                new FormListaCamposDisponivelEmailNota(campos, "Lista de campos disponíveis para envio").ShowDialog(this);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }


        /// <summary>
        /// Opens the custom-list query editor for this template and keeps the query the user
        /// confirms.
        /// </summary>
        private void cmdListaCustomizada_Click(object sender, EventArgs e)
        {
            try
            {
                // The mode is refreshed before the query form opens because that form receives the
                // current FormMode.
                AtualizarStatusFormulario();

                // The key names are the argument names passed to the resolved form, which receives
                // this template and the current form mode.
                var formTemplateEmailQuery = this.Resolve<FormTemplateEmailQuery>(
                    new KeyValuePair<string, object>("templateEmail", _templateEmail),
                    new KeyValuePair<string, object>("pMode", FormMode));

                if (formTemplateEmailQuery.ShowDialog(this) != DialogResult.OK)
                    return;

                // The custom query is stored on the template only when the dialog returns OK;
                // cancelling keeps the previous query.
                _templateEmail.EmailQueryCustomizada = formTemplateEmailQuery.EmailCustomizeQuery;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Frees the designer container's components when the form is disposed, then lets the base
        /// form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control, and wires the OK, Cancel, preview, field-list and
        /// custom-list buttons. The recurring-send checkbox, its interval box and its "dias" label
        /// start hidden, and TxtNumeroDeDias_EditValueChanged shows them once a positive day count
        /// is entered.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOk = new Obberel.UI.Button();
            cmdCancelar = new Obberel.UI.Button();
            tabControl1 = new Obberel.UI.TabControl();
            pgTemplate = new DevExpress.XtraTab.XtraTabPage();
            panel1 = new System.Windows.Forms.Panel();
            txtDiasItervaloEnvioRecorrente = new Obberel.UI.EditTextButton();
            lbCobrancaRecorrenteDias = new Obberel.UI.StaticText();
            chkCobrancaRecorrente = new Obberel.UI.CheckBox();
            chkEnviarEmAnexoXml = new Obberel.UI.CheckBox();
            cboTipoDeEnvio = new Obberel.UI.ComboBox();
            staticText3 = new Obberel.UI.StaticText();
            cboTipo = new Obberel.UI.ComboBox();
            lbTipo = new Obberel.UI.StaticText();
            chkEnviarEmAnexoDanfe = new Obberel.UI.CheckBox();
            chkInativo = new Obberel.UI.CheckBox();
            chkDoNotSendAttachment = new Obberel.UI.CheckBox();
            editTextButton1 = new Obberel.UI.EditTextButton();
            txtDescricao = new Obberel.UI.EditTextButton();
            staticText2 = new Obberel.UI.StaticText();
            txtNumeroDeDias = new Obberel.UI.EditTextButton();
            lbAssuntoPersonalizado = new Obberel.UI.StaticText();
            lbMensagemPersonalizada = new Obberel.UI.StaticText();
            lbNumeroDeDias = new Obberel.UI.StaticText();
            txtCodigo = new Obberel.UI.EditTextButton();
            staticText1 = new Obberel.UI.StaticText();
            dataCadastroEdit = new Obberel.UI.EditDateTime();
            lbDataCadastro = new Obberel.UI.StaticText();
            txtMassageCustom = new Obberel.UI.EditMemo();
            cmdListaCustomizada = new Obberel.UI.Button();
            cmdListaCampos = new Obberel.UI.Button();
            cmdsubjectEmailTest = new Obberel.UI.Button();
            chkDiasParaEnvioAutomatico = new Obberel.UI.CheckBox();
            txtsubjectCustom = new Obberel.UI.EditMemo();
            pgVinculoEmpresa = new DevExpress.XtraTab.XtraTabPage();
            grdTemplateEmailVinculoEmpresa = new Obberel.UI.DataGrid();
            viewTemplateEmailVinculoEmpresa = new DevExpress.XtraGrid.Views.Grid.GridView();
            pgStatusBoleto = new DevExpress.XtraTab.XtraTabPage();
            gridStatusBoletos = new Obberel.UI.DataGrid();
            viewStatusBoletos = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)tabControl1).BeginInit();
            tabControl1.SuspendLayout();
            pgTemplate.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtDiasItervaloEnvioRecorrente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboTipoDeEnvio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboTipo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editTextButton1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDescricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNumeroDeDias.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataCadastroEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataCadastroEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMassageCustom.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtsubjectCustom.Properties).BeginInit();
            pgVinculoEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdTemplateEmailVinculoEmpresa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewTemplateEmailVinculoEmpresa).BeginInit();
            pgStatusBoleto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridStatusBoletos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewStatusBoletos).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(7, 529);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(69, 23);
            cmdOk.TabIndex = 4;
            cmdOk.Text = "OK";
            cmdOk.Click += new System.EventHandler(cmdOk_Click);
            // 
            // cmdCancelar
            // 
            cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdCancelar.Location = new System.Drawing.Point(82, 529);
            cmdCancelar.Name = "cmdCancelar";
            cmdCancelar.Size = new System.Drawing.Size(69, 23);
            cmdCancelar.TabIndex = 3;
            cmdCancelar.Text = "Cancelar";
            cmdCancelar.Click += new System.EventHandler(cmdCancelar_Click);
            // 
            // tabControl1
            // 
            tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControl1.Location = new System.Drawing.Point(-3, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedTabPage = pgTemplate;
            tabControl1.Size = new System.Drawing.Size(821, 520);
            tabControl1.TabIndex = 5;
            tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { pgTemplate, pgVinculoEmpresa, pgStatusBoleto });
            // 
            // pgTemplate
            // 
            pgTemplate.Controls.Add(panel1);
            pgTemplate.Name = "pgTemplate";
            pgTemplate.Size = new System.Drawing.Size(814, 493);
            pgTemplate.Text = "Template";
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel1.Controls.Add(txtDiasItervaloEnvioRecorrente);
            panel1.Controls.Add(lbCobrancaRecorrenteDias);
            panel1.Controls.Add(chkCobrancaRecorrente);
            panel1.Controls.Add(chkEnviarEmAnexoXml);
            panel1.Controls.Add(cboTipoDeEnvio);
            panel1.Controls.Add(staticText3);
            panel1.Controls.Add(cboTipo);
            panel1.Controls.Add(lbTipo);
            panel1.Controls.Add(chkEnviarEmAnexoDanfe);
            panel1.Controls.Add(chkInativo);
            panel1.Controls.Add(chkDoNotSendAttachment);
            panel1.Controls.Add(editTextButton1);
            panel1.Controls.Add(txtDescricao);
            panel1.Controls.Add(staticText2);
            panel1.Controls.Add(txtNumeroDeDias);
            panel1.Controls.Add(lbAssuntoPersonalizado);
            panel1.Controls.Add(lbMensagemPersonalizada);
            panel1.Controls.Add(lbNumeroDeDias);
            panel1.Controls.Add(txtCodigo);
            panel1.Controls.Add(staticText1);
            panel1.Controls.Add(dataCadastroEdit);
            panel1.Controls.Add(lbDataCadastro);
            panel1.Controls.Add(txtMassageCustom);
            panel1.Controls.Add(cmdListaCustomizada);
            panel1.Controls.Add(cmdListaCampos);
            panel1.Controls.Add(cmdsubjectEmailTest);
            panel1.Controls.Add(chkDiasParaEnvioAutomatico);
            panel1.Controls.Add(txtsubjectCustom);
            panel1.Location = new System.Drawing.Point(3, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(801, 486);
            panel1.TabIndex = 1;
            // 
            // txtDiasItervaloEnvioRecorrente
            // 
            txtDiasItervaloEnvioRecorrente.CausesValidation = false;
            txtDiasItervaloEnvioRecorrente.DataSourceInformation = null;
            txtDiasItervaloEnvioRecorrente.DataType = default(Obberel.UI.BoDataType);
            txtDiasItervaloEnvioRecorrente.EditValue = "";
            txtDiasItervaloEnvioRecorrente.Location = new System.Drawing.Point(520, 67);
            txtDiasItervaloEnvioRecorrente.Name = "txtDiasItervaloEnvioRecorrente";
            txtDiasItervaloEnvioRecorrente.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtDiasItervaloEnvioRecorrente.Properties.Appearance.Options.UseFont = true;
            txtDiasItervaloEnvioRecorrente.Properties.Appearance.Options.UseTextOptions = true;
            txtDiasItervaloEnvioRecorrente.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDiasItervaloEnvioRecorrente.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDiasItervaloEnvioRecorrente.Properties.AutoHeight = false;
            txtDiasItervaloEnvioRecorrente.Properties.DisplayFormat.FormatString = "f0";
            txtDiasItervaloEnvioRecorrente.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDiasItervaloEnvioRecorrente.Properties.EditFormat.FormatString = "f0";
            txtDiasItervaloEnvioRecorrente.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDiasItervaloEnvioRecorrente.Properties.Mask.EditMask = "f0";
            txtDiasItervaloEnvioRecorrente.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtDiasItervaloEnvioRecorrente.Properties.ValidateOnEnterKey = true;
            txtDiasItervaloEnvioRecorrente.Size = new System.Drawing.Size(35, 17);
            txtDiasItervaloEnvioRecorrente.TabIndex = 186;
            txtDiasItervaloEnvioRecorrente.Visible = false;
            // 
            // lbCobrancaRecorrenteDias
            // 
            lbCobrancaRecorrenteDias.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbCobrancaRecorrenteDias.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbCobrancaRecorrenteDias.LinkedTo = null;
            lbCobrancaRecorrenteDias.Location = new System.Drawing.Point(559, 68);
            lbCobrancaRecorrenteDias.Name = "lbCobrancaRecorrenteDias";
            lbCobrancaRecorrenteDias.Size = new System.Drawing.Size(37, 17);
            lbCobrancaRecorrenteDias.TabIndex = 187;
            lbCobrancaRecorrenteDias.Text = "dias";
            lbCobrancaRecorrenteDias.Visible = false;
            // 
            // chkCobrancaRecorrente
            // 
            chkCobrancaRecorrente.AutoSize = true;
            chkCobrancaRecorrente.DataSourceInformation = null;
            chkCobrancaRecorrente.Font = new System.Drawing.Font("Tahoma", 8.25F);
            chkCobrancaRecorrente.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkCobrancaRecorrente.Location = new System.Drawing.Point(358, 67);
            chkCobrancaRecorrente.Name = "chkCobrancaRecorrente";
            chkCobrancaRecorrente.Size = new System.Drawing.Size(161, 17);
            chkCobrancaRecorrente.TabIndex = 185;
            chkCobrancaRecorrente.Text = "Cobrança recorrente a cada";
            chkCobrancaRecorrente.UseVisualStyleBackColor = true;
            chkCobrancaRecorrente.Visible = false;
            // 
            // chkEnviarEmAnexoXml
            // 
            chkEnviarEmAnexoXml.AutoSize = true;
            chkEnviarEmAnexoXml.DataSourceInformation = null;
            chkEnviarEmAnexoXml.Font = new System.Drawing.Font("Tahoma", 8.25F);
            chkEnviarEmAnexoXml.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkEnviarEmAnexoXml.Location = new System.Drawing.Point(224, 66);
            chkEnviarEmAnexoXml.Name = "chkEnviarEmAnexoXml";
            chkEnviarEmAnexoXml.Size = new System.Drawing.Size(128, 17);
            chkEnviarEmAnexoXml.TabIndex = 184;
            chkEnviarEmAnexoXml.Text = "Enviar em anexo XML";
            chkEnviarEmAnexoXml.UseVisualStyleBackColor = true;
            // 
            // cboTipoDeEnvio
            // 
            cboTipoDeEnvio.DataSourceInformation = null;
            cboTipoDeEnvio.Location = new System.Drawing.Point(391, 25);
            cboTipoDeEnvio.Name = "cboTipoDeEnvio";
            cboTipoDeEnvio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboTipoDeEnvio.Properties.Appearance.Options.UseFont = true;
            cboTipoDeEnvio.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboTipoDeEnvio.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cboTipoDeEnvio.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cboTipoDeEnvio.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            cboTipoDeEnvio.Properties.AppearanceFocused.Options.UseBackColor = true;
            cboTipoDeEnvio.Properties.AppearanceFocused.Options.UseForeColor = true;
            cboTipoDeEnvio.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboTipoDeEnvio.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cboTipoDeEnvio.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cboTipoDeEnvio.Properties.AutoHeight = false;
            cboTipoDeEnvio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboTipoDeEnvio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboTipoDeEnvio.ShowTextCombo = default(Obberel.UI.eShowTextCombo);
            cboTipoDeEnvio.Size = new System.Drawing.Size(128, 17);
            cboTipoDeEnvio.TabIndex = 183;
            cboTipoDeEnvio.ValueAlign = default(Obberel.UI.eValueAlign);
            // 
            // staticText3
            // 
            staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            staticText3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText3.LinkedTo = cboTipoDeEnvio;
            staticText3.Location = new System.Drawing.Point(295, 25);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(96, 17);
            staticText3.TabIndex = 182;
            staticText3.Text = "Tipo de Envio";
            // 
            // cboTipo
            // 
            cboTipo.DataSourceInformation = null;
            cboTipo.Location = new System.Drawing.Point(109, 25);
            cboTipo.Name = "cboTipo";
            cboTipo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboTipo.Properties.Appearance.Options.UseFont = true;
            cboTipo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboTipo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cboTipo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cboTipo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            cboTipo.Properties.AppearanceFocused.Options.UseBackColor = true;
            cboTipo.Properties.AppearanceFocused.Options.UseForeColor = true;
            cboTipo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboTipo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cboTipo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cboTipo.Properties.AutoHeight = false;
            cboTipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboTipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboTipo.ShowTextCombo = default(Obberel.UI.eShowTextCombo);
            cboTipo.Size = new System.Drawing.Size(180, 17);
            cboTipo.TabIndex = 183;
            cboTipo.ValueAlign = default(Obberel.UI.eValueAlign);
            // 
            // lbTipo
            // 
            lbTipo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbTipo.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbTipo.LinkedTo = cboTipo;
            lbTipo.Location = new System.Drawing.Point(10, 25);
            lbTipo.Name = "lbTipo";
            lbTipo.Size = new System.Drawing.Size(99, 17);
            lbTipo.TabIndex = 182;
            lbTipo.Text = "Tipo";
            // 
            // chkEnviarEmAnexoDanfe
            // 
            chkEnviarEmAnexoDanfe.AutoSize = true;
            chkEnviarEmAnexoDanfe.DataSourceInformation = null;
            chkEnviarEmAnexoDanfe.Font = new System.Drawing.Font("Tahoma", 8.25F);
            chkEnviarEmAnexoDanfe.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkEnviarEmAnexoDanfe.Location = new System.Drawing.Point(76, 66);
            chkEnviarEmAnexoDanfe.Name = "chkEnviarEmAnexoDanfe";
            chkEnviarEmAnexoDanfe.Size = new System.Drawing.Size(142, 17);
            chkEnviarEmAnexoDanfe.TabIndex = 118;
            chkEnviarEmAnexoDanfe.Text = "Enviar em anexo DANFE";
            chkEnviarEmAnexoDanfe.UseVisualStyleBackColor = true;
            // 
            // chkInativo
            // 
            chkInativo.AutoSize = true;
            chkInativo.DataSourceInformation = null;
            chkInativo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            chkInativo.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkInativo.Location = new System.Drawing.Point(10, 66);
            chkInativo.Name = "chkInativo";
            chkInativo.Size = new System.Drawing.Size(60, 17);
            chkInativo.TabIndex = 118;
            chkInativo.Text = "Inativo";
            chkInativo.UseVisualStyleBackColor = true;
            // 
            // chkDoNotSendAttachment
            // 
            chkDoNotSendAttachment.AutoSize = true;
            chkDoNotSendAttachment.DataSourceInformation = null;
            chkDoNotSendAttachment.Font = new System.Drawing.Font("Tahoma", 8.25F);
            chkDoNotSendAttachment.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkDoNotSendAttachment.Location = new System.Drawing.Point(213, 188);
            chkDoNotSendAttachment.Name = "chkDoNotSendAttachment";
            chkDoNotSendAttachment.Size = new System.Drawing.Size(189, 17);
            chkDoNotSendAttachment.TabIndex = 117;
            chkDoNotSendAttachment.Text = "Não enviar documentos em anexo";
            chkDoNotSendAttachment.UseVisualStyleBackColor = true;
            // 
            // editTextButton1
            // 
            editTextButton1.DataSourceInformation = null;
            editTextButton1.EditValue = "Assunto de e-mail personalizado";
            editTextButton1.Location = new System.Drawing.Point(150, -97);
            editTextButton1.Name = "editTextButton1";
            editTextButton1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            editTextButton1.Properties.Appearance.Options.UseFont = true;
            editTextButton1.Properties.Appearance.Options.UseTextOptions = true;
            editTextButton1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            editTextButton1.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            editTextButton1.Properties.AppearanceDisabled.Options.UseBackColor = true;
            editTextButton1.Properties.AppearanceDisabled.Options.UseForeColor = true;
            editTextButton1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            editTextButton1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            editTextButton1.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            editTextButton1.Properties.AppearanceFocused.Options.UseBackColor = true;
            editTextButton1.Properties.AppearanceFocused.Options.UseForeColor = true;
            editTextButton1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            editTextButton1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            editTextButton1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            editTextButton1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            editTextButton1.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            editTextButton1.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            editTextButton1.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            editTextButton1.Properties.AutoHeight = false;
            editTextButton1.Properties.DisplayFormat.FormatString = "f0";
            editTextButton1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            editTextButton1.Properties.EditFormat.FormatString = "f0";
            editTextButton1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            editTextButton1.Size = new System.Drawing.Size(406, 17);
            editTextButton1.TabIndex = 113;
            // 
            // txtDescricao
            // 
            txtDescricao.DataSourceInformation = null;
            txtDescricao.EditValue = "";
            txtDescricao.Location = new System.Drawing.Point(109, 7);
            txtDescricao.Name = "txtDescricao";
            txtDescricao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtDescricao.Properties.Appearance.Options.UseFont = true;
            txtDescricao.Properties.Appearance.Options.UseTextOptions = true;
            txtDescricao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDescricao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDescricao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtDescricao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtDescricao.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDescricao.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDescricao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtDescricao.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtDescricao.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtDescricao.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDescricao.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDescricao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDescricao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtDescricao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtDescricao.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDescricao.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDescricao.Properties.AutoHeight = false;
            txtDescricao.Properties.DisplayFormat.FormatString = "f0";
            txtDescricao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDescricao.Properties.EditFormat.FormatString = "f0";
            txtDescricao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDescricao.Size = new System.Drawing.Size(410, 17);
            txtDescricao.TabIndex = 113;
            // 
            // staticText2
            // 
            staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText2.LinkedTo = txtDescricao;
            staticText2.Location = new System.Drawing.Point(9, 7);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(100, 17);
            staticText2.TabIndex = 114;
            staticText2.Text = "Descrição";
            // 
            // txtNumeroDeDias
            // 
            txtNumeroDeDias.CausesValidation = false;
            txtNumeroDeDias.DataSourceInformation = null;
            txtNumeroDeDias.EditValue = "";
            txtNumeroDeDias.Location = new System.Drawing.Point(347, 44);
            txtNumeroDeDias.Name = "txtNumeroDeDias";
            txtNumeroDeDias.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtNumeroDeDias.Properties.Appearance.Options.UseFont = true;
            txtNumeroDeDias.Properties.Appearance.Options.UseTextOptions = true;
            txtNumeroDeDias.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtNumeroDeDias.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtNumeroDeDias.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtNumeroDeDias.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtNumeroDeDias.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtNumeroDeDias.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtNumeroDeDias.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtNumeroDeDias.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtNumeroDeDias.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtNumeroDeDias.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtNumeroDeDias.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtNumeroDeDias.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtNumeroDeDias.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtNumeroDeDias.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtNumeroDeDias.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtNumeroDeDias.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtNumeroDeDias.Properties.AutoHeight = false;
            txtNumeroDeDias.Properties.DisplayFormat.FormatString = "f0";
            txtNumeroDeDias.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNumeroDeDias.Properties.EditFormat.FormatString = "f0";
            txtNumeroDeDias.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNumeroDeDias.Properties.ValidateOnEnterKey = true;
            txtNumeroDeDias.Size = new System.Drawing.Size(172, 17);
            txtNumeroDeDias.TabIndex = 109;
            // 
            // lbAssuntoPersonalizado
            // 
            lbAssuntoPersonalizado.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbAssuntoPersonalizado.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbAssuntoPersonalizado.LinkedTo = null;
            lbAssuntoPersonalizado.Location = new System.Drawing.Point(10, 86);
            lbAssuntoPersonalizado.Name = "lbAssuntoPersonalizado";
            lbAssuntoPersonalizado.Size = new System.Drawing.Size(200, 17);
            lbAssuntoPersonalizado.TabIndex = 112;
            lbAssuntoPersonalizado.Text = "Assunto de e-mail personalizado";
            // 
            // lbMensagemPersonalizada
            // 
            lbMensagemPersonalizada.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbMensagemPersonalizada.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbMensagemPersonalizada.LinkedTo = null;
            lbMensagemPersonalizada.Location = new System.Drawing.Point(7, 185);
            lbMensagemPersonalizada.Name = "lbMensagemPersonalizada";
            lbMensagemPersonalizada.Size = new System.Drawing.Size(200, 17);
            lbMensagemPersonalizada.TabIndex = 112;
            lbMensagemPersonalizada.Text = "Mensagem de e-mail personalizada";
            // 
            // lbNumeroDeDias
            // 
            lbNumeroDeDias.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbNumeroDeDias.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbNumeroDeDias.LinkedTo = txtNumeroDeDias;
            lbNumeroDeDias.Location = new System.Drawing.Point(236, 44);
            lbNumeroDeDias.Name = "lbNumeroDeDias";
            lbNumeroDeDias.Size = new System.Drawing.Size(111, 17);
            lbNumeroDeDias.TabIndex = 112;
            lbNumeroDeDias.Text = "Número de dias";
            // 
            // txtCodigo
            // 
            txtCodigo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            txtCodigo.CausesValidation = false;
            txtCodigo.DataSourceInformation = null;
            txtCodigo.EditValue = "";
            txtCodigo.Enabled = false;
            txtCodigo.Location = new System.Drawing.Point(700, 7);
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtCodigo.Properties.Appearance.Options.UseFont = true;
            txtCodigo.Properties.Appearance.Options.UseTextOptions = true;
            txtCodigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodigo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCodigo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtCodigo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtCodigo.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtCodigo.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodigo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtCodigo.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtCodigo.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtCodigo.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtCodigo.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodigo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCodigo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtCodigo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtCodigo.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtCodigo.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodigo.Properties.AutoHeight = false;
            txtCodigo.Properties.DisplayFormat.FormatString = "f0";
            txtCodigo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCodigo.Properties.EditFormat.FormatString = "f0";
            txtCodigo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCodigo.Properties.ValidateOnEnterKey = true;
            txtCodigo.Size = new System.Drawing.Size(96, 17);
            txtCodigo.TabIndex = 109;
            // 
            // staticText1
            // 
            staticText1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = txtCodigo;
            staticText1.Location = new System.Drawing.Point(589, 7);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(111, 17);
            staticText1.TabIndex = 112;
            staticText1.Text = " Código";
            // 
            // dataCadastroEdit
            // 
            dataCadastroEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            dataCadastroEdit.DataSourceInformation = null;
            dataCadastroEdit.EditValue = null;
            dataCadastroEdit.Location = new System.Drawing.Point(700, 25);
            dataCadastroEdit.Name = "dataCadastroEdit";
            dataCadastroEdit.Properties.Appearance.Options.UseTextOptions = true;
            dataCadastroEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataCadastroEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataCadastroEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataCadastroEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataCadastroEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataCadastroEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataCadastroEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataCadastroEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataCadastroEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataCadastroEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataCadastroEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataCadastroEdit.Properties.Mask.ShowPlaceHolders = false;
            dataCadastroEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataCadastroEdit.Size = new System.Drawing.Size(96, 20);
            dataCadastroEdit.TabIndex = 110;
            // 
            // lbDataCadastro
            // 
            lbDataCadastro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lbDataCadastro.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lbDataCadastro.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbDataCadastro.LinkedTo = dataCadastroEdit;
            lbDataCadastro.Location = new System.Drawing.Point(592, 25);
            lbDataCadastro.Name = "lbDataCadastro";
            lbDataCadastro.Size = new System.Drawing.Size(108, 20);
            lbDataCadastro.TabIndex = 111;
            lbDataCadastro.Text = "Data Cadastro";
            // 
            // txtMassageCustom
            // 
            txtMassageCustom.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            txtMassageCustom.DataSourceInformation = null;
            txtMassageCustom.Location = new System.Drawing.Point(5, 231);
            txtMassageCustom.Name = "txtMassageCustom";
            txtMassageCustom.Size = new System.Drawing.Size(791, 260);
            txtMassageCustom.TabIndex = 9;
            // 
            // cmdListaCustomizada
            // 
            cmdListaCustomizada.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdListaCustomizada.Location = new System.Drawing.Point(697, 80);
            cmdListaCustomizada.Name = "cmdListaCustomizada";
            cmdListaCustomizada.Size = new System.Drawing.Size(101, 23);
            cmdListaCustomizada.TabIndex = 7;
            cmdListaCustomizada.Text = "Lista Customizada";
            cmdListaCustomizada.Click += new System.EventHandler(cmdListaCustomizada_Click);
            // 
            // cmdListaCampos
            // 
            cmdListaCampos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdListaCampos.Location = new System.Drawing.Point(590, 188);
            cmdListaCampos.Name = "cmdListaCampos";
            cmdListaCampos.Size = new System.Drawing.Size(101, 23);
            cmdListaCampos.TabIndex = 7;
            cmdListaCampos.Text = "Lista de Campos";
            cmdListaCampos.Click += new System.EventHandler(cmdListaCampos_Click);
            // 
            // cmdsubjectEmailTest
            // 
            cmdsubjectEmailTest.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdsubjectEmailTest.Location = new System.Drawing.Point(695, 188);
            cmdsubjectEmailTest.Name = "cmdsubjectEmailTest";
            cmdsubjectEmailTest.Size = new System.Drawing.Size(101, 23);
            cmdsubjectEmailTest.TabIndex = 7;
            cmdsubjectEmailTest.Text = "Prévia do assunto";
            cmdsubjectEmailTest.Click += new System.EventHandler(cmdsubjectEmailTest_Click_1);
            // 
            // chkDiasParaEnvioAutomatico
            // 
            chkDiasParaEnvioAutomatico.AutoSize = true;
            chkDiasParaEnvioAutomatico.DataSourceInformation = null;
            chkDiasParaEnvioAutomatico.Font = new System.Drawing.Font("Tahoma", 8.25F);
            chkDiasParaEnvioAutomatico.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkDiasParaEnvioAutomatico.Location = new System.Drawing.Point(11, 44);
            chkDiasParaEnvioAutomatico.Name = "chkDiasParaEnvioAutomatico";
            chkDiasParaEnvioAutomatico.Size = new System.Drawing.Size(197, 17);
            chkDiasParaEnvioAutomatico.TabIndex = 5;
            chkDiasParaEnvioAutomatico.Text = "Habilitar dias para envio automático";
            chkDiasParaEnvioAutomatico.UseVisualStyleBackColor = true;
            // 
            // txtsubjectCustom
            // 
            txtsubjectCustom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            txtsubjectCustom.DataSourceInformation = null;
            txtsubjectCustom.Location = new System.Drawing.Point(7, 115);
            txtsubjectCustom.Name = "txtsubjectCustom";
            txtsubjectCustom.Size = new System.Drawing.Size(791, 67);
            txtsubjectCustom.TabIndex = 6;
            // 
            // pgVinculoEmpresa
            // 
            pgVinculoEmpresa.Controls.Add(grdTemplateEmailVinculoEmpresa);
            pgVinculoEmpresa.Name = "pgVinculoEmpresa";
            pgVinculoEmpresa.Size = new System.Drawing.Size(819, 496);
            pgVinculoEmpresa.Text = "Vínculo Empresa";
            // 
            // grdTemplateEmailVinculoEmpresa
            // 
            grdTemplateEmailVinculoEmpresa.Dock = System.Windows.Forms.DockStyle.Fill;
            grdTemplateEmailVinculoEmpresa.DontSavePosition = false;
            grdTemplateEmailVinculoEmpresa.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdTemplateEmailVinculoEmpresa.Location = new System.Drawing.Point(0, 0);
            grdTemplateEmailVinculoEmpresa.MainView = viewTemplateEmailVinculoEmpresa;
            grdTemplateEmailVinculoEmpresa.Name = "grdTemplateEmailVinculoEmpresa";
            grdTemplateEmailVinculoEmpresa.Size = new System.Drawing.Size(819, 496);
            grdTemplateEmailVinculoEmpresa.TabIndex = 95;
            grdTemplateEmailVinculoEmpresa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewTemplateEmailVinculoEmpresa });
            // 
            // viewTemplateEmailVinculoEmpresa
            // 
            viewTemplateEmailVinculoEmpresa.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewTemplateEmailVinculoEmpresa.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewTemplateEmailVinculoEmpresa.Appearance.FocusedCell.Options.UseBackColor = true;
            viewTemplateEmailVinculoEmpresa.Appearance.FocusedCell.Options.UseForeColor = true;
            viewTemplateEmailVinculoEmpresa.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewTemplateEmailVinculoEmpresa.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewTemplateEmailVinculoEmpresa.Appearance.FocusedRow.Options.UseBackColor = true;
            viewTemplateEmailVinculoEmpresa.Appearance.FocusedRow.Options.UseForeColor = true;
            viewTemplateEmailVinculoEmpresa.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewTemplateEmailVinculoEmpresa.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewTemplateEmailVinculoEmpresa.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewTemplateEmailVinculoEmpresa.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewTemplateEmailVinculoEmpresa.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewTemplateEmailVinculoEmpresa.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewTemplateEmailVinculoEmpresa.Appearance.SelectedRow.Options.UseBackColor = true;
            viewTemplateEmailVinculoEmpresa.Appearance.SelectedRow.Options.UseForeColor = true;
            viewTemplateEmailVinculoEmpresa.GridControl = grdTemplateEmailVinculoEmpresa;
            viewTemplateEmailVinculoEmpresa.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewTemplateEmailVinculoEmpresa.Name = "viewTemplateEmailVinculoEmpresa";
            viewTemplateEmailVinculoEmpresa.OptionsView.ColumnAutoWidth = false;
            viewTemplateEmailVinculoEmpresa.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            viewTemplateEmailVinculoEmpresa.OptionsView.ShowDetailButtons = false;
            viewTemplateEmailVinculoEmpresa.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            viewTemplateEmailVinculoEmpresa.OptionsView.ShowGroupPanel = false;
            // 
            // pgStatusBoleto
            // 
            pgStatusBoleto.Controls.Add(gridStatusBoletos);
            pgStatusBoleto.Name = "pgStatusBoleto";
            pgStatusBoleto.Size = new System.Drawing.Size(819, 496);
            pgStatusBoleto.Text = "Status";
            // 
            // gridStatusBoletos
            // 
            gridStatusBoletos.Dock = System.Windows.Forms.DockStyle.Fill;
            gridStatusBoletos.DontSavePosition = false;
            gridStatusBoletos.Font = new System.Drawing.Font("Tahoma", 7.25F);
            gridStatusBoletos.Location = new System.Drawing.Point(0, 0);
            gridStatusBoletos.MainView = viewStatusBoletos;
            gridStatusBoletos.Name = "gridStatusBoletos";
            gridStatusBoletos.Size = new System.Drawing.Size(819, 496);
            gridStatusBoletos.TabIndex = 96;
            gridStatusBoletos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewStatusBoletos });
            // 
            // viewStatusBoletos
            // 
            viewStatusBoletos.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewStatusBoletos.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewStatusBoletos.Appearance.FocusedCell.Options.UseBackColor = true;
            viewStatusBoletos.Appearance.FocusedCell.Options.UseForeColor = true;
            viewStatusBoletos.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewStatusBoletos.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewStatusBoletos.Appearance.FocusedRow.Options.UseBackColor = true;
            viewStatusBoletos.Appearance.FocusedRow.Options.UseForeColor = true;
            viewStatusBoletos.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewStatusBoletos.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewStatusBoletos.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewStatusBoletos.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewStatusBoletos.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewStatusBoletos.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewStatusBoletos.Appearance.SelectedRow.Options.UseBackColor = true;
            viewStatusBoletos.Appearance.SelectedRow.Options.UseForeColor = true;
            viewStatusBoletos.GridControl = gridStatusBoletos;
            viewStatusBoletos.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewStatusBoletos.Name = "viewStatusBoletos";
            viewStatusBoletos.OptionsView.ColumnAutoWidth = false;
            viewStatusBoletos.OptionsView.ShowDetailButtons = false;
            viewStatusBoletos.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            viewStatusBoletos.OptionsView.ShowGroupPanel = false;
            // 
            // FormTemplateEmailEditar
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(815, 564);
            Controls.Add(tabControl1);
            Controls.Add(cmdOk);
            Controls.Add(cmdCancelar);
            IconOptions.ShowIcon = false;
            Name = "FormTemplateEmailEditar";
            Text = "Editar Template";
            ((System.ComponentModel.ISupportInitialize)tabControl1).EndInit();
            tabControl1.ResumeLayout(false);
            pgTemplate.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtDiasItervaloEnvioRecorrente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboTipoDeEnvio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboTipo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)editTextButton1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDescricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNumeroDeDias.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCodigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataCadastroEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataCadastroEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMassageCustom.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtsubjectCustom.Properties).EndInit();
            pgVinculoEmpresa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdTemplateEmailVinculoEmpresa).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewTemplateEmailVinculoEmpresa).EndInit();
            pgStatusBoleto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridStatusBoletos).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewStatusBoletos).EndInit();
            ResumeLayout(false);
        }
    }
}
