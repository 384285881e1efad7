/*
 * A WinForms user control that edits a bank transfer or Pix payment. Its constructor stores the
 * injected lookups and settings, works out whether contracts are limited to the user's branches,
 * and wires option, date, contract, purpose and bank-form events. Each transfer-type or Pix option
 * change rebuilds the bank payment form combo. That combo is filled from the links between bank
 * forms and payment means that match a filter set built from the current options. Date and
 * contract changes write into the MeioDePagamentoTransferencia that the host assigns through
 * IControleDeMeioDePagamento.MeioDePagamento, so that object must be set before those events fire.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.UI.Pagamentos.Extensoes;
using log4net;
using Obberel.Framework;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia
{
    public partial class DadosDoContaCorrentUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
    {
        private readonly ITodasAsContasBancariasDoParceiro _todoAsContasBancariasDoParceiro;
        private readonly ITodosOsBancos _todosOsBancos;
        /// <summary>
        /// Extension-namespace form interface for the transfer; it is fully qualified to pick that
        /// IFormulario.
        /// </summary>
        private MeldeVel.UI.Pagamentos.Extensoes.IFormulario<MeioDePagamentoTransferencia> _formularioDeTransferencia;
        private readonly ITodasAsFinalidadesDeTedOuDoc _finalidadesDeTedOuDoc;
        private readonly ITodasAsConfiguracaoesDeBancos _configuracaoesDeBancos;
        private readonly ITodosOsContratos _todosOsContratos;
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        private readonly ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        private readonly IServicoDeParcela _servicoDeParcela;
        /// <summary>
        /// Read only in the constructor, where nothing in this class has assigned it yet, so that
        /// read sees null.
        /// </summary>
        private ContratoBancarioDePagamento _contratoSelecionado;
        /// <summary>
        /// Code and name pairs of every contract, loaded once by the constructor from the contract
        /// service.
        /// </summary>
        private readonly List<KeyValuePair<int, string>> _dicionarioDeTodosOsContratos;
        /// <summary>
        /// Never null: the constructor uses a fresh Parametro when the repository returns none.
        /// </summary>
        private readonly Parametro _parametro;
        /// <summary>
        /// Purpose code that shows the judicial identification fields; compared as a string against
        /// the selected purpose's Codigo.
        /// </summary>
        const string FinalidadeDepositoJudicial = "12";
        /// <summary>
        /// Five-digit purpose code that, with the BancoDoBrasil bank form, shows the transaction
        /// identifier fields.
        /// </summary>
        const string FinalidadeDepositoJudicialItau = "00100";
        private readonly IFiltraContratoBancarioDePagamentoPorStatus _filtraContratoBancarioDePagamentoPorStatus;
        /// <summary>
        /// The payment being edited, set only through the interface property; the date and contract
        /// handlers write into it.
        /// </summary>
        private MeioDePagamentoTransferencia _transferencia;
        /// <summary>
        /// True only when the general parameter asks for it and the company has multiple branches
        /// enabled; it decides whether the user's branches are loaded.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Stays null unless _exibirSomenteTituloFilialUsuario is true.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private readonly IPermissao _permissao;
        private Obberel.UI.EditText valorTransferenciaEdit;
        private Obberel.UI.StaticText valorTransferenciaStatic;
        private Obberel.UI.StaticText dataTransferenciaStatic;
        private Obberel.UI.EditDateTime dataTransferenciaEdit;
        private Obberel.UI.EditText codigoDoBancoEdit;
        private Obberel.UI.EditTextButton nomeDoBancoEdit;
        private Obberel.UI.StaticText bancoStatic;
        private Obberel.UI.StaticText contaBancariaDoFornecedorStatic;
        private Obberel.UI.StaticText contratoStatic;
        private Obberel.UI.StaticText finalidadeStatic;
        private Obberel.UI.StaticText dadosDoFornecedorStatic;
        private Obberel.UI.StaticText dadosDaTransferenciaStatic;
        private Obberel.UI.OptionBtn tedCipOption;
        private Obberel.UI.OptionBtn docOption;
        private Obberel.UI.OptionBtn creditoEmContaOption;
        private Obberel.UI.ComboBoxSimple contaBancariaDoFornecedorCombo;
        private Obberel.UI.ComboBoxSimple finalidadeCombo;
        private Obberel.UI.Button novaContaBancariaDoPaceiroButton;
        private System.Windows.Forms.Label naoHaContaCadastradaStatic;
        private Obberel.UI.ComboBoxSimple formaDePagamentoBancoCombo;
        private Obberel.UI.StaticText formaDePagamentoBancoStatic;
        private Obberel.UI.EditTextButton codigoDoContratoEdit;
        private Obberel.UI.EditTextButton nomeDoContratoEdit;
        private Obberel.UI.StaticText itemDeFormulariotxt;
        private Obberel.UI.ComboBox itemDeFormularioCombo;
        private Obberel.UI.StaticText lbBeneficiario;
        private Obberel.UI.ComboBoxSimple cbBeneficiario;
        private Obberel.UI.EditMemo observacoesEdit;
        private Obberel.UI.StaticText lbObservacao;
        private Obberel.UI.OptionBtn pixProprioBancoOption;
        private Obberel.UI.OptionBtn pixOutroBancoOption;
        private Obberel.UI.StaticText descontoTransferenciaStatic;
        private Obberel.UI.EditText valorDescontoEdit;
        private Obberel.UI.StaticText identificacaoJudicialEditStatic;
        private Obberel.UI.EditText identificacaoJudicialEdit;
        private Obberel.UI.CheckBox chkNaoValidarCredito;
        private Obberel.UI.CheckBox chkPermitirRiscoSacado;
        private Obberel.UI.EditText identificadorTransacaoEdit;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.StaticText identificadorTransacaoEditStatic;
        private static readonly ILog Log = LogManager.GetLogger
                   (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private System.ComponentModel.IContainer components = null;
        public DadosDoContaCorrentUserControl(ITodasAsContasBancariasDoParceiro todoAsContasBancariasDoParceiro, ITodosOsBancos todosOsBancos, ITodasAsFinalidadesDeTedOuDoc finalidadesDeTedOuDoc, ITodasAsConfiguracaoesDeBancos configuracaoesDeBancos, ITodosOsContratos todosOsContratos, ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco, ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento, IServicoDoContrato servicoDoContrato, ITodosOsSboItensDeFormulario todosOsSboItensDeFormularo, ITodosOsParametros todosOsParametros, IServicoDeParcela servicoDeParcela, ITodosOsParceiroContato todosOsParceiroContato)
        {
            Log.Info("INICIO");
            _todoAsContasBancariasDoParceiro = todoAsContasBancariasDoParceiro;
            _todosOsBancos = todosOsBancos;
            _finalidadesDeTedOuDoc = finalidadesDeTedOuDoc;
            _configuracaoesDeBancos = configuracaoesDeBancos;
            _todosOsContratos = todosOsContratos;
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento = todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
            _servicoDoContrato = servicoDoContrato;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormularo;
            _servicoDeParcela = servicoDeParcela;
            // Falls back to defaults so later reads such as
            // NaoGerarPagamentoParaFornecedorComCredito never touch a null.
            _parametro = todosOsParametros.Obter() ?? new Parametro();
            _todosOsParceiroContato = todosOsParceiroContato;

            // The controls used below come from InitializeComponent, so it must run before any
            // event wiring or combo filling.
            InitializeComponent();

            _permissao = this.Resolve<IPermissao>();
            // A missing general-parameters record counts as false.
            _exibirSomenteTituloFilialUsuario = this.Resolve<ITodosOsParametrosGerais>().Obter()?.ExibirSomenteTituloFilialUsuario ?? false;
            var detalheEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // The branch restriction holds only with multiple branches enabled; a null company
            // detail turns it off.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheEmpresa != null && detalheEmpresa.MultiplasFiliaisAtivada;
            _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
            _filtraContratoBancarioDePagamentoPorStatus =
                this.Resolve<IFiltraContratoBancarioDePagamentoPorStatus>();
            // Must follow the flag computation above, since it returns early when the flag is
            // false.
            PreencherFilialDoUsuario();

            creditoEmContaOption.CheckedChanged += CreditoEmContaOption_CheckedChanged;
            docOption.CheckedChanged += DocOption_CheckedChanged;
            tedCipOption.CheckedChanged += TedCipOption_CheckedChanged;
            pixOutroBancoOption.CheckedChanged += PixOutroBancoOption_CheckedChanged;
            pixProprioBancoOption.CheckedChanged += PixProprioBancoOption_CheckedChanged;
            dataTransferenciaEdit.EditValueChanged += DataTransferenciaEdit_EditValueChanged;
            codigoDoContratoEdit.EditValueChanged += ContratoCombo_EditValueChanged;
            finalidadeCombo.SelectedValueChanged += FinalidadeCombo_SelectedValueChanged;
            _dicionarioDeTodosOsContratos = _servicoDoContrato.ObterDicionarioComTodosOsContratos();
            formaDePagamentoBancoCombo.SelectedValueChanged += FormaDePagamentoBancoCombo_SelectedValueChanged;
            // The "do not validate credit" checkbox appears only when the parameter blocks
            // payments to suppliers with credit.
            chkNaoValidarCredito.Visible = _parametro.NaoGerarPagamentoParaFornecedorComCredito;
            chkPermitirRiscoSacado.Checked = _contratoSelecionado != null && _contratoSelecionado.SugerirRiscoSacadoPadraoNaPrevisaoPagamento;
            // First fill of the bank form combo, using whichever transfer option is checked after
            // InitializeComponent.
            MontaComboFormaPagamentoBanco();

            Log.Info("FIM");
        }

        /// <summary>
        /// Shows or hides the judicial fields when the purpose changes.
        /// </summary>
        private void FinalidadeCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores events from any sender that is not a ComboBoxSimple.
                if (!(sender is ComboBoxSimple comboBoxSimple)) return;

                var finalidadeSelecionada = comboBoxSimple.ObterSelecionadoGenerico<FinalidadeDocOuTed>();
                var formaDePagamento = (TiposDeFormaDePagamentoBancoEnum)(formaDePagamentoBancoCombo.ObterCodigo<int>(0) != 0 ? formaDePagamentoBancoCombo.ObterCodigo<int>(0) : 0);
                // Purpose "12" shows the judicial identification label and edit together; any
                // other purpose hides both.
                identificacaoJudicialEditStatic.Visible = identificacaoJudicialEdit.Visible = finalidadeSelecionada.Codigo == FinalidadeDepositoJudicial;
                // Both conditions are needed: purpose "00100" with any other bank form keeps the
                // transaction identifier hidden.
                identificadorTransacaoEdit.Visible = identificadorTransacaoEditStatic.Visible = finalidadeSelecionada.Codigo == FinalidadeDepositoJudicialItau && formaDePagamento == TiposDeFormaDePagamentoBancoEnum.BancoDoBrasil;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-checks the transaction identifier fields when the bank form changes, because they
        /// depend on both combos.
        /// </summary>
        private void FormaDePagamentoBancoCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            // The purpose is read as an int and left-padded to five digits so it can match the
            // string constant; for example 100 becomes "00100" and shows the fields with
            // BancoDoBrasil, while 12 becomes "00012" and does not.
            var finalidade = finalidadeCombo.ObterCodigo<int>(0).ToString().PadLeft(5, '0');
            var formaDePagamento = (TiposDeFormaDePagamentoBancoEnum)(formaDePagamentoBancoCombo.ObterCodigo<int>(0) != 0 ? formaDePagamentoBancoCombo.ObterCodigo<int>(0) : 0);
            identificadorTransacaoEdit.Visible = identificadorTransacaoEditStatic.Visible = finalidade == FinalidadeDepositoJudicialItau && formaDePagamento == TiposDeFormaDePagamentoBancoEnum.BancoDoBrasil;
        }

        /// <summary>
        /// Keeps the payment date, discount and total in step with the chosen date.
        /// </summary>
        private void DataTransferenciaEdit_EditValueChanged(object sender, EventArgs e)
        {
            var data = dataTransferenciaEdit.DateTime;
            // DateTime.MinValue means no usable date, so nothing is recalculated.
            if (DateTime.MinValue == data) return;
            // Needs _transferencia already assigned through the interface property, or this line
            // throws.
            _transferencia.DataDePagamento = data;
            // Discounts depend on the date, because the parcel service computes the
            // payment-condition discount for Pagamento.Parcelas at that day.
            _transferencia.TotalDescontos = _servicoDeParcela.ObterTotalDeDescontoCondicaoDePagamento(Pagamento.Parcelas, data);
            // The total is the sum of every parcel's TotalDoPagamento and does not depend on the
            // date.
            _transferencia.TotalDoPagamento = Pagamento.Parcelas.Sum(c => c.TotalDoPagamento);
            valorTransferenciaEdit.EditValue = _transferencia.TotalDoPagamento;
            valorDescontoEdit.EditValue = _transferencia.TotalDescontos;
        }

        /// <summary>
        /// Loads the connected user's branches by user name, and only when the branch restriction
        /// is on.
        /// </summary>
        private void PreencherFilialDoUsuario()
        {
            if (!_exibirSomenteTituloFilialUsuario) return;
            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
        }

        private void PixOutroBancoOption_CheckedChanged(object sender, EventArgs e)
        {
            MontaComboFormaPagamentoBanco();
        }

        private void PixProprioBancoOption_CheckedChanged(object sender, EventArgs e)
        {
            MontaComboFormaPagamentoBanco();
        }

        /// <summary>
        /// Copies the date edit into the payment whenever the contract code changes;
        /// Convert.ToDateTime turns a null edit value into DateTime.MinValue.
        /// </summary>
        private void ContratoCombo_EditValueChanged(object sender, EventArgs e)
        {
            _transferencia.DataDePagamento = Convert.ToDateTime(dataTransferenciaEdit.EditValue);
        }

        private void TedCipOption_CheckedChanged(object sender, EventArgs e)
        {
            MontaComboFormaPagamentoBanco();
        }

        private void DocOption_CheckedChanged(object sender, EventArgs e)
        {
            MontaComboFormaPagamentoBanco();
        }

        private void CreditoEmContaOption_CheckedChanged(object sender, EventArgs e)
        {
            MontaComboFormaPagamentoBanco();
        }

        /// <summary>
        /// Rebuilds the bank payment form combo from the links that match the current transfer type
        /// and Pix state.
        /// </summary>
        private void MontaComboFormaPagamentoBanco()
        {
            var filtros = ContruaListaDeFiltro();


            // Keyed by the bank form as int; ToDictionary throws if two matching links share a
            // bank form.
            var vinculoFormaPagtoBancoMeioPagto = _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento
                .ObterPor(filtros)
                .ToDictionary(c => c.FormaDePagamentoBanco
                                    .To<int>(),
                              c => c.Codigo);

            // Keeps only bank form types that have a matching link, in key order.
            var formasDiponiveis = _todosOsTiposDeFormasDePagamentoBanco.
                ObterTodos()
                .Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key))
                .OrderBy(c => c.Key)
                .ToList();

            // Cleared first so a rebuild does not keep entries from the previous transfer type.
            formaDePagamentoBancoCombo.Properties.Items.Clear();
            formaDePagamentoBancoCombo.PreencherComboCom(
                                   formasDiponiveis,
                                   c => c.Key,
                                   c => c.Value);

            // Preselects the lowest key; with no forms this is the default value.
            formaDePagamentoBancoCombo.EditValue = formasDiponiveis
                                                    .OrderBy(c => c.Key)
                                                    .FirstOrDefault().Value;
            formaDePagamentoBancoCombo.SelectedIndex = 0;

            // With one form the combo shows it but stays locked; with two or more the user can
            // choose; with none the combo and its label are hidden.
            formaDePagamentoBancoCombo.Enabled = formasDiponiveis.Count > 1;
            formaDePagamentoBancoCombo.Visible = formasDiponiveis.Count > 0;
            formaDePagamentoBancoStatic.Visible = formasDiponiveis.Count > 0;
        }

        /// <summary>
        /// Builds three filters: payment means, boleto segment and transfer type.
        /// </summary>
        private IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro()
        {
            var filtros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>();
            var filtroPorMeioDePagamento = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>(filtros);
            // Transferencia is the default; either Pix option switches the filter to Pix.
            filtroPorMeioDePagamento.MeioDePagamento = TiposDeMeioPagamento.Transferencia;
            if (pixProprioBancoOption.Checked || pixOutroBancoOption.Checked)
            {
                filtroPorMeioDePagamento.MeioDePagamento = TiposDeMeioPagamento.Pix;
            }
            var filtroPorSegmentoDoBoleto = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>(filtros);
            // Transfers have no boleto segment, so only links marked NaoDefinido match.
            filtroPorSegmentoDoBoleto.SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.NaoDefinido;
            var filtroPorTipoTransferencia = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia>(filtros);
            filtroPorTipoTransferencia.TipoDeTransferencia = ObterTipoDeTransferencia();
            return filtros.ToArray();
        }

        /// <summary>
        /// Returns the filter of type TT already in the list, or resolves a new one and adds it, so
        /// each filter type appears at most once.
        /// </summary>
        private TT AdicionaFiltroVinculoFormaPagtoBanco<TT>(ICollection<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros) where TT : IFiltroFormaDePagamentoBancoComMeioDePagamento
        {
            var filtroExistente = filtros.FirstOrDefault(c => c is TT); ;
            // Reuse means a second call for the same TT changes the filter already in the list
            // instead of adding another.
            if (filtroExistente != null) return (TT)filtroExistente;

            var filtro = this.Resolve<TT>();
            filtros.Add(filtro);
            return filtro;
        }
        #region Implementação de IControleDeMeioDePagamento
        /// <summary>
        /// Hands the host the same object that the date and contract handlers change.
        /// </summary>
        IMeioDePagamento IControleDeMeioDePagamento.MeioDePagamento
        {
            get => _transferencia;
            // The cast throws InvalidCastException for any other IMeioDePagamento; a null value
            // stays null.
            set => _transferencia = (MeioDePagamentoTransferencia)value;
        }
        #endregion
    }
}
