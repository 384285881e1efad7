/*
 * Lists e-mail templates in a grid filtered by registration date and drives their creation,
 * editing, duplication, removal and log viewing. The constructor checks access, then loads the
 * service and enum lookups, builds the grid columns and fills the grid, in that order. Every
 * action handler checks its own permission, reads the focused grid row through
 * ObterTemplateEmailSelecionado, reloads the full template from the service by Codigo, and opens a
 * dialog. PreencherGridTemplate is the single refresh path; it reruns the date filter after each
 * change that the dialogs confirm with OK.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.UI.LogsCadastro;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;


namespace MeldeVel.UI.CobrancaEletronica.Emails
{
    public partial class FormTemplateEmailLista : Obberel.UI.Form
    {
        /// <summary>
        /// Assigned in CarregarDadosAuxiliares; every grid load and every button handler depends on
        /// it.
        /// </summary>
        private IServicoDeTemplateEmail _servicoDeTemplateEmail;
        /// <summary>
        /// Lookup lists that feed the grid's combo columns, mapping each enum Value to its
        /// Description.
        /// </summary>
        private List<BaseParaEnumerador<TemplateEmailTipoEnum>> _tiposDeTemplate;
        /// <summary>
        /// Code passed to the service to obtain a blank template for a new record.
        /// </summary>
        private const int ValorZero = 0;
        private readonly IPermissao _permissao;
        private List<BaseParaEnumerador<TemplateTipoEnvioEnum>> _tiposDeEnvio;
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public FormTemplateEmailLista(IBancoDeDadosAddon bancoDeDadosAddon)
        {
            InitializeComponent();
            _permissao = this.Resolve<IPermissao>();
            // Runs before any data is loaded, so a failed check stops the form before it queries
            // templates.
            _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoTemplateEmail, TipoDePermissaoEnum.Atribuicao, true);
            PreparaFormulario();
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }     

        /// <summary>
        /// The order matters: the grid combos need the enum lists, and the grid fill needs the
        /// service, all of which CarregarDadosAuxiliares sets.
        /// </summary>
        private void PreparaFormulario()
        {
            CarregarDadosAuxiliares();
            FormatarControles();
            PreencherGridTemplate();
        }

        private void FormatarControles()
        {
            FormataGridView();
        }

        private void FormataGridView()
        {
            // Columns appear in the order they are included; DiasParaEnvioAutomatico is shown as a
            // checkbox headed "Envio Automático".
            viewTemplateEmail
                .DefinirColunasCom<TemplateEmail>()
                .IncluirCampo(t => t.Codigo, "Código")
                .IncluirCampo(t => t.Descricao, "Descrição")
                .IncluirCampo(t => t.TipoId, "Tipo").ComoCombo(_tiposDeTemplate, t => t.Value, t => t.Description)
                .IncluirCampo(t => t.TipoDeEnvio, "Tipo de Envio").ComoCombo(_tiposDeEnvio, t => t.Value, t => t.Description)
                .IncluirCampo(t => t.DataCadastro, "Data de Cadastro").ComoData()
                .IncluirCampo(t => t.DiasParaEnvioAutomatico, "Envio Automático").ComoBooleano()
                .IncluirCampo(t => t.NumeroDiasParaEnvio, "Dias para Envio")
                .IncluirCampo(t => t.Inativo, "Inativo").ComoBooleano();
            // Adds an export menu to the grid view.
            viewTemplateEmail.CreateMenuExport();
        }

        /// <summary>
        /// Central refresh used on start-up, by Listar and after each confirmed dialog; the grid is
        /// unbound first, then rebound to a new query result.
        /// </summary>
        private void PreencherGridTemplate()
        {
            grdtemplateEmail.DataSource = null;
            var filtroNotaDebitoCaixa = ObterFiltroTemplete();
            grdtemplateEmail.DataSource = _servicoDeTemplateEmail.ObterPor(filtroNotaDebitoCaixa);
            // Sizes the columns only after the data arrives, so widths match the loaded rows.
            viewTemplateEmail.BestFitColumns();
        }

        /// <summary>
        /// Both bounds are read straight from the date editors each time, so a cleared editor
        /// affects the next query.
        /// </summary>
        private FiltroTemplateEmail ObterFiltroTemplete()
        {
            return new FiltroTemplateEmail()
            {
                DataCadastroDe = txtCadastroDe.DateTime,
                DataCadastroAte = txtCadastroAte.DateTime
            };
        }

        private void CarregarDadosAuxiliares()
        {
            _servicoDeTemplateEmail = this.Resolve<IServicoDeTemplateEmail>();
            _tiposDeTemplate = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TemplateEmailTipoEnum>();
            _tiposDeEnvio = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TemplateTipoEnvioEnum>();
        }

        /// <summary>
        /// The new record starts as the service's template for code zero, with its type reset to
        /// Nenhum before the editor opens.
        /// </summary>
        private void btNovo_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoTemplateEmailNovo, TipoDePermissaoEnum.Atribuicao,
                                         true);
                var templateEmail = _servicoDeTemplateEmail.ObterPor(ValorZero);
                templateEmail.TipoEnum = TemplateEmailTipoEnum.Nenhum;
                var form = this.Resolve<FormTemplateEmailEditar>(new KeyValuePair<string, object>("templateEmail", templateEmail));
                if (form.ShowDialog(this) == DialogResult.OK) PreencherGridTemplate();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void btListar_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherGridTemplate();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Clears the grid and both dates without querying; the next Listar runs with no date
        /// bounds set.
        /// </summary>
        private void btLimpar_Click(object sender, EventArgs e)
        {
            grdtemplateEmail.DataSource = null;
            txtCadastroAte.EditValue = null;
            txtCadastroDe.EditValue = null;
        }

        /// <summary>
        /// The grid row is used only for its Codigo; the editor receives a copy freshly loaded from
        /// the service.
        /// </summary>
        private void btEditar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoTemplateEmailAtualizar, TipoDePermissaoEnum.Atribuicao,
                                         true);
                var templateEmail = ObterTemplateEmailSelecionado();
                if (templateEmail == null) throw new Exception("Nenhum Template Selecionado!");
                templateEmail = _servicoDeTemplateEmail.ObterPor(templateEmail.Codigo);
                var form = this.Resolve<FormTemplateEmailEditar>(new KeyValuePair<string, object>("templateEmail", templateEmail));
                if (form.ShowDialog(this) == DialogResult.OK) PreencherGridTemplate();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private TemplateEmail ObterTemplateEmailSelecionado()
        {
            return viewTemplateEmail.GetFocusedRow() as TemplateEmail;
        }

        /// <summary>
        /// Confirmation is asked before the selection is checked, so declining exits even when no
        /// row is focused.
        /// </summary>
        private void btRemover_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoTemplateEmailRemover, TipoDePermissaoEnum.Atribuicao, true);
                var message = "Deseja Remover o Template Selecionado?";
                if (MessageBox(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                var templateEmail = ObterTemplateEmailSelecionado();
                if (templateEmail == null) throw new Exception("Nenhum Template Selecionado!");
                // Passes the grid row object itself, not a reloaded copy, then refreshes so the
                // removed row disappears.
                _servicoDeTemplateEmail.Remover(templateEmail);
                PreencherGridTemplate();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }            
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Uses the Novo permission because the result is saved as a new template.
        /// </summary>
        private void btDuplicar_Click_1(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoTemplateEmailNovo, TipoDePermissaoEnum.Atribuicao,
                                         true);
                var templateEmail = ObterTemplateEmailSelecionado();
                if (templateEmail == null) throw new Exception("Nenhum Template Selecionado!");
                templateEmail = _servicoDeTemplateEmail.ObterPor(templateEmail.Codigo);
                // Codigo 0 matches the value btNovo uses for a blank template; the description is
                // emptied so the copy gets a new one.
                templateEmail.Codigo = 0;
                templateEmail.Descricao = string.Empty;
                var form = this.Resolve<FormTemplateEmailEditar>(new KeyValuePair<string, object>("templateEmail", templateEmail));
                if (form.ShowDialog(this) == DialogResult.OK) PreencherGridTemplate();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// No permission check here, unlike the other actions; the grid is refreshed after the log
        /// dialog closes.
        /// </summary>
        private void AoClicarBotaoLog(object sender, EventArgs e)
        {
            try
            {
                var templateEmail = ObterTemplateEmailSelecionado();
                if (templateEmail == null) throw new Exception("Nenhum Template Selecionado!");
                templateEmail = _servicoDeTemplateEmail.ObterPor(templateEmail.Codigo);
                VisualizarLog(templateEmail);
                PreencherGridTemplate();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Builds the log filter for one template; for code 7 with description "Boleto", Objeto
        /// becomes "7" and Origem becomes "Template Email: 7 - Boleto".
        /// </summary>
        private void VisualizarLog(TemplateEmail templateEmail)
        {
            var filtroLogCadastro = new FiltroLogCadastro
            {
                Ambiente = _bancoDeDadosAddon.BancoDeDados,
                Classe = "TemplateEmail",
                Objeto = templateEmail.Codigo.ToString(),
                Origem = $"Template Email: {templateEmail.Codigo} - {templateEmail.Descricao}"

            };

            var form = this.Resolve<FormLogCadastroList>(new KeyValuePair<string, object>("filtroLogCadastro", filtroLogCadastro));
            form.ShowDialog(this);

        }

    }
}
