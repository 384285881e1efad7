/*
 * Collects the settings for generating payment documents in a batch for a list of instalments: a
 * bank contract, a payment date, the form item, and two options (pay on the branch's default
 * contract, or pay on each instalment's due date). The constructor reads the stored and general
 * parameters and the user's branches, then PrepararTela wires the handlers, sets the options,
 * builds the contract pick lists and preselects a default contract. _contratoSelecionado holds the
 * current contract, and ObterContratoSelecionado falls back to the typed code when it is empty.
 * AtualizaParametro partly fills ParametroParaPixQrCodeEmLote each time the contract changes.
 * CmdOk_Click validates the choices, completes that object and closes with DialogResult.OK.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.PixQrCodes {
    /// <summary>
    /// Callers read ParametroParaPixQrCodeEmLote once the dialog closes, and the object is complete
    /// only when DialogResult is OK.
    /// </summary>
    public class ParametrosParaPixQrCodeEmLoteForm : Obberel.UI.Form {
        #region Atributos
        /// <summary>
        /// The instalments drive the total shown on screen, and the first one supplies the
        /// suggested form item in PreencherItensDeFormulario.
        /// </summary>
        private readonly List<Parcela> _listaDeParcelas;
        /// <summary>
        /// A positive value names a single branch, which decides the default contract lookup and
        /// narrows the pick list. Zero or less means no branch.
        /// </summary>
        private readonly int _filialSelecionada;
        private readonly DateTime?  _dataPagamentoSugestao;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        /// <summary>
        /// Codigo 0 here means no contract has been loaded yet, so ObterContratoSelecionado reads
        /// the typed code instead.
        /// </summary>
        private ContratoBancarioDePagamento _contratoSelecionado;
        private readonly Parametro _parametro;
        /// <summary>
        /// When true, both the default-contract query and the pick list are limited to the branches
        /// of the connected user.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// This instance and the status filter below are resolved once and changed in place before
        /// each query that uses them.
        /// </summary>
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly IFiltraContratoBancarioDePagamentoPorStatus _filtraContratoBancarioDePagamentoPorStatus;
        private IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// This is loaded only when _exibirSomenteTituloFilialUsuario is true, and it stays null
        /// otherwise.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cancelarButton;
        private Obberel.UI.LinkedButton contratoLinkedButton;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.StaticText dataTransferenciaStatic;
        private Obberel.UI.EditDateTime dataPagamentoEdit;
        private Obberel.UI.EditTextCalc totalDasTrasferenciaText;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditTextButton codigoDoContratoEdit;
        private Obberel.UI.EditTextButton nomeDoContratoEdit;
        private Obberel.UI.ComboBoxSimple ItemFormularioCombo;
        private Obberel.UI.StaticText itemDeFormulariotxt;
        private Obberel.UI.CheckBox chkSugerirVencimentoComoDataDePagamento;
        private System.Windows.Forms.Label pixNaoImplementadoStatic;
        private Obberel.UI.CheckBox chkPagarNoContratoPadraoDaFilial;
        private System.ComponentModel.IContainer components = null;
        #endregion Atributos

        #region Propriedades
        /// <summary>
        /// AtualizaParametro writes Contrato and DataDoPagamento into this object, and CmdOk_Click
        /// writes every field that is returned.
        /// </summary>
        public ParametroParaPixQrCodeEmLote ParametroParaPixQrCodeEmLote { get; set; }
        #endregion Propriedades

        #region Construtores

        public ParametrosParaPixQrCodeEmLoteForm(List<Parcela> listaDeParcelas, string projeto, int filialSelecionada, DateTime? dataPagamentoSugestao, IServicoDoContrato servicoDoContrato, ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario, ITodosOsParametros todosOsParametros) {
            _listaDeParcelas = listaDeParcelas;
            _filialSelecionada = filialSelecionada;
            _dataPagamentoSugestao = dataPagamentoSugestao;
            _servicoDoContrato = servicoDoContrato;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _parametro = todosOsParametros.Obter();

            var parametrosGerais = this.Resolve<ITodosOsParametrosGerais>().Obter();
            _exibirSomenteTituloFilialUsuario = parametrosGerais != null && parametrosGerais.ExibirSomenteTituloFilialUsuario;
            var detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // Limiting to the user's branches applies only when the general parameter is on and
            // the company has multiple branches enabled. A null parameters or company-details
            // object counts as off.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalhesDaEmpresa != null && detalhesDaEmpresa.MultiplasFiliaisAtivada;
            _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
            _filtraContratoBancarioDePagamentoPorStatus = this.Resolve<IFiltraContratoBancarioDePagamentoPorStatus>();
            // This reads _exibirSomenteTituloFilialUsuario, so it has to run after that flag is
            // settled on the line above. When the flag is false, _usuarioConectado and
            // _filiaisUsuario stay null, and every later use of them sits behind the same flag.
            PreencherFilialDoUsuario();
            // This creates the controls, so it has to run before PrepararTela and
            // ParametroParaPixQrCodeEmLote, which use them.
            InitializeComponent();

            // The result object must exist before PrepararTela, because SetContratoPadrao calls
            // AtualizaParametro, which writes the contract and date into it.
            ParametroParaPixQrCodeEmLote = new ParametroParaPixQrCodeEmLote { Projeto = projeto };
            PrepararTela();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// This looks up the user's branches by the connected user's name. Skipping it when the
        /// flag is off leaves both fields null.
        /// </summary>
        private void PreencherFilialDoUsuario() {
            if (!_exibirSomenteTituloFilialUsuario) return;
            // The connected user is kept in a field, but only its UserName is read here.
            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
        }

        /// <summary>
        /// The order of these steps matters, because later steps read state that the earlier ones
        /// set.
        /// </summary>
        private void PrepararTela() {
            // The warning stays hidden until AtualizaParametro checks the layout of a contract.
            pixNaoImplementadoStatic.Visible = false;
            // The OK handler is attached here, while the Cancel handler is attached in
            // InitializeComponent.
            cmdOk.Click += CmdOk_Click;
            contratoLinkedButton.Click += ContratoLinkedButton_Click;
            // When no suggested date is passed, today's date is used.
            dataPagamentoEdit.DateTime = _dataPagamentoSugestao ?? DateTime.Today;
            // This is the sum of TotalDoPagamento over all selected instalments. An empty list
            // shows 0.
            totalDasTrasferenciaText.Value = _listaDeParcelas.Sum(p => p.TotalDoPagamento);
            // The handlers are attached before the checkboxes are set from _parametro. That way a
            // stored true fires them and disables the related editors from the start. A stored
            // false raises no event, because the value does not change.
            chkSugerirVencimentoComoDataDePagamento.CheckedChanged += ChkSugerirVencimentoComoDataDePagamento_CheckedChanged;
            chkPagarNoContratoPadraoDaFilial.CheckedChanged += ChkPagarNoContratoPadraoDaFilialOnCheckedChanged;
            chkPagarNoContratoPadraoDaFilial.Checked = _parametro != null && _parametro.PagarContratoPadraoFilial;
            chkSugerirVencimentoComoDataDePagamento.Checked = _parametro != null && _parametro.PagarDataVencimentoParcela;
            // This resets _contratoSelecionado to an empty contract (Codigo 0). SetContratoPadrao
            // must run after it, or the default contract would be overwritten.
            PrepararListaDeSelecaoDeContrato();
            PreencherItensDeFormulario();
            SetContratoPadrao();
        }

        /// <summary>
        /// Checking the box clears and locks both contract editors. Unchecking unlocks them but
        /// leaves them empty, so a contract must be picked again before OK.
        /// </summary>
        private void ChkPagarNoContratoPadraoDaFilialOnCheckedChanged(object sender, EventArgs e) {
            try {
                // If the sender is not a WinForms CheckBox, the handler returns and changes
                // nothing.
                if (!(sender is System.Windows.Forms.CheckBox checkBox)) return;
                // Unchecking skips this block, so no contract is restored.
                if (checkBox.Checked) {
                    codigoDoContratoEdit.Text = string.Empty;
                    nomeDoContratoEdit.Text = string.Empty;
                    // The contract is replaced with an empty one, so ObterContratoSelecionado
                    // falls back to the now-empty code text and returns Codigo 0.
                    _contratoSelecionado = new ContratoBancarioDePagamento();
                }
                codigoDoContratoEdit.Enabled = !checkBox.Checked;
                nomeDoContratoEdit.Enabled = !checkBox.Checked;
            }
            catch(Exception ex) { ShowMessageError(ex); }
        }

        /// <summary>
        /// This only switches the date editor. CmdOk_Click reads the checkbox itself to decide
        /// whether an empty date is accepted.
        /// </summary>
        private void ChkSugerirVencimentoComoDataDePagamento_CheckedChanged(object sender, EventArgs e) {
            if (chkSugerirVencimentoComoDataDePagamento.Checked) {
                // The date is cleared and locked, because each instalment's own due date replaces
                // it. If the box is unchecked again, the field stays empty until the user picks a
                // date.
                dataPagamentoEdit.EditValue = null;
                dataPagamentoEdit.Enabled = false;
            }
            else {
                // Re-enabling does not put back the date that was cleared.
                dataPagamentoEdit.Enabled = true;
            }
        }

        /// <summary>
        /// The default contract comes from one of three sources. With a positive branch code it
        /// comes from that branch's contracts. With no branch and the user-branch flag on, it comes
        /// from the active contracts across the user's branches. Otherwise the service's overall
        /// default is used. Example: branch 3 returns A (ContratoPadrao false) and B (true). The
        /// descending order gives B, A, so B is loaded by code and shown.
        /// </summary>
        private void SetContratoPadrao() {
            ContratoBancarioDePagamento contratoBancarioPadrao;
            // _filialSelecionada is above zero, so the lookup covers that branch's contracts only.
            if (_filialSelecionada > 0) {
                var contratosDaFilial = _servicoDoContrato.ObterPorFilial(_filialSelecionada);
                // Ordering by the bool descending puts contracts flagged ContratoPadrao first.
                // When the branch has none flagged, the first contract returned is used. When it
                // has no contracts at all, nothing is preselected.
                contratosDaFilial = contratosDaFilial.OrderByDescending(x => x.ContratoPadrao).ToList();
                contratoBancarioPadrao = contratosDaFilial.FirstOrDefault();
                // The list entry is reloaded by code with the true flag, so the contract used
                // later carries the full data read here, such as LayoutDaRemessa and
                // ItemDeFormularioPadrao.
                if (contratoBancarioPadrao != null) contratoBancarioPadrao = _servicoDoContrato.ObterPorCodigo(contratoBancarioPadrao.Codigo, true);
            }
            else {
                // No single branch is chosen, and the flag limits the search to the branches the
                // user can see.
                if (_exibirSomenteTituloFilialUsuario) {
                    // The shared filter instances are changed in place, so whatever branch list
                    // was set here or in AntesDeSelecionarUmContrato is what the next query sees.
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                    // Only active contracts are taken as candidates for the default.
                    _filtraContratoBancarioDePagamentoPorStatus.Ativo = true;
                    var contratosFiliaisSelecionadas = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial, _filtraContratoBancarioDePagamentoPorStatus }, false);
                    contratosFiliaisSelecionadas = contratosFiliaisSelecionadas.OrderByDescending(x => x.ContratoPadrao).ToList();
                    contratoBancarioPadrao = contratosFiliaisSelecionadas.FirstOrDefault();
                    if (contratoBancarioPadrao != null) contratoBancarioPadrao= _servicoDoContrato.ObterPorCodigo(contratoBancarioPadrao.Codigo, true);
                }
                else {
                    // The true argument matches the one passed to ObterPorCodigo elsewhere in this
                    // form.
                    contratoBancarioPadrao = _servicoDoContrato.ObterPadrao(true);
                }
            }
            // When nothing is found, the editors stay empty and _contratoSelecionado stays the
            // empty contract. In that case OK needs either a picked contract or the default-branch
            // option.
            if (contratoBancarioPadrao == null) return;
            codigoDoContratoEdit.EditValue = contratoBancarioPadrao.Codigo;
            nomeDoContratoEdit.EditValue = contratoBancarioPadrao.DescricaoComContaEBanco;
            _contratoSelecionado = contratoBancarioPadrao;
            // This recomputes the warning for the new contract and stores it with the current
            // date.
            AtualizaParametro();
        }

        /// <summary>
        /// Both editors share one list source and the same before and after callbacks. One searches
        /// by code and the other by description.
        /// </summary>
        private void PrepararListaDeSelecaoDeContrato() {
            var todasListaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();

            // The constructor argument names the property that this list searches by.
            var parametroCodigoListaDeSelecao = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            var parametroDescricaoListaDeSelecao = new ListaDeSelecaoParametroContratoDePagamento("Descricao");
            codigoDoContratoEdit.CriarListaDeSelecaoPara(this, todasListaDeSelecao, parametroCodigoListaDeSelecao, AntesDeSelecionarUmContrato, AposSelecionarUmContrato);
            nomeDoContratoEdit.CriarListaDeSelecaoPara(this, todasListaDeSelecao, parametroDescricaoListaDeSelecao, AntesDeSelecionarUmContrato, AposSelecionarUmContrato);
            _contratoSelecionado = new ContratoBancarioDePagamento();
        }

        /// <summary>
        /// The conditions are rebuilt each time a list opens, so they reflect the current user
        /// branches and branch code. The first condition always keeps out contracts whose Inativo
        /// is true.
        /// </summary>
        private void AntesDeSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg) {
            try {
                var lista = new List<CondicaoListaDeSelecao>
                    { new CondicaoListaDeSelecao { Operacao = CondicaoOperacaoEnum.E, Propriedade = nameof(ContratoBancarioDePagamento.Inativo), ValorDaPropriedade = false } };
                if (_exibirSomenteTituloFilialUsuario) {
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                    // This condition carries only the shared branch filter and sets no property
                    // comparison.
                    lista.Add(new CondicaoListaDeSelecao { Filtros = new List<object>() { _filtraContratoBancarioDePagamentoPorFilial } });
                } 
                // A positive branch code restricts the list to that branch's contracts. Zero or
                // less means no single branch was chosen.
                if (_filialSelecionada > 0) {
                    lista.Add(new CondicaoListaDeSelecao { Operacao = CondicaoOperacaoEnum.E, Propriedade = nameof(ContratoBancarioDePagamento.CodigoDaFilial), ValorDaPropriedade = _filialSelecionada });
                }
                
                // The new list replaces any conditions left from a previous opening.
                contratoEventArg.CondicaoLista = lista;
            }
            catch (Exception ex) {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Either editor's list can run this, and both editors are refreshed together so code and
        /// description always match.
        /// </summary>
        private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg) {
            try {
                // A list closed without a choice changes nothing.
                if (contratoEventArg.ObjetoSelecionado == null) return;
                codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;

                // The picked list row is replaced with the contract reloaded by code. Its
                // ItemDeFormularioPadrao then becomes the form item shown, overriding any earlier
                // choice in the combo.
                _contratoSelecionado = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo, true);
                ItemFormularioCombo.AtribuirElementoPorCodigo(_contratoSelecionado.ItemDeFormularioPadrao);
                AtualizaParametro();
            }
            catch (Exception ex) {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// This runs after the default contract is set and after each pick from the lists. It fills
        /// the contract and date early and decides whether the warning shows.
        /// </summary>
        private void AtualizaParametro() {
            ParametroParaPixQrCodeEmLote.Contrato = ObterContratoSelecionado();
            // The time is dropped here. CmdOk_Click later stores dataPagamentoEdit.DateTime as is.
            ParametroParaPixQrCodeEmLote.DataDoPagamento = dataPagamentoEdit.DateTime.Date;
            // The warning shows whenever there is no layout, and this includes the empty contract,
            // which has none. It only warns and does not stop OK.
            pixNaoImplementadoStatic.Visible = ParametroParaPixQrCodeEmLote.Contrato?.LayoutDaRemessa == null || !ParametroParaPixQrCodeEmLote.Contrato.LayoutDaRemessa.PixImplementado;
        }

        /// <summary>
        /// The combo lists every form item plus an entry for none, and it preselects a suggestion.
        /// </summary>
        private void PreencherItensDeFormulario() {
            // When form items are not enabled in the parameters, the combo stays hidden and
            // unfilled, so the item returned on OK is the default of 0.
            if (_parametro == null || !_parametro.DefinirItemDeFormulario) {
                itemDeFormulariotxt.Visible = false;
                ItemFormularioCombo.Visible = false;
            }
            else {
                // The list returned here is changed in place by the Insert below.
                var itensDeFormulario = _todosOsSboItensDeFormulario.ObterTodos();
                // "Não Informado" is added at index 0 with a default Codigo, so choosing it makes
                // ObterCodigo<int>(0) give 0, meaning no form item.
                itensDeFormulario.Insert(0, new SboItensDeFormulario() { Descricao = "Não Informado" });
                // Clearing first means the combo holds exactly the fetched items plus the leading
                // entry.
                ItemFormularioCombo.Properties.Items.Clear();
                ItemFormularioCombo.PreencherComboCom(itensDeFormulario, c => c.Codigo, c => c.Descricao);
                // The first instalment's form item is suggested for the whole batch. The
                // contract's default item is used only when that value is not positive.
                var itemDeFormulario = _listaDeParcelas.FirstOrDefault().ItemDeFormulario;
                if (itemDeFormulario > 0)
                    ItemFormularioCombo.AtribuirElementoPorCodigo(itemDeFormulario);
                else if (_contratoSelecionado?.ItemDeFormularioPadrao > 0) {
                    ItemFormularioCombo.AtribuirElementoPorCodigo(_contratoSelecionado.ItemDeFormularioPadrao);
                }
            }
        }

        /// <summary>
        /// Errors from resolving the screen or looking up a typed code are shown as messages
        /// instead of being thrown.
        /// </summary>
        private void ContratoLinkedButton_Click(object sender, EventArgs e) {
            try {
                // The contracts screen opens modeless and focused on the current contract, so this
                // dialog stays open behind it.
                var contratos = this.Resolve<ContratosBancariosForm>();
                // When nothing is selected and the code editor is empty, this passes the empty
                // contract.
                var contratoBancario = ObterContratoSelecionado();
                contratos.FocarNoContrato(contratoBancario);
                contratos.Show();
                contratos.BringToFront();
            }
            catch (Exception ex) {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Example: with no contract loaded and "12" typed, this returns the contract loaded for
        /// code 12. With "abc" typed, Convert.ToInt32 throws a FormatException.
        /// </summary>
        private ContratoBancarioDePagamento ObterContratoSelecionado() {
            // A contract that has already been loaded is reused. Otherwise the contract is fetched
            // from the typed code. Convert.ToInt32 throws on non-numeric text, and the calling
            // handlers catch that and show it as an error.
            if (_contratoSelecionado.Codigo > 0) {
                return _contratoSelecionado;
            }
            // Empty text gives an empty contract rather than null. This is what CmdOk_Click checks
            // through Codigo == 0.
            if (string.IsNullOrEmpty(codigoDoContratoEdit.Text)) return new ContratoBancarioDePagamento();
            return _servicoDoContrato.ObterPorCodigo(Convert.ToInt32(codigoDoContratoEdit.Text), true);
        }

        /// <summary>
        /// The checks run in a fixed order: contract, then date. The first check that fails stops
        /// the rest, and no later field is written.
        /// </summary>
        private void CmdOk_Click(object sender, EventArgs e) {
            try {
                // This is stored first, because the contract check below depends on it.
                ParametroParaPixQrCodeEmLote.PagarNoContratoPadraoDaFilial = chkPagarNoContratoPadraoDaFilial.Checked;
                ParametroParaPixQrCodeEmLote.Contrato = ObterContratoSelecionado();
                // A contract with Codigo 0 is accepted only when paying on the branch's default
                // contract, which is resolved elsewhere.
                if ((ParametroParaPixQrCodeEmLote.Contrato == null || ParametroParaPixQrCodeEmLote.Contrato.Codigo == 0) &&
                    !ParametroParaPixQrCodeEmLote.PagarNoContratoPadraoDaFilial)
                    throw new Exception("Selecione um contrato para a geração de Previsão de Pagamento!");

                // This overwrites the date-only value from AtualizaParametro with the editor's
                // full value.
                ParametroParaPixQrCodeEmLote.DataDoPagamento = dataPagamentoEdit.DateTime;

                // A cleared date editor yields DateTime.MinValue. That is allowed only when each
                // instalment's due date is used instead.
                if (ParametroParaPixQrCodeEmLote.DataDoPagamento == DateTime.MinValue && !chkSugerirVencimentoComoDataDePagamento.Checked)
                    throw new Exception("Data de pagamento inválida!");

                ParametroParaPixQrCodeEmLote.SugerirVencimentoComoDataDePagamento = chkSugerirVencimentoComoDataDePagamento.Checked;
                // This is read even when the combo is hidden, so ItemDeFormulario is always set on
                // OK.
                var itemDeFormulario = ItemFormularioCombo.ObterCodigo<int>(0);
                ParametroParaPixQrCodeEmLote.ItemDeFormulario = itemDeFormulario;
                // Setting DialogResult to OK only after all checks pass means the caller reads
                // ParametroParaPixQrCodeEmLote only when it is complete. A thrown check leaves the
                // dialog open with an error message.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex) {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Cancel tells the caller to ignore ParametroParaPixQrCodeEmLote. That object may already
        /// hold a contract and date written by AtualizaParametro.
        /// </summary>
        private void cancelarButton_Click(object sender, EventArgs e) {
            try {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex) {
                ShowMessageError(ex);
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, and the base form is
        /// always disposed after it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds and places every control inside BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout, so property changes are applied together. The date editor
        /// uses a regular-expression mask shown as its display format, and the total editor is
        /// read-only with two decimals. The warning label starts hidden.
        /// </summary>
        private void InitializeComponent() {
            this.cmdOk = new Obberel.UI.Button();
            this.cancelarButton = new Obberel.UI.Button();
            this.contratoLinkedButton = new Obberel.UI.LinkedButton();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.dataTransferenciaStatic = new Obberel.UI.StaticText();
            this.dataPagamentoEdit = new Obberel.UI.EditDateTime();
            this.totalDasTrasferenciaText = new Obberel.UI.EditTextCalc();
            this.staticText1 = new Obberel.UI.StaticText();
            this.codigoDoContratoEdit = new Obberel.UI.EditTextButton();
            this.nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            this.ItemFormularioCombo = new Obberel.UI.ComboBoxSimple();
            this.itemDeFormulariotxt = new Obberel.UI.StaticText();
            this.chkSugerirVencimentoComoDataDePagamento = new Obberel.UI.CheckBox();
            this.pixNaoImplementadoStatic = new System.Windows.Forms.Label();
            this.chkPagarNoContratoPadraoDaFilial = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDasTrasferenciaText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemFormularioCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(12, 146);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 12;
            this.cmdOk.Text = "OK";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelarButton.Location = new System.Drawing.Point(93, 146);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 13;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // contratoLinkedButton
            // 
            this.contratoLinkedButton.LinkedTo = null;
            this.contratoLinkedButton.Location = new System.Drawing.Point(103, 12);
            this.contratoLinkedButton.Name = "contratoLinkedButton";
            this.contratoLinkedButton.Size = new System.Drawing.Size(20, 14);
            this.contratoLinkedButton.TabIndex = 1;
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorStatic.LinkedTo = null;
            this.fornecedorStatic.Location = new System.Drawing.Point(8, 12);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(120, 17);
            this.fornecedorStatic.TabIndex = 0;
            this.fornecedorStatic.Text = "Contrato Bancário";
            // 
            // dataTransferenciaStatic
            // 
            this.dataTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataTransferenciaStatic.LinkedTo = null;
            this.dataTransferenciaStatic.Location = new System.Drawing.Point(8, 55);
            this.dataTransferenciaStatic.Name = "dataTransferenciaStatic";
            this.dataTransferenciaStatic.Size = new System.Drawing.Size(127, 17);
            this.dataTransferenciaStatic.TabIndex = 5;
            this.dataTransferenciaStatic.Text = "Data do Pagamento";
            // 
            // dataPagamentoEdit
            // 
            this.dataPagamentoEdit.DataSourceInformation = null;
            this.dataPagamentoEdit.EditValue = null;
            this.dataPagamentoEdit.Location = new System.Drawing.Point(153, 52);
            this.dataPagamentoEdit.Name = "dataPagamentoEdit";
            this.dataPagamentoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataPagamentoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataPagamentoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataPagamentoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataPagamentoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataPagamentoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataPagamentoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataPagamentoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataPagamentoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataPagamentoEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataPagamentoEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataPagamentoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataPagamentoEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataPagamentoEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataPagamentoEdit.Size = new System.Drawing.Size(104, 20);
            this.dataPagamentoEdit.TabIndex = 6;
            // 
            // totalDasTrasferenciaText
            // 
            this.totalDasTrasferenciaText.DataSourceInformation = null;
            this.totalDasTrasferenciaText.DataType = Obberel.UI.BoDataType.dt_SUM;
            this.totalDasTrasferenciaText.Location = new System.Drawing.Point(387, 119);
            this.totalDasTrasferenciaText.Name = "totalDasTrasferenciaText";
            this.totalDasTrasferenciaText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.totalDasTrasferenciaText.Properties.Appearance.Options.UseFont = true;
            this.totalDasTrasferenciaText.Properties.Appearance.Options.UseTextOptions = true;
            this.totalDasTrasferenciaText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalDasTrasferenciaText.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.totalDasTrasferenciaText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.totalDasTrasferenciaText.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.totalDasTrasferenciaText.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.totalDasTrasferenciaText.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.totalDasTrasferenciaText.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.totalDasTrasferenciaText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.totalDasTrasferenciaText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.totalDasTrasferenciaText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.totalDasTrasferenciaText.Properties.AutoHeight = false;
            this.totalDasTrasferenciaText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.totalDasTrasferenciaText.Properties.DisplayFormat.FormatString = "n2";
            this.totalDasTrasferenciaText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalDasTrasferenciaText.Properties.EditFormat.FormatString = "n2";
            this.totalDasTrasferenciaText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalDasTrasferenciaText.Properties.Mask.EditMask = "n2";
            this.totalDasTrasferenciaText.Properties.ReadOnly = true;
            this.totalDasTrasferenciaText.Size = new System.Drawing.Size(187, 17);
            this.totalDasTrasferenciaText.TabIndex = 11;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(238, 119);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(152, 17);
            this.staticText1.TabIndex = 96;
            this.staticText1.Text = "Total dos Documentos";
            // 
            // codigoDoContratoEdit
            // 
            this.codigoDoContratoEdit.DataSourceInformation = null;
            this.codigoDoContratoEdit.EditValue = "";
            this.codigoDoContratoEdit.Location = new System.Drawing.Point(153, 9);
            this.codigoDoContratoEdit.Name = "codigoDoContratoEdit";
            this.codigoDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AutoHeight = false;
            this.codigoDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoEdit.Properties.ValidateOnEnterKey = true;
            this.codigoDoContratoEdit.Size = new System.Drawing.Size(104, 17);
            this.codigoDoContratoEdit.TabIndex = 2;
            // 
            // nomeDoContratoEdit
            // 
            this.nomeDoContratoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeDoContratoEdit.DataSourceInformation = null;
            this.nomeDoContratoEdit.EditValue = "";
            this.nomeDoContratoEdit.Location = new System.Drawing.Point(263, 9);
            this.nomeDoContratoEdit.Name = "nomeDoContratoEdit";
            this.nomeDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AutoHeight = false;
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Size = new System.Drawing.Size(312, 17);
            this.nomeDoContratoEdit.TabIndex = 3;
            // 
            // ItemFormularioCombo
            // 
            this.ItemFormularioCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemFormularioCombo.DataSourceInformation = null;
            this.ItemFormularioCombo.Location = new System.Drawing.Point(152, 78);
            this.ItemFormularioCombo.Name = "ItemFormularioCombo";
            this.ItemFormularioCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.ItemFormularioCombo.Properties.Appearance.Options.UseFont = true;
            this.ItemFormularioCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.ItemFormularioCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.ItemFormularioCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.ItemFormularioCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.ItemFormularioCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.ItemFormularioCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.ItemFormularioCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.ItemFormularioCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.ItemFormularioCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.ItemFormularioCombo.Properties.AutoHeight = false;
            this.ItemFormularioCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ItemFormularioCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ItemFormularioCombo.Size = new System.Drawing.Size(422, 18);
            this.ItemFormularioCombo.TabIndex = 9;
            // 
            // itemDeFormulariotxt
            // 
            this.itemDeFormulariotxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.itemDeFormulariotxt.LinkedTo = null;
            this.itemDeFormulariotxt.Location = new System.Drawing.Point(7, 79);
            this.itemDeFormulariotxt.Name = "itemDeFormulariotxt";
            this.itemDeFormulariotxt.Size = new System.Drawing.Size(139, 17);
            this.itemDeFormulariotxt.TabIndex = 8;
            this.itemDeFormulariotxt.Text = "Item do formulário primário";
            // 
            // chkSugerirVencimentoComoDataDePagamento
            // 
            this.chkSugerirVencimentoComoDataDePagamento.AutoSize = true;
            this.chkSugerirVencimentoComoDataDePagamento.DataSourceInformation = null;
            this.chkSugerirVencimentoComoDataDePagamento.Location = new System.Drawing.Point(263, 55);
            this.chkSugerirVencimentoComoDataDePagamento.Name = "chkSugerirVencimentoComoDataDePagamento";
            this.chkSugerirVencimentoComoDataDePagamento.Size = new System.Drawing.Size(199, 17);
            this.chkSugerirVencimentoComoDataDePagamento.TabIndex = 7;
            this.chkSugerirVencimentoComoDataDePagamento.Text = "Pagar na data de vencimento do Pix";
            this.chkSugerirVencimentoComoDataDePagamento.UseVisualStyleBackColor = true;
            // 
            // pixNaoImplementadoStatic
            // 
            this.pixNaoImplementadoStatic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pixNaoImplementadoStatic.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pixNaoImplementadoStatic.ForeColor = System.Drawing.Color.Red;
            this.pixNaoImplementadoStatic.Location = new System.Drawing.Point(228, 99);
            this.pixNaoImplementadoStatic.Name = "pixNaoImplementadoStatic";
            this.pixNaoImplementadoStatic.Size = new System.Drawing.Size(275, 80);
            this.pixNaoImplementadoStatic.TabIndex = 10;
            this.pixNaoImplementadoStatic.Text = "PIX não implementado para o Banco e Layout do contrato!";
            this.pixNaoImplementadoStatic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pixNaoImplementadoStatic.Visible = false;
            // 
            // chkPagarNoContratoPadraoDaFilial
            // 
            this.chkPagarNoContratoPadraoDaFilial.AutoSize = true;
            this.chkPagarNoContratoPadraoDaFilial.DataSourceInformation = null;
            this.chkPagarNoContratoPadraoDaFilial.Location = new System.Drawing.Point(153, 32);
            this.chkPagarNoContratoPadraoDaFilial.Name = "chkPagarNoContratoPadraoDaFilial";
            this.chkPagarNoContratoPadraoDaFilial.Size = new System.Drawing.Size(188, 17);
            this.chkPagarNoContratoPadraoDaFilial.TabIndex = 4;
            this.chkPagarNoContratoPadraoDaFilial.Text = "Pagar no contrato padrão da Filial";
            this.chkPagarNoContratoPadraoDaFilial.UseVisualStyleBackColor = true;
            // 
            // ParametrosParaPixQrCodeEmLoteForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 188);
            this.Controls.Add(this.chkPagarNoContratoPadraoDaFilial);
            this.Controls.Add(this.pixNaoImplementadoStatic);
            this.Controls.Add(this.chkSugerirVencimentoComoDataDePagamento);
            this.Controls.Add(this.ItemFormularioCombo);
            this.Controls.Add(this.itemDeFormulariotxt);
            this.Controls.Add(this.codigoDoContratoEdit);
            this.Controls.Add(this.nomeDoContratoEdit);
            this.Controls.Add(this.totalDasTrasferenciaText);
            this.Controls.Add(this.dataTransferenciaStatic);
            this.Controls.Add(this.dataPagamentoEdit);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.contratoLinkedButton);
            this.Controls.Add(this.fornecedorStatic);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.cmdOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParametrosParaPixQrCodeEmLoteForm";
            this.Text = "Parâmetros para Documento com QrCode";
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDasTrasferenciaText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemFormularioCombo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
