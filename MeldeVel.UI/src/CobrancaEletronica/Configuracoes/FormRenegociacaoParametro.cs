/*
 * A Windows form for editing one renegotiation parameter record: it loads lookup data from
 * resolved services, binds each record property to an input control, and fills the screen from the
 * record passed to the constructor. Setup runs in a fixed order: load services and lists, attach
 * control events, bind and format controls and fill the drop-downs, then copy the record's values
 * onto the screen. The record instance is shared by every step. The fill methods preselect its
 * values, and the logo picker writes the chosen path straight back into it. Edits in bound
 * controls and in several drop-downs call back into the form-mode refresh, which stores the mode
 * and enables the company drop-down only in add mode.
 */
using DevExpress.XtraTab;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.Sbo.CondicoesDePagamento;
using MeldeVel.Dominio.Sbo.SequenciaDocumento;
using MeldeVel.Dominio.Sbo.Utilizacoes;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Form = Obberel.UI.Form;
using Button = Obberel.UI.Button;
using ComboBox = Obberel.UI.ComboBox;
using CheckBox = Obberel.UI.CheckBox;
using TabControl = Obberel.UI.TabControl;
using Panel = System.Windows.Forms.Panel;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    public partial class FormRenegociacaoParametro : Form
    {
        private ITodosOsSboSequenciaNotaFiscal _todosOsSboSequenciaNotaFiscal;
        private RenegociacaoParametro _renegociacaoParametro;
        /// <summary>
        /// Current form mode, written only by AtualizarStatusFormulario(BoFormMode), which also
        /// toggles the company drop-down and the OK button from the same value.
        /// </summary>
        private BoFormMode _statusFormulario;
        private IFormulario<RenegociacaoParametro> _formularioRenegociacaoParametro;
        private IServicoDeRenegociacaoParametro _servicoDeRenegociacaoParametro;
        private List<SboCondicaoDePagamento> _condicoesDePagamento;
        private IServicoRenegociacao _servicoRenegociacao;
        /// <summary>
        /// Companies of the logged-in company's database only, highest code first, so the company
        /// drop-down lists them in that order.
        /// </summary>
        private List<EmpresaLocal> _empresasLocals;
        private IEmpresaLocalLogada _empresaLocalLogada;

        private List<UtilizacaoNotaFiscalSap> _utilizacoesNotaFiscalSap;

        /// <summary>
        /// Company currently picked in cboEmpresa, kept in step by the selection handler attached
        /// in AssinarEventosControles.
        /// </summary>
        private EmpresaLocal? _empresasLocalSelecionada;
        
        private System.ComponentModel.IContainer components = null;

        public FormRenegociacaoParametro(RenegociacaoParametro renegociacaoParametro)
        {
            // Stored before any setup runs, because the fill methods that InicializarFormulario
            // triggers read this record to preselect values.
            _renegociacaoParametro = renegociacaoParametro;
            InitializeComponent();
            InicializarFormulario();
        }

        private void AssinarEventosControles()
        {
            cboEmpresa.SelectedValueChanged += new EventHandler((s, e) =>
            {
                if (s is not ComboBox sb)
                    return;

                // With no selection the value falls back to 0m and is converted to int 0.
                // FirstOrDefault then leaves the field at its default when no company has that
                // code, and the management sequence list is refilled in every case.
                var empresaId = ((object)sb.Selected?.Value ?? 0m).To<int>();
                _empresasLocalSelecionada = _empresasLocals.FirstOrDefault(c => c.Codigo == empresaId);
                PreencherListaSequenciaGerencial();
            });
            txtNomeLogo.ButtonClick += TxtNomeLogo_ButtonClick;
        }

        private void TxtNomeLogo_ButtonClick(object? sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (sender is not EditTextButton s)
                    return;

                // The dialog opens on the path already in the box, offers only jpg, jpeg and png
                // files, and is disposed when the handler ends.
                using var dialog = new OpenFileDialog
                {
                    Filter = @"Image Files|*.jpg;*.jpeg;*.png;",
                    FileName = s.Text,
                };
                // Cancelling leaves both the text box and the record untouched.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                s.Text = dialog.FileName;
                // The full path goes into DiretorioENomeLogo directly on the record, apart from
                // the NomeLogo binding that the text box carries.
                _renegociacaoParametro.DiretorioENomeLogo = dialog.FileName;
            }
            catch (Exception exception)
            {
                // Failures are reported on the status bar as a medium-length error instead of
                // escaping the event handler.
                SetTextOnStatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// These three handlers all funnel changes to the same mode refresh, so any of them marks
        /// the form as edited.
        /// </summary>
        private void AtualizarStatusFormulario_SelectedIndexChanged(object? sender, EventArgs e)
        {
            AtualizarStatusFormulario();
        }

        private void ChkPermitirEditarDescontoJurosMultaTaxa_CheckedChanged(object? sender, EventArgs e)
        {
            AtualizarStatusFormulario();
        }

        private void AtualizarStatusFormulario_EditValueChanged(object? sender, EventArgs e)
        {
            AtualizarStatusFormulario();
        }

        private void PreencherControles()
        {
            _formularioRenegociacaoParametro.PreencherTela(_renegociacaoParametro);
        }

        private void InicializarFormulario()
        {
            // Must run first, since the drop-down fills in FormatarControles read the lists and
            // services loaded here.
            CarregarDadosAuxiliares();
            AssinarEventosControles();
            FormatarControles();
            PreencherControles();
        }

        private void CarregarDadosAuxiliares()
        {
            _todosOsSboSequenciaNotaFiscal = this.Resolve<ITodosOsSboSequenciaNotaFiscal>();
            _servicoDeRenegociacaoParametro = this.Resolve<IServicoDeRenegociacaoParametro>();
            _condicoesDePagamento = this.Resolve< ITodasAsSboCondicaoDePagamento>()
                .ObterTodas();
            _servicoRenegociacao = this.Resolve<IServicoRenegociacao>();
            var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            // Sorting happens before filtering. For example, codes 1, 3 and 2 where only 1 and 3
            // share the logged database give the list 3, 1.
            _empresasLocals = servicoDeEmpresaLocal
                .ObterTodas()
                .OrderByDescending(c => c.Codigo)
                .Where(c => c.BancoDeDados == _empresaLocalLogada.BancoDeDados)
                .ToList();

            // Thrown during construction, so the form cannot be created when the logged database
            // has no configured company.
            if (!_empresasLocals.Any())
                throw new Exception($"Não existe empresa configurada para o banco [{_empresaLocalLogada.BancoDeDados}]");

            var todasAsUtilizacaoNotaFiscalSap = this.Resolve<ITodasAsUtilizacaoNotaFiscalSap>();
            _utilizacoesNotaFiscalSap = todasAsUtilizacaoNotaFiscalSap.ObterTodas(null);

            AtualizarStatusFormulario();
        }

        private void AtualizarStatusFormulario(BoFormMode formMode)
        {
            _statusFormulario = formMode;
            // Company can be chosen only while adding. In any other mode the drop-down stays
            // locked to the record's company.
            cboEmpresa.Enabled = formMode == BoFormMode.fm_ADD_MODE;
            UpdateFormMode(cmdOk, formMode);
        }
        
        private void FormatarControles()
        {
            // This property-to-control map is what PreencherControles later uses to copy the
            // record onto the screen.
            _formularioRenegociacaoParametro = this.DefinirControlesPara<RenegociacaoParametro>()
                .Para(c => c.ContaRenegociacao, txtContaRenegociacao)
                .Para(c => c.ContaRenegociacaoNome, txtContaRenegociacaoNome)
                .Para(c => c.ContaTaxaRenegociacao, txtContaTaxaRenegociacao)
                .Para(c => c.ContaJurosRenegociacao, txtContaJurosRenegociacao)
                .Para(c => c.ContaJurosRenegociacaoNome, txtContaJurosRenegociacaoNome)
                .Para(c => c.ContaTaxaRenegociacaoNome, txtContaTaxaRenegociacaoNome)
                .Para(c => c.ContaMultaRenegociacao, txtContaMultaRenegociacao)
                .Para(c => c.ContaMultaRenegociacaoNome, txtContaMultaRenegociacaoNome)
                .Para(c => c.SequenciaGerencial, cboSequenciaGerencial)
                .Para(c => c.CodigoImposto, txtCodigoImposto)
                .Para(c => c.ImpostoNome, txtImpostoNome)
                .Para(c => c.PercentualJuros, txtJurosPercentual)
                .Para(c => c.PercentualMulta, txtMultaPercentual)
                .Para(c => c.PercentualTaxa, txtTaxaPercentual)
                .Para(c => c.PercentualDesconto, txtDescontoPercentual)
                .Para(c => c.ContaControleRenegociacao, txtCodigoContaControle)
                .Para(c => c.ContaControleRenegociacaoNome, txtCodigoContaControleNome)
                .Para(c => c.EmpresaId, cboEmpresa)
                .Para(c => c.UtilizacaoCodigo, cboUtilizacaoPadrao)
                .Para(c => c.CondicaoPagamento, cboCondicaoPagamento)
                .Para(c => c.PermitirEditarDescontoJurosMultaTaxa, chkPermitirEditarDescontoJurosMultaTaxa)
                .Para(c => c.UsarContaControleDocumentoOrigem, chkUsarContaControleDocumentoOrigem)
                .Para(c => c.EmailAssuntoCustomizado, txtEmailAssuntoCustomizado)
                .Para(c => c.EmailMensagemCustomizada, txtEmailMensagemCustomizada)
                .Para(c => c.NomeLogo, txtNomeLogo)
                .Para(c => c.LogoLargura, txtLogoLargura)
                .Para(c => c.LogoAltura, txtLogoAltura)
                .Para(c => c.LayoutReletorioId, cboLayoutRelatorio);

            // Any edit in a mapped control refreshes the form mode.
            _formularioRenegociacaoParametro
                .AdicionarControleDeAlteracao(new EventHandler((s, e) =>
                {
                    AtualizarStatusFormulario();
                }));

            // Each call pairs an account code box with the box that shows that account's name.
            FormatarListaDeSelecaoParaContaContabil(txtContaRenegociacao, txtContaRenegociacaoNome);
            FormatarListaDeSelecaoParaContaContabil(txtContaJurosRenegociacao, txtContaJurosRenegociacaoNome);
            FormatarListaDeSelecaoParaContaContabil(txtContaMultaRenegociacao, txtContaMultaRenegociacaoNome);
            FormatarListaDeSelecaoParaContaContabil(txtContaTaxaRenegociacao, txtContaTaxaRenegociacaoNome);
            FormatarListaDeSelecaoParaContaContabil(txtCodigoContaControle, txtCodigoContaControleNome);
            FormatarListaDeSelecaoParaImpostoVendaSbo(txtCodigoImposto, txtImpostoNome);

            // Filled here once at startup and again by the company selection handler whenever the
            // company changes.
            PreencherListaSequenciaGerencial();
            PreencherListaEmpresa();
            PreencherListaCondicaoPagamento();
            PreencherListaUtilizacao();
            PreencherListaLayoutRelatorio();
        }

        private void PreencherListaLayoutRelatorio()
        {
            cboLayoutRelatorio.ValidValues.Clear();
            // Key 0 stands for the default layout and is always the first entry, ahead of the
            // layouts returned by the service.
            cboLayoutRelatorio.ValidValues.Add(0, "Layout Padrão");

            var layoutRelatorios = _servicoDeRenegociacaoParametro.ObterTodosOsLayoutRelatorio();
            layoutRelatorios.ForEach(c => cboLayoutRelatorio.ValidValues.Add(c.Codigo, c.Descricao));
            cboLayoutRelatorio.Select(_renegociacaoParametro?.LayoutReletorioId);
            // Attached after the initial Select, so preselecting the record's layout goes through
            // before this handler exists.
            cboLayoutRelatorio.SelectedValueChanged += new EventHandler((s, e) => AtualizarStatusFormulario());
        }

        private void PreencherListaCondicaoPagamento()
        {
            cboCondicaoPagamento.ValidValues.Clear();
            // A blank entry under key 0 lets the user leave the payment condition unset.
            cboCondicaoPagamento.ValidValues.Add(0, string.Empty);
            _condicoesDePagamento.ForEach(c => cboCondicaoPagamento.ValidValues.Add(c.Codigo, c.Descricao));
            cboCondicaoPagamento.Select(_renegociacaoParametro?.CondicaoPagamento);
            // As with the layout list, the handler is attached only after the record's value has
            // been preselected.
            cboCondicaoPagamento.SelectedValueChanged += new EventHandler((s, e) => AtualizarStatusFormulario());
        }

        private void PreencherListaUtilizacao()
        {
            cboUtilizacaoPadrao.ValidValues.Clear();
            // Unlike the payment condition and layout lists, no blank or default entry is added,
            // so only loaded usages can be picked.
            _utilizacoesNotaFiscalSap.ForEach(c => cboUtilizacaoPadrao.ValidValues.Add(c.Codigo, c.Descricao));
            // A null usage code is passed to Select as an empty string rather than as null.
            cboUtilizacaoPadrao.Select(_renegociacaoParametro?.UtilizacaoCodigo ?? "");
        }
        
        private void PreencherListaEmpresa()
        {
            cboEmpresa.ValidValues.Clear();
            // Only companies of the logged database appear here, keyed by their code.
            _empresasLocals.ForEach(empresa => cboEmpresa.ValidValues.Add(empresa.Codigo, empresa.NomeDaEmpresa));
            // Preselects the record's company. That choice becomes fixed whenever the mode is not
            // add, because the drop-down is disabled then.
            cboEmpresa.Select(_renegociacaoParametro.EmpresaId);
        }
    }
}
