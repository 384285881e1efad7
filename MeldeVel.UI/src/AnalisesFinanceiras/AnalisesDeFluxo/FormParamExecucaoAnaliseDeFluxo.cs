/*
 * Collects the run parameters for a cash-flow analysis view in a dialog. The constructor reloads
 * the view by its Id, passes it to the service's cash-account step, then builds the combos, grid
 * columns and control bindings before writing the view's values into the controls.
 * PreecherControles needs the binding that FormatarControles creates, so that order matters. On OK
 * the period is checked, the control values are copied back into the view, and the view is exposed
 * through VisaoFluxo.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.ComponentModel;
using System.Linq;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AnalisesFinanceiras.AnalisesDeFluxo
{
    public partial class FormParamExecucaoAnaliseDeFluxo : Form
    {
        private readonly VisaoFluxo _visaoFluxo;

        /// <summary>
        /// Assigned only after OK validation succeeds, so it stays null when the dialog is
        /// cancelled or never confirmed.
        /// </summary>
        public VisaoFluxo VisaoFluxo { get; private set; }

        private ITodosOsEnumeradores _todosOsEnumeradores;
        private System.Collections.Generic.List<BaseParaEnumerador<TipoAnaliseFluxoFinanceiroEnum>> _tiposAnaliseFluxo;
        private System.Collections.Generic.List<BaseParaEnumerador<TipoFluxoFinanceiroEnum>> _tiposFluxoFinanceiro;
        /// <summary>
        /// Created in FormatarControles; PreencherTela and PreencherPropriedades use it, so it must
        /// exist before either runs.
        /// </summary>
        private IFormulario<VisaoFluxo> _formularioVisaoFluxo;


        private readonly IServicoDeVisaoFluxo _servicoDeVisaoFluxo;

        public FormParamExecucaoAnaliseDeFluxo(VisaoFluxo visaoFluxo)
        {
            InitializeComponent();
            _servicoDeVisaoFluxo = MeldeVel.UI.AppExtentions.Resolve<IServicoDeVisaoFluxo>(this);

            _visaoFluxo = visaoFluxo;
            // Replaces the caller's instance with the one fetched by Id, so the argument
            // contributes only its Id; a null argument throws here.
            _visaoFluxo = _servicoDeVisaoFluxo.ObterPor(id: _visaoFluxo.Id, true);

            PreencherContasCaixa(_visaoFluxo);
            FormatarControles();
            PreecherControles();

            cmdOk.Click += ButtonOK_Click;
        }

        private void PreencherContasCaixa(VisaoFluxo visaoFluxo)
        {
            // Runs before PreecherControles binds the grid to ContasCaixa, so the grid shows
            // whatever this call leaves in the view.
            _servicoDeVisaoFluxo.PreecherContaFluxoParaSaldo(visaoFluxo: visaoFluxo);
        }

        private void PreecherControles()
        {
            _formularioVisaoFluxo.PreencherTela(objetoDominio: _visaoFluxo);

            grdContaCaixa.DataSource = _visaoFluxo.ContasCaixa;
            // The designer turns off ColumnAutoWidth, so without this the columns keep their
            // default widths.
            viewContaCaixa.BestFitColumns();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's designer DialogResult would close the form as OK. The catch sets it
                // back to None so a failed validation keeps the dialog open.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                PreecherDados();
                Close();
            }
            catch (Exception ex)
            {
                DialogResult = System.Windows.Forms.DialogResult.None;
                this.ShowMessageError(ex);
            }
        }

        private void PreecherDados()
        {
            // Both bounds are required, and the start may equal the end but not pass it: 10/05 to
            // 10/05 passes, 11/05 to 10/05 throws. The cast expects EditValue to hold a DateTime.
            var dataIncial = dataInicialEd.EditValue;
            var dataFinal = dataFinalEd.EditValue;
            if (dataIncial == null)
            {
                throw new Exception("Período inicial invalido!");
            }
            if (dataFinal == null)
            {
                throw new Exception("Período final invalido!");
            }

            if ((DateTime)dataIncial > (DateTime)dataFinal)
            {
                throw new Exception("A data inicial não pode ser maior que a data final!");
            }

            // Runs only after every check passes, so a rejected period leaves _visaoFluxo
            // unchanged.
            _formularioVisaoFluxo.PreencherPropriedades(_visaoFluxo);
            VisaoFluxo = _visaoFluxo;
        }

        private void FormatarControles()
        {
            CarregarDadosAuxiliares();
            PreencherCombosNecessarios();

            // Account and account name are read-only; only the balance is editable, shown with 2
            // decimals.
            viewContaCaixa
                .DefinirColunasCom<VisaoFluxoContaCaixa>()
                .IncluirCampo(u => u.ContaContabil, "Conta", false)
                .NaoPermitirEdicao<VisaoFluxoContaCaixa>()
                .IncluirCampo(u => u.ContaContabilNome, "Nome da Conta", false)
                .NaoPermitirEdicao<VisaoFluxoContaCaixa>()
                .IncluirCampo(u => u.SaldoConta, "Saldo da Conta", false)
                .ComoDecimal<VisaoFluxoContaCaixa>(2)
                .PermitirEdicao<VisaoFluxoContaCaixa>()
            ;

            _formularioVisaoFluxo = this
                .DefinirControlesPara<VisaoFluxo>()
                .Para(c => c.Id, codigoEd)
                .Para(c => c.Descricao, descricaoEd)
                .Para(c => c.PeriodoInicio, dataInicialEd)
                .Para(c => c.PeriodoFinal, dataFinalEd)
                .Para(c => c.SuprimirNivelConta, chkSuprimirNivelConta)
            ;

            // The checkbox is disabled when the analysis type is TELA, though it still shows the
            // bound value.
            chkSuprimirNivelConta.Enabled = _visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.TELA;

            // The cash-account grid appears only for PORCONTASCAIXA; otherwise the form shrinks to
            // 220 so just the parameter group and buttons remain.
            gbContas.Visible = _visaoFluxo.ConsideraContaCaixaEnum == ConsiderarContaCaixaFluxoFinanceiroEnum.PORCONTASCAIXA;
            if(_visaoFluxo.ConsideraContaCaixaEnum != ConsiderarContaCaixaFluxoFinanceiroEnum.PORCONTASCAIXA)
            {
                Height = 220;
            }
        }

        private void PreencherCombosNecessarios()
        {
            // Both ValidValues and Items are cleared so a repeated call does not duplicate
            // entries. Each enum ID is converted to an int key before the view's stored type is
            // selected.
            cbTipoAnalise.ValidValues.Clear();
            cbTipoAnalise.Properties.Items.Clear();
            foreach (var tipoAnalise in _tiposAnaliseFluxo)
            {
                cbTipoAnalise.ValidValues.Add(tipoAnalise.ID.To<int>(), tipoAnalise.Description);
            }
            cbTipoAnalise.Select(_visaoFluxo?.TipoAnalise);

            cbTipoFluxo.ValidValues.Clear();
            cbTipoFluxo.Properties.Items.Clear();
            foreach (var tipoFluxo in _tiposFluxoFinanceiro)
            {
                cbTipoFluxo.ValidValues.Add(tipoFluxo.ID.To<int>(), tipoFluxo.Description);
            }
            cbTipoFluxo.Select(_visaoFluxo?.TipoFluxo);
        }

        private void CarregarDadosAuxiliares()
        {
            // Must run before PreencherCombosNecessarios, which loops over both lists this fills.
            this._todosOsEnumeradores = MeldeVel.UI.AppExtentions.Resolve<ITodosOsEnumeradores>(this);
            _tiposAnaliseFluxo = _todosOsEnumeradores.ObterTodos<TipoAnaliseFluxoFinanceiroEnum>();
            _tiposFluxoFinanceiro = _todosOsEnumeradores.ObterTodos<TipoFluxoFinanceiroEnum>();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }
    }
}
