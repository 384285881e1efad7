/*
 * Collects the settings for a batch of bank transfers over a list of installments, and stores them
 * in ParametroDaTransferenciaEmLote when the user confirms. The constructor keeps the installments
 * and services, reads the system parameters and decides whether contracts are limited to the
 * user's branches, then PrepararTela fills every field in a fixed order: date, bank contract, form
 * item, transfer type and check boxes. Picking a contract, by lookup or as the default, goes
 * through AtualizaParametro, which reloads the purpose (finalidade) combo for that contract's
 * bank. CmdOk_Click validates the inputs, copies them into the result and closes with
 * DialogResult.OK. Any validation failure is thrown, caught and shown, so the form stays open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using MeldeVel.Service.Extencoes;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia
{
    public partial class ParametrosParaTransferenciaEmLoteForm : Form
    {
        /// <summary>
        /// Result object read after the dialog closes. It is created in the constructor with the
        /// given project, and AtualizaParametro overwrites Projeto and RestringirProjeto with the
        /// selected contract's values.
        /// </summary>
        public ParametroDaTransferenciaEmLote ParametroDaTransferenciaEmLote { get; set; }
        /// <summary>
        /// Installments being paid. Only the first one supplies the suggested date, transfer type
        /// and form item; all of them are summed for the total.
        /// </summary>
        private readonly List<Parcela> _listaDeParcelas;
        private readonly DateTime _dataPagamentoSugestao;
        /// <summary>
        /// Branch code chosen by the caller; a value of 0 or less means no branch, and then the
        /// default contract and the lookup are not limited to one branch.
        /// </summary>
        private readonly int _filialSelecionada;
        /// <summary>
        /// System parameters, which may be null; every read checks for null and falls back to a
        /// default.
        /// </summary>
        private readonly Parametro _parametro;
        private readonly ITodasAsFinalidadesDeTedOuDoc _todasAsFinalidadesDeTedOuDoc;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        private readonly ITodasAsConfiguracaoesDeBancos _todasAsConfiguracaoesDeBancos;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        /// <summary>
        /// Current contract. PrepararListaDeSelecaoDeContrato first sets it to an empty instance
        /// with Codigo 0, so ObterContratoSelecionado can read Codigo without a null check until a
        /// real contract replaces it.
        /// </summary>
        private ContratoBancarioDePagamento _contratoSelecionado;

        #region Filiais Multiplas

        /// <summary>
        /// True only when the general parameter asks to limit titles to the user's branches and the
        /// company has multiple branches enabled.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly IFiltraContratoBancarioDePagamentoPorStatus _filtraContratoBancarioDePagamentoPorStatus;
        private IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Branches of the logged-in user; loaded only when _exibirSomenteTituloFilialUsuario is
        /// true, and read only in that case.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;

        #endregion

        public ParametrosParaTransferenciaEmLoteForm(
            List<Parcela> listaDeParcelas,
            DateTime dataPagamentoSugestao,
            string projeto,
            int filialSelecionada,
            ITodasAsFinalidadesDeTedOuDoc todasAsFinalidadesDeTedOuDoc,
            IServicoDoContrato servicoDoContrato,
            ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario,
            ITodosOsParametros todosOsParametros,
            ITodasAsConfiguracaoesDeBancos todasAsConfiguracaoesDeBancos,
            ITodosOsEnumeradores todosOsEnumeradores)
        {
            _listaDeParcelas = listaDeParcelas;
            _filialSelecionada = filialSelecionada;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _todasAsConfiguracaoesDeBancos = todasAsConfiguracaoesDeBancos;
            _todasAsFinalidadesDeTedOuDoc = todasAsFinalidadesDeTedOuDoc;
            _servicoDoContrato = servicoDoContrato;
            // The parameters are read once here and reused by every step of PrepararTela.
            _parametro = todosOsParametros.Obter();
            _dataPagamentoSugestao = dataPagamentoSugestao;
            _todosOsEnumeradores = todosOsEnumeradores;

            // Controls must exist before the code below and PrepararTela touch them.
            InitializeComponent();

            #region Filiais Multiplas

            var parametrosGerais = this.Resolve<ITodosOsParametrosGerais>().Obter();
            _exibirSomenteTituloFilialUsuario = parametrosGerais != null && parametrosGerais.ExibirSomenteTituloFilialUsuario;
            var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter(null);
            // Both conditions must hold: a missing general parameter or company detail leaves the
            // restriction off.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;

            _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
            _filtraContratoBancarioDePagamentoPorStatus = this.Resolve<IFiltraContratoBancarioDePagamentoPorStatus>();

            // Has to run before PrepararTela, because SetContratoPadrao reads _filiaisUsuario when
            // the restriction is on.
            PreencherFilialDoUsuario();

            #endregion

            ParametroDaTransferenciaEmLote = new ParametroDaTransferenciaEmLote { Projeto = projeto };

            PrepararTela();
        }

        #region Filiais Multiplas

        /// <summary>
        /// Loads the connected user and that user's branches, but only when branch restriction is
        /// active.
        /// </summary>
        private void PreencherFilialDoUsuario()
        {
            if (!_exibirSomenteTituloFilialUsuario) return;
            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
        }
        #endregion

        /// <summary>
        /// Sets up handlers and initial values. The order matters: the default contract has to be
        /// chosen before the form item and risk options read it. The CheckedChanged handlers are
        /// attached before the boxes are checked, so a parameter value of true runs them at once.
        /// </summary>
        private void PrepararTela()
        {
            cmdOk.Click += CmdOk_Click;
            contratoLinkedButton.Click += ContratoLinkedButton_Click;
            // Temporary value; PreencherSugestaoData replaces it right after.
            dataTransferenciaEdit.DateTime = DateTime.Today;
            // Grouping is suggested unless the parameter says not to; with no parameter it is
            // checked.
            chkAgrupaParcelas.Checked = _parametro == null || !_parametro.NaoSugerirComoPadraoAgruparParcelas;
            // Read-only total of all installments; an empty list shows 0.
            totalDasTrasferenciaText.Value = _listaDeParcelas.Sum(p => p.TotalDoPagamento);
            PreencherSugestaoData();
            PrepararListaDeSelecaoDeContrato();
            SetContratoPadrao();
            PreencherItensDeFormulario();
            PreencherTipoTransferenciaPadrao();
            chkPagarNaDataVencimentoParcela.CheckedChanged += ChkPagarNaDataVencimentoParcela_CheckedChanged;
            chkPagarNoContratoPadraoDaFilial.CheckedChanged += ChkPagarNoContratoPadraoDaFilialOnCheckedChanged;
            // Setting this to true runs ChkPagarNoContratoPadraoDaFilialOnCheckedChanged, which
            // clears the default contract chosen above and swaps in the bank-default purpose
            // placeholder.
            chkPagarNoContratoPadraoDaFilial.Checked = _parametro != null && _parametro.PagarContratoPadraoFilial;
            chkPagarNaDataVencimentoParcela.Checked = _parametro != null && _parametro.PagarDataVencimentoParcela;
            // Runs after the branch-default box, so if that box cleared the contract, this reads
            // the empty contract and stays unchecked.
            chkPermitirRiscoSacado.Checked = _contratoSelecionado != null && _contratoSelecionado.SugerirRiscoSacadoPadraoNaPrevisaoPagamento;
        }

        /// <summary>
        /// Fills the transfer type combo, leaving out NaoInformado, and picks the default. The
        /// parameter's value is used unless the first installment carries its own type.
        /// </summary>
        private void PreencherTipoTransferenciaPadrao()
        {
            cboTipoTransferenciaPadrao.Properties.Items.Clear();
            var transferecnciaPadrao = (TipoTransferenciaPadraoEnum)ObterTipoTransferenciaPadrao();
            var enumeradoresNaoVazios = _todosOsEnumeradores.ObterTodos<TipoTransferenciaPadraoEnum>()
                .Where(c => c.ID != TipoTransferenciaPadraoEnum.NaoInformado)
                .ToList();
            // Empty list or no type on the first installment gives 0, which keeps the parameter's
            // default.
            var idTipoTransferenciaPadraoParcela = _listaDeParcelas.FirstOrDefault()?.TipoTransfRealizar ?? 0;
            if (idTipoTransferenciaPadraoParcela != 0) transferecnciaPadrao = ConverteParaTransferenciaPadrao(idTipoTransferenciaPadraoParcela);
            // Item text is the numeric id, " - ", then the description. CmdOk_Click reads the type
            // back by splitting the selected item's text at the first hyphen; an item "3 - X"
            // gives "3 ", which Convert.ToInt32 parses to 3.
            cboTipoTransferenciaPadrao.PreencherComboCom(enumeradoresNaoVazios, c => c.ID, c => $"{(int)c.ID} - {c.Description}");
            cboTipoTransferenciaPadrao.AtribuirElementoPorCodigo(transferecnciaPadrao);
        }

        /// <summary>
        /// Parameter's default batch payment type, or 0 when there are no parameters.
        /// </summary>
        private int ObterTipoTransferenciaPadrao()
        {
            return _parametro?.MeioPagamentoPadraoTransferenciaEmLote ?? 0;
        }

        /// <summary>
        /// Maps an installment's stored type to one of three values. DocA and Ted are kept, and
        /// every other value becomes Boleto.
        /// </summary>
        private static TipoTransferenciaPadraoEnum ConverteParaTransferenciaPadrao(int tipoTransfRealizar)
        {
            var tipoTransferenciaPadraoEnum = (TipoTransferenciaPadraoEnum)tipoTransfRealizar;
            if (tipoTransferenciaPadraoEnum == TipoTransferenciaPadraoEnum.DocA) return TipoTransferenciaPadraoEnum.DocA;
            if (tipoTransferenciaPadraoEnum == TipoTransferenciaPadraoEnum.Ted) return TipoTransferenciaPadraoEnum.Ted;
            return TipoTransferenciaPadraoEnum.Boleto;
        }

        /// <summary>
        /// When checked, the payment goes to the branch's default contract. The chosen contract is
        /// dropped, the contract fields are cleared and locked, and the purpose combo holds a
        /// single placeholder whose code is a space. Unchecking only empties the purpose list and
        /// unlocks the fields, so the user has to pick a contract again.
        /// </summary>
        private void ChkPagarNoContratoPadraoDaFilialOnCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is CheckBox chkPagarNoContratoPadraoFilial)) return;
                if (chkPagarNoContratoPadraoFilial.Checked)
                {
                    codigoDoContratoEdit.Text = string.Empty;
                    nomeDoContratoEdit.Text = string.Empty;
                    // An empty contract, not null, so ObterContratoSelecionado can still read
                    // Codigo; with the code box cleared it returns an empty contract too.
                    _contratoSelecionado = new ContratoBancarioDePagamento();
                    cboFinalidade.Properties.Items.Clear();
                    cboFinalidade.Text = string.Empty;
                    // The placeholder's code trims to empty. CmdOk_Click accepts it only because
                    // this box is checked.
                    cboFinalidade.PreencherComboCom(new List<FinalidadeDocOuTed> { new FinalidadeDocOuTed { Codigo = " ", Descricao = "Usar a finalidade padrão do Banco" } }, c => c.Codigo, c => c.Descricao);
                    cboFinalidade.AtribuirElementoPorCodigo(" ");
                }
                else
                {
                    cboFinalidade.Properties.Items.Clear();
                    cboFinalidade.Text = string.Empty;
                }

                codigoDoContratoEdit.Enabled = !chkPagarNoContratoPadraoFilial.Checked;
                nomeDoContratoEdit.Enabled = !chkPagarNoContratoPadraoFilial.Checked;
                cboFinalidade.Enabled = !chkPagarNoContratoPadraoFilial.Checked;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Paying on each installment's due date makes a single date meaningless, so the editor is
        /// cleared and locked; CmdOk_Click then allows the empty date.
        /// </summary>
        private void ChkPagarNaDataVencimentoParcela_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPagarNaDataVencimentoParcela.Checked) dataTransferenciaEdit.EditValue = null;
            dataTransferenciaEdit.Enabled = !chkPagarNaDataVencimentoParcela.Checked;
        }

        /// <summary>
        /// Suggested date, by priority: the caller's suggestion when it is not MinValue, then the
        /// first installment's due date, then today.
        /// </summary>
        private void PreencherSugestaoData()
        {
            if (_dataPagamentoSugestao != DateTime.MinValue)
            {
                dataTransferenciaEdit.DateTime = _dataPagamentoSugestao;
                return;
            }

            // An empty list makes FirstOrDefault null, so this falls to today.
            if (_listaDeParcelas.FirstOrDefault()?.DataVencimento != null && _listaDeParcelas.FirstOrDefault()?.DataVencimento != DateTime.MinValue)
            {
                dataTransferenciaEdit.DateTime = _listaDeParcelas?.FirstOrDefault()?.DataVencimento ?? DateTime.Now;
            }
            else
            {
                dataTransferenciaEdit.DateTime = DateTime.Now.Date;
            }
        }

        /// <summary>
        /// The form item picker is shown only when the parameter enables it. When hidden it is
        /// never filled, so CmdOk_Click finds no selected item and leaves ItemDeFormulario unset.
        /// </summary>
        private void PreencherItensDeFormulario()
        {
            if (_parametro == null || !_parametro.DefinirItemDeFormulario)
            {
                itemDeFormulariotxt.Visible = false;
                itemDeFormularioCombo.Visible = false;
            }
            else
            {
                var listaItensFormulario = _todosOsSboItensDeFormulario.ObterTodos();
                // Placeholder at the top with the default Codigo. This needs ObterTodos to return
                // a list that can be changed.
                listaItensFormulario.Insert(0, new SboItensDeFormulario { Descricao = "Não Informado" });
                itemDeFormularioCombo.Properties.Items.Clear();
                itemDeFormularioCombo.PreencherComboCom(listaItensFormulario, c => c.Codigo, c => c.Descricao);

                // Priority is the first installment's item, then the contract's default item; a
                // null or zero id fails the > 0 test and falls through.
                var idItemDeFormulario = _listaDeParcelas.FirstOrDefault()?.ItemDeFormulario;
                if (idItemDeFormulario > 0)
                    itemDeFormularioCombo.AtribuirElementoPorCodigo(idItemDeFormulario);
                else if (_contratoSelecionado?.ItemDeFormularioPadrao > 0)
                    itemDeFormularioCombo.AtribuirElementoPorCodigo(_contratoSelecionado.ItemDeFormularioPadrao);
            }
        }

        /// <summary>
        /// Picks the starting contract. With a branch given, it takes that branch's contracts with
        /// ContratoPadrao sorted first. With branch restriction, it takes active contracts of the
        /// user's branches, also sorted. Otherwise it asks the service for the default. When no
        /// contract is found, the fields stay empty.
        /// </summary>
        private void SetContratoPadrao()
        {
            ContratoBancarioDePagamento contratoBancarioDePagamento;
            if (_filialSelecionada > 0)
            {
                var contratoBancarioDePagamentos = _servicoDoContrato.ObterPorFilial(_filialSelecionada).OrderByDescending(x => x.ContratoPadrao).ToList();
                contratoBancarioDePagamento = contratoBancarioDePagamentos.FirstOrDefault();
                // The list entry is reloaded by its code to get the full contract.
                if (contratoBancarioDePagamento != null) contratoBancarioDePagamento = _servicoDoContrato.ObterPorCodigo(contratoBancarioDePagamento.Codigo, true);
            }
            else
            {
                if (_exibirSomenteTituloFilialUsuario)
                {
                    // The shared filter objects are changed in place; AntesDeSelecionarUmContrato
                    // sets the same branch list again before each lookup.
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                    _filtraContratoBancarioDePagamentoPorStatus.Ativo = true;
                    var filtrosFilial = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial, _filtraContratoBancarioDePagamentoPorStatus }, false);
                    filtrosFilial = filtrosFilial.OrderByDescending(x => x.ContratoPadrao).ToList();
                    contratoBancarioDePagamento = filtrosFilial.FirstOrDefault();
                    if (contratoBancarioDePagamento != null) contratoBancarioDePagamento = _servicoDoContrato.ObterPorCodigo(contratoBancarioDePagamento.Codigo, true);
                }
                else
                {
                    contratoBancarioDePagamento = _servicoDoContrato.ObterPadrao(true);
                }
            }

            if (contratoBancarioDePagamento == null) return;
            codigoDoContratoEdit.EditValue = contratoBancarioDePagamento.Codigo;
            nomeDoContratoEdit.EditValue = contratoBancarioDePagamento.DescricaoComContaEBanco;
            _contratoSelecionado = contratoBancarioDePagamento;
            // Fills the purpose combo and the project fields of the result for this contract.
            AtualizaParametro();
        }

        /// <summary>
        /// Links both the code box and the name box to the same contract lookup, one searching by
        /// Codigo and one by Descricao, with shared before and after callbacks.
        /// </summary>
        private void PrepararListaDeSelecaoDeContrato()
        {
            var listaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
            var listaDeSelecaoParametroCodigo = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            var listaDeSelecaoParametroNomeFornecedor = new ListaDeSelecaoParametroContratoDePagamento("Descricao");
            codigoDoContratoEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, listaDeSelecaoParametroCodigo, AntesDeSelecionarUmContrato, AposSelecionarUmContrato);
            nomeDoContratoEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, listaDeSelecaoParametroNomeFornecedor, AntesDeSelecionarUmContrato, AposSelecionarUmContrato);
            _contratoSelecionado = new ContratoBancarioDePagamento();
        }

        /// <summary>
        /// Builds the lookup filter before it opens. Inactive contracts are always excluded; the
        /// user's branches are added when restriction is on, and the chosen branch when one was
        /// given.
        /// </summary>
        private void AntesDeSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                var condicoes = new List<CondicaoListaDeSelecao> { new CondicaoListaDeSelecao { Operacao = CondicaoOperacaoEnum.Igual, Propriedade = "Inativo", ValorDaPropriedade = false } };
                if (_exibirSomenteTituloFilialUsuario)
                {
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                    condicoes.Add(new CondicaoListaDeSelecao { Filtros = new List<object> { _filtraContratoBancarioDePagamentoPorFilial } });
                }
                if (_filialSelecionada > 0)
                {
                    condicoes.Add(new CondicaoListaDeSelecao { Operacao = CondicaoOperacaoEnum.Igual, Propriedade = "CodigoDaFilial", ValorDaPropriedade = _filialSelecionada });
                }
                contratoEventArg.CondicaoLista = condicoes;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Called after the user picks a contract. A null pick is ignored. Otherwise it fills both
        /// boxes, reloads the full contract and applies its default form item and risk suggestion,
        /// then refreshes the purpose list.
        /// </summary>
        private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                if (contratoEventArg.ObjetoSelecionado == null) return;
                codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                _contratoSelecionado = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo, true);
                itemDeFormularioCombo.AtribuirElementoPorCodigo(_contratoSelecionado.ItemDeFormularioPadrao);
                chkPermitirRiscoSacado.Checked = _contratoSelecionado != null && _contratoSelecionado.SugerirRiscoSacadoPadraoNaPrevisaoPagamento;
                AtualizaParametro();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Reloads purposes for the selected contract's bank. With no contract or Codigo 0 the list
        /// is left empty. With no purposes for the bank, a single placeholder with a blank code is
        /// shown, and CmdOk_Click rejects it unless the branch-default box is checked. Otherwise
        /// the first purpose is selected, then replaced by the bank configuration's purpose when
        /// one exists.
        /// </summary>
        private void AtualizaParametro()
        {
            cboFinalidade.Properties.Items.Clear();
            if (_contratoSelecionado == null || _contratoSelecionado.Codigo == 0) return;
            ParametroDaTransferenciaEmLote.RestringirProjeto = _contratoSelecionado.RestringirProjeto;
            ParametroDaTransferenciaEmLote.Projeto = _contratoSelecionado.Projeto;
            var finalidadeDocOuTeds = _todasAsFinalidadesDeTedOuDoc.ObterPor(_contratoSelecionado.CodigoDoBanco);
            cboFinalidade.Properties.Items.Clear();
            cboFinalidade.Text = "";
            if (!finalidadeDocOuTeds.Any())
            {
                cboFinalidade.PreencherComboCom(new List<FinalidadeDocOuTed> { new FinalidadeDocOuTed { Codigo = " ", Descricao = "Não há finalidade cadastrada para o banco" } }, c => c.Codigo, c => c.Descricao);
                cboFinalidade.AtribuirElementoPorCodigo(" ");
                return;
            }
            cboFinalidade.PreencherComboCom(finalidadeDocOuTeds, x => x.Codigo, x => x.Codigo + " - " + x.Descricao);
            if (finalidadeDocOuTeds.Count > 0)
                cboFinalidade.SelectedItem = cboFinalidade.Properties.Items[0];
            var configuracaoDeBancos = _todasAsConfiguracaoesDeBancos.ObterPor(_contratoSelecionado?.CodigoDoBanco);
            if (configuracaoDeBancos != null)
                cboFinalidade.AtribuirElementoPorCodigo(configuracaoDeBancos.FinalidadeDocOuTed);
        }

        /// <summary>
        /// Opens the contracts form, not as a modal dialog, focused on the current contract, or on
        /// an empty one when none is chosen.
        /// </summary>
        private void ContratoLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                var contratacaoPagamentosForm = this.Resolve<ContratosBancariosForm>();
                var contratoSelecionado = ObterContratoSelecionado();
                contratacaoPagamentosForm.FocarNoContrato(contratoSelecionado);
                contratacaoPagamentosForm.Show();
                contratacaoPagamentosForm.BringToFront();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Gives the cached contract when it has a code. With an empty code box it returns an empty
        /// contract. Otherwise it looks up the typed code; text that is not a number makes
        /// Convert.ToInt32 throw, and each caller catches and shows that.
        /// </summary>
        private ContratoBancarioDePagamento ObterContratoSelecionado()
        {
            if (_contratoSelecionado.Codigo > 0)
            {
                return _contratoSelecionado;
            }
            if (string.IsNullOrEmpty(codigoDoContratoEdit.Text)) return new ContratoBancarioDePagamento();
            return _servicoDoContrato.ObterPorCodigo(Convert.ToInt32(codigoDoContratoEdit.Text), false);
        }

        /// <summary>
        /// Validation order: contract (skipped with the branch-default box), date (skipped with the
        /// due-date box), purpose (skipped with the branch-default box), then transfer type. A
        /// failed check throws before DialogResult is set, so the form stays open with the fields
        /// the result has been given so far.
        /// </summary>
        private void CmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                ParametroDaTransferenciaEmLote.PagarNaDataVencimentoDaPacela = chkPagarNaDataVencimentoParcela.Checked;
                ParametroDaTransferenciaEmLote.PagarNoContratoPadraoDaFilial = chkPagarNoContratoPadraoDaFilial.Checked;
                ParametroDaTransferenciaEmLote.PermitirRiscoSacado = chkPermitirRiscoSacado.Checked;
                ParametroDaTransferenciaEmLote.Contrato = ObterContratoSelecionado();
                if ((ParametroDaTransferenciaEmLote.Contrato == null || ParametroDaTransferenciaEmLote.Contrato.Codigo == 0) && !ParametroDaTransferenciaEmLote.PagarNoContratoPadraoDaFilial) throw new Exception("Selecione um contrato para a transferencia!");

                ParametroDaTransferenciaEmLote.DataDaTransferencia = dataTransferenciaEdit.DateTime;
                // DateTime is MinValue when the due-date handler has cleared the editor.
                if (ParametroDaTransferenciaEmLote.DataDaTransferencia == DateTime.MinValue && !ParametroDaTransferenciaEmLote.PagarNaDataVencimentoDaPacela) throw new Exception("Data de transferência inválida!");

                ParametroDaTransferenciaEmLote.AgrupaPorParceiro = chkAgrupaParcelas.Checked;
                ParametroDaTransferenciaEmLote.FinalidadeDocOuTed = cboFinalidade.ObterSelecionadoGenerico<FinalidadeDocOuTed>();
                // A placeholder purpose with a blank code trims to empty and is rejected here.
                if (string.IsNullOrEmpty(ParametroDaTransferenciaEmLote.FinalidadeDocOuTed?.Codigo.Trim()) && !ParametroDaTransferenciaEmLote.PagarNoContratoPadraoDaFilial) throw new Exception("Selecione uma finalidade para a transferencia!");
                string tipoTransferenciaPadrao = this.cboTipoTransferenciaPadrao.SelectedItem?.ToString().Split('-')[0];
                if (string.IsNullOrEmpty(tipoTransferenciaPadrao)) throw new Exception("Informe um tipo de transferência antes de prosseguir");
                ParametroDaTransferenciaEmLote.TipoDeTransferencia = Convert.ToInt32(tipoTransferenciaPadrao);

                // A selected "Não Informado" placeholder stores its Codigo; a null item falls back
                // to 0.
                if (itemDeFormularioCombo.SelectedItem != null)
                {
                    var itemFormularioSelecionado = itemDeFormularioCombo.SelectedItem as ItemComboBoxComFuncao<SboItensDeFormulario>;
                    ParametroDaTransferenciaEmLote.ItemDeFormulario = itemFormularioSelecionado?.Item.Codigo ?? 0;
                }

                // The result code is set before Close so the caller can tell a confirm from a
                // cancel.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Closes with DialogResult.Cancel; the fields of ParametroDaTransferenciaEmLote are left
        /// as they were.
        /// </summary>
        private void cancelarButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
    }
}
