/*
 * Collects the filter for a new sales remittance: a branch and the processing and due date ranges.
 * The constructor reads the general parameters and company details to decide whether the branch
 * list is limited to the logged-in user's branches. PrepararTela then builds the branch list,
 * fills and binds the combo, and pushes the filter into the screen. On OK the branch is read back
 * through the binding and the four dates are rebuilt from the editors. The dialog closes with OK
 * only when at least one processing date is set, and callers then read
 * FiltroMovimentoDeVendaEExtrato.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public partial class FormParametroNovaRemessaVendaEExtato : Obberel.UI.Form
    {
        private readonly ITodasAsFiliais _todasAsFiliais;
        private List<Filial> _filiais;
        private IFormulario<FiltroMovimentoDeVendaEExtrato> _formParametroNovaRemessaVendaEExtato;
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IUsuarioConectado _usuarioConectado;
        private List<FilialUsuario> _filiaisUsuario;
        public FiltroMovimentoDeVendaEExtrato FiltroMovimentoDeVendaEExtrato { get; set; }
        /// <summary>
        /// Code given to the added "Todas as filiais" entry and used as the filter's default
        /// FilialId, so the filter carries -1 when no single branch is chosen.
        /// </summary>
        private readonly int _codigoParaTodasAsFiliais = -1;

        public FormParametroNovaRemessaVendaEExtato(
            ITodasAsFiliais todasAsFiliais,
            IUsuarioConectado usuarioConectado)
        {
            InitializeComponent();
            _todasAsFiliais = todasAsFiliais;
            _usuarioConectado = usuarioConectado;
            FiltroMovimentoDeVendaEExtrato = new FiltroMovimentoDeVendaEExtrato();

            var detalhesDasEmpresas = this.Resolve<IDetalhesDaEmpresa>();
            var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            var parametrosGerais = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // The restriction holds only when the general parameter is on and the company has
            // multiple branches enabled; a null parameter or null company detail leaves it false.
            _exibirSomenteTituloFilialUsuario = parametrosGerais != null && parametrosGerais.ExibirSomenteTituloFilialUsuario;
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;

            // Must run after the flag above is set, because PrepararFiliais reads it to choose the
            // branch list.
            PrepararTela();
        }

        private void PrepararTela()
        {
            // Order matters: the branch list must exist before the combo is filled, and the
            // binding made in FormatarControles must exist before PreencherTela runs at the end.
            PrepararFiliais();
            PrepararCombos();
            FormatarControles();

            cmdOk.Click += CmdOk_Click;

            // FilialId starts at -1 and is copied into the combo by PreencherTela; the combo's
            // index 0 is the "all branches" entry with code -1.
            FiltroMovimentoDeVendaEExtrato.FilialId = _codigoParaTodasAsFiliais;

            // Both processing ends default to yesterday, e.g. opened on the 10th, both show the
            // 9th; the due-date editors start empty.
            dataProcessamentoDeEdit.DateTime = DateTime.Today.AddDays(-1);
            dataProcessamentoAteEdit.DateTime = DateTime.Today.AddDays(-1);

            dataProcessamentoDeEdit.KeyDown += LimparCampoData_KeyDown;
            dataProcessamentoAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataVencimentoDeEdit.KeyDown += LimparCampoData_KeyDown;
            dataVencimentoAteEdit.KeyDown += LimparCampoData_KeyDown;

            _formParametroNovaRemessaVendaEExtato.PreencherTela(FiltroMovimentoDeVendaEExtrato);
        }

        private void FormatarControles()
        {
            // Binds FilialId to cbFilial; PreencherTela and PreencherPropriedades use this binding
            // to copy values to and from the screen.
            _formParametroNovaRemessaVendaEExtato = this.DefinirControlesPara<FiltroMovimentoDeVendaEExtrato>()
                .Para(c => c.FilialId, cbFilial);
        }

        private void PrepararFiliais()
        {
            var todasAsFiliais = _todasAsFiliais.ObterTodas();
            _filiaisUsuario = new List<FilialUsuario>();

            if (_exibirSomenteTituloFilialUsuario)
            {
                // Keeps only branches whose Codigo appears among the user's FilialCodigo values,
                // so a user with no assigned branches is left with just the all-branches entry.
                _filiaisUsuario = this.Resolve<ITodasFilialUsuario>()
                        .ObterPor(_usuarioConectado.UserName);

                _filiais = todasAsFiliais
                                .Where(x => _filiaisUsuario
                                    .Select(f => f.FilialCodigo)
                                    .Contains(x.Codigo))
                                .ToList();
            }
            else
                _filiais = todasAsFiliais;

            // Inserted at index 0 in both cases, so it is the combo's first item, which
            // PrepararCombos selects.
            _filiais.Insert(0, new Filial() { Codigo = _codigoParaTodasAsFiliais, NomeDaEmpresa = "Todas as filiais" });
        }

        private void PrepararCombos()
        {
            cbFilial.PreencherComboCom(_filiais, f => f.Codigo, f => f.NomeDaEmpresa);
            cbFilial.SelectedIndex = 0;
        }

        private void CmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                _formParametroNovaRemessaVendaEExtato.PreencherPropriedades(FiltroMovimentoDeVendaEExtrato);
                // Dates are cleared first so an editor emptied with Delete or Backspace gives null
                // rather than a value left from an earlier OK click.
                FiltroMovimentoDeVendaEExtrato.ProcessamentoInicial = null;
                FiltroMovimentoDeVendaEExtrato.ProcessamentoFinal = null;
                FiltroMovimentoDeVendaEExtrato.VencimentoInicial = null;
                FiltroMovimentoDeVendaEExtrato.VencimentoFinal = null;

                // Only the date part is kept; an editor with empty text leaves that bound null,
                // i.e. open-ended.
                if (!string.IsNullOrEmpty(dataProcessamentoDeEdit.Text)) FiltroMovimentoDeVendaEExtrato.ProcessamentoInicial = dataProcessamentoDeEdit.DateTime.Date;
                if (!string.IsNullOrEmpty(dataProcessamentoAteEdit.Text)) FiltroMovimentoDeVendaEExtrato.ProcessamentoFinal = dataProcessamentoAteEdit.DateTime.Date;
                if (!string.IsNullOrEmpty(dataVencimentoDeEdit.Text)) FiltroMovimentoDeVendaEExtrato.VencimentoInicial = dataVencimentoDeEdit.DateTime.Date;
                if (!string.IsNullOrEmpty(dataVencimentoAteEdit.Text)) FiltroMovimentoDeVendaEExtrato.VencimentoFinal = dataVencimentoAteEdit.DateTime.Date;

                // One processing end is enough; with both empty the exception is caught below and
                // shown, and the dialog stays open without a DialogResult.
                if (FiltroMovimentoDeVendaEExtrato.ProcessamentoInicial is null && FiltroMovimentoDeVendaEExtrato.ProcessamentoFinal is null)
                {
                    throw new Exception("Informe pelo menos uma data de processamento!");
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void LimparCampoData_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace clears the whole date to null instead of editing characters, so
            // CmdOk_Click sees empty text and treats the bound as unset.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                ((EditDateTime)sender).EditValue = null;
        }
    }
}
