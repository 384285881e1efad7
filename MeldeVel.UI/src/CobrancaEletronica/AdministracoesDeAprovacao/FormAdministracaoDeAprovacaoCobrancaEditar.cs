/*
 * Edits one approval-administration record: a company, an effective date, a signature count and a
 * grid of approver lines, each with a user and a limit value. The constructor resolves services,
 * loads the companies of the logged-in database, maps controls to entity properties, fills the
 * controls and only then hooks the change events, so the initial fill does not fire them. The mode
 * is ADD when the record's Codigo is 0 and UPDATE otherwise. A successful save switches to OK
 * mode, and the next OK press closes the form with DialogResult.OK.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.AdministracoesDeAprovacao
{
    public partial class FormAdministracaoDeAprovacaoCobrancaEditar : Obberel.UI.Form
    {
        /// <summary>
        /// The record being edited; its Linhas list is the grid's data source, and after a save it
        /// is replaced by a copy reloaded from the service.
        /// </summary>
        private AdministracaoAprovacaoCobranca _administracaoAprovacaoCobranca;
        /// <summary>
        /// Decides what cmdOK does: save in ADD or UPDATE mode, close in OK mode.
        /// </summary>
        private BoFormMode _statusFormulario;
        private IFormulario<AdministracaoAprovacaoCobranca> _formularioAdmAprovacao;
        private IServicoDeAdministracaoAprovacaoCobranca _servicoDeAdministracaoAprovacaoCobranca;
        /// <summary>
        /// Companies whose BancoDeDados matches the logged-in company's, sorted by Codigo
        /// descending.
        /// </summary>
        private List<EmpresaLocal> _empresasLocals;
        private IEmpresaLocalLogada _empresaLocalLogada;

        /// <summary>
        /// InitializeComponent must run before InicializarFormulario because that method fills the
        /// controls it creates; if no company exists, the exception from CarregarDadosAuxiliares
        /// aborts construction.
        /// </summary>
        public FormAdministracaoDeAprovacaoCobrancaEditar(AdministracaoAprovacaoCobranca administracaoAprovacaoCobranca)
        {
            this._administracaoAprovacaoCobranca = administracaoAprovacaoCobranca;
            InitializeComponent();
            InicializarFormulario();
            AtualizarStatusFormulario();
        }

        /// <summary>
        /// The company can only be chosen while adding a record; in any other mode the combo is
        /// disabled.
        /// </summary>
        private void AtualizarStatusFormulario(BoFormMode formMode)
        {
            _statusFormulario = formMode;
            this.cboEmpresa.Enabled = _statusFormulario == BoFormMode.fm_ADD_MODE;
            this.UpdateFormMode(this.cmdOK, _statusFormulario);
        }

        /// <summary>
        /// The order matters: the companies must be loaded before FormatarControles fills the
        /// combo, and the control map must exist before PreencherControles uses it.
        /// </summary>
        private void InicializarFormulario()
        {
            CarregarDadosAuxiliares();
            FormatarControles();
            FormatarGridAprovadores();
            PreencherControles();
            AssinarEventos();
        }

        private void AssinarEventos()
        {
            // Any edit recomputes the mode as ADD or UPDATE, which leaves OK mode, so after a save
            // a further change makes OK save again instead of closing.
            this.cboEmpresa.SelectedIndexChanged += CboEmpresa_SelectedIndexChanged;
            this.dataDaVigencia.EditValueChanged += AtualizarStatusFormulario_EditValueChanged;
            this.txtQtdAssinaturas.EditValueChanged += AtualizarStatusFormulario_EditValueChanged;
        }

        private void AtualizarStatusFormulario_EditValueChanged(object sender, EventArgs e)
        {
            AtualizarStatusFormulario();
        }

        private void CboEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            AtualizarStatusFormulario();
        }

        /// <summary>
        /// Example: Codigo 0 gives ADD and Codigo 15 gives UPDATE; this overload never produces OK
        /// mode.
        /// </summary>
        private void AtualizarStatusFormulario()
        {
            var novoStatus = BoFormMode.fm_UPDATE_MODE;
            if (this._administracaoAprovacaoCobranca.Codigo == 0)
                novoStatus = BoFormMode.fm_ADD_MODE;

            AtualizarStatusFormulario(novoStatus);
        }

        private void PreencherControles()
        {
            _formularioAdmAprovacao.PreencherTela(_administracaoAprovacaoCobranca);
            // The grid is bound to the entity's own list, so rows edited or added in the grid
            // change Linhas in place.
            this.grdAdmAprovadores.DataSource = _administracaoAprovacaoCobranca.Linhas;
        }

        private void FormatarControles()
        {
            this._formularioAdmAprovacao = this.DefinirControlesPara<AdministracaoAprovacaoCobranca>()
                .Para(c => c.EmpresaId, this.cboEmpresa)
                .Para(c => c.DataVigencia, this.dataDaVigencia)
                .Para(c => c.QuantidadeAssinaturas, this.txtQtdAssinaturas);

            PrepararListaEmpresas();
        }

        private void PrepararListaEmpresas()
        {
            this.cboEmpresa.ValidValues.Clear();
            this._empresasLocals.ForEach(empresa => this.cboEmpresa.ValidValues.Add(empresa.Codigo, empresa.NomeDaEmpresa));
            this.cboEmpresa.Select(this._administracaoAprovacaoCobranca.EmpresaId, BoSearchKey.psk_Index);
        }

        private void FormatarGridAprovadores()
        {
            // Both columns are editable, and ValorLimite is shown as a decimal with 2 places.
            this.viewAdmAprovadores.DefinirColunasCom<AdministracaoAprovacaoCobrancaLinha>()
                .IncluirCampo(c => c.Usuario, "Usuário", false)
                .PermitirEdicao()
                .IncluirCampo(c => c.ValorLimite, "Valor Limite", false)
                .PermitirEdicao()
                .ComoDecimal(2);

            // Removing a row through the delete menu also recomputes the mode.
            this.viewAdmAprovadores.IncluirMenuDeExclusao(AposRemoverLinhaAprovadores);
            CriarListaDeSelecaoUsuariosSbo();
        }

        private void AposRemoverLinhaAprovadores(object arg1, EventArgs arg2)
        {
            AtualizarStatusFormulario();
        }

        private void CriarListaDeSelecaoUsuariosSbo()
        {
            var todasAsUsers = this.Resolve<ITodasListaDeSelecao<UsuarioSbo>>();
            GridColumn coluna = this.viewAdmAprovadores.Columns["Usuario"];
            ListaDeSelecaoParametroUsuariosSbo parametroListaSelecao = new ListaDeSelecaoParametroUsuariosSbo("UsuarioCodigo");

            coluna.CriarListaDeSelecaoPara<UsuarioSbo>(this.viewAdmAprovadores, this, todasAsUsers, parametroListaSelecao, null, AposSelecionarUsuario);
        }

        private void AposSelecionarUsuario(object sender, ListaDeSelecaoEventArg<UsuarioSbo> usuarioSbo)
        {
            try
            {
                // A selection with no object returns without touching any line.
                if (usuarioSbo.ObjetoSelecionado == null) return;

                var administracoesDeAprovacaoCobrancaLinha = this.viewAdmAprovadores.GetFocusedRow() as AdministracaoAprovacaoCobrancaLinha;
                // When no existing line is focused, a new line is created and appended to Linhas,
                // which is the grid's data source.
                if (administracoesDeAprovacaoCobrancaLinha == null)
                {
                    administracoesDeAprovacaoCobrancaLinha = new AdministracaoAprovacaoCobrancaLinha();
                    this._administracaoAprovacaoCobranca.Linhas.Add(administracoesDeAprovacaoCobrancaLinha);
                }

                // Only the user's code is stored on the line.
                administracoesDeAprovacaoCobrancaLinha.Usuario = usuarioSbo.ObjetoSelecionado.UsuarioCodigo;

                // Both refreshes are needed so that a newly appended line and the changed value
                // appear in the grid.
                this.viewAdmAprovadores.RefreshData();
                this.grdAdmAprovadores.RefreshDataSource();
                AtualizarStatusFormulario();
            }
            catch (Exception ex)
            {
                // The error is shown in the status bar instead of escaping the selection callback.
                this.SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }

        private void CarregarDadosAuxiliares()
        {
            this._servicoDeAdministracaoAprovacaoCobranca = this.Resolve<IServicoDeAdministracaoAprovacaoCobranca>();
            // A DataVigencia equal to DateTime.MinValue, the default for an unset date, is
            // replaced with the current date and time.
            this._administracaoAprovacaoCobranca.DataVigencia = this._administracaoAprovacaoCobranca.DataVigencia == DateTime.MinValue ? DateTime.Now : this._administracaoAprovacaoCobranca.DataVigencia;

            var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            this._empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();

            // Example: companies with codes 1, 3 and 2 on the logged-in database come out as 3, 2,
            // 1.
            this._empresasLocals = servicoDeEmpresaLocal.ObterTodas()
                         .OrderByDescending(c => c.Codigo)
                         .Where(c => c.BancoDeDados == this._empresaLocalLogada.BancoDeDados)
                         .ToList();

            // Throwing here stops the form from opening when the database has no company
            // configured.
            if (!this._empresasLocals.Any())
                throw new Exception("Não existe empresa configurada para o banco [" + this._empresaLocalLogada.BancoDeDados + "]");
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // OK mode means the record was saved and has not been edited since, so OK only
                // closes.
                if (_statusFormulario == BoFormMode.fm_OK_MODE)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();

                    return;
                }

                Salvar();
                AtualizarStatusFormulario(BoFormMode.fm_OK_MODE);
                ShowSucessfullMessage("Operação realizada com sucesso.");

                // Reloading fills the controls again; filling them fires the hooked change events,
                // which reset the mode, so OK mode is set a second time afterwards.
                _administracaoAprovacaoCobranca = this._servicoDeAdministracaoAprovacaoCobranca.ObterPor(_administracaoAprovacaoCobranca.Codigo);
                PreencherControles();
                this.grdAdmAprovadores.RefreshDataSource();
                AtualizarStatusFormulario(BoFormMode.fm_OK_MODE);
            }
            catch (Exception ex)
            {
                // After a failed save the mode is left as it was, so pressing OK again retries the
                // save.
                ShowMessageError(ex, false);
            }
        }

        private void Salvar()
        {
            // Control values are copied into the entity first, then the approver lines are taken
            // from the grid.
            _formularioAdmAprovacao.PreencherPropriedades(_administracaoAprovacaoCobranca);
            this._administracaoAprovacaoCobranca.Linhas = ObterLinhasAprovdores();
            this._servicoDeAdministracaoAprovacaoCobranca.Salvar(_administracaoAprovacaoCobranca);
        }

        /// <summary>
        /// The "as" cast gives null when DataSource is not a List of
        /// AdministracaoAprovacaoCobrancaLinha.
        /// </summary>
        private List<AdministracaoAprovacaoCobrancaLinha> ObterLinhasAprovdores() => this.grdAdmAprovadores.DataSource as List<AdministracaoAprovacaoCobrancaLinha>;
    }
}
