/*
 * Runs a dialog that creates or edits a transfer between the company's own bank accounts. The user
 * picks an origin payment contract, a destination company account, a branch, a date, an amount, a
 * purpose and a transfer type, and the form saves the result through the transfer service. The
 * constructor stores the injected repositories, reads general parameters and company details, and
 * loads all contracts. PrepararTela then binds the controls to the TransferenciaEntreConta entity
 * through a fluent map and fills the screen from it. Picking an origin contract or a destination
 * account feeds AtualizaParametro, which reloads the purposes and chooses the visible transfer
 * types by comparing bank codes. Radio changes rebuild the bank payment-form combo, and OK copies
 * the controls back into the entity and saves it.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using System;
using System.Collections.Generic;
using System.Linq;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.UI.Sbo;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using DialogResult = System.Windows.Forms.DialogResult;
namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaEntreContas
{
    public partial class TransferenciaEntreContasForm : Form
    {
        /// <summary>
        /// The entity being edited. An Id above zero means edit mode everywhere in this form. The
        /// control map writes back into it, and the multi-origin dialog receives it and fills its
        /// MultiplasContas.
        /// </summary>
        private readonly TransferenciaEntreConta _transferenciaEntreConta;
        /// <summary>
        /// Contract supplied by the caller. SetContratoPadrao uses it as the default origin for a
        /// new record, and falls back to the service default when it is null or has Codigo 0.
        /// </summary>
        private readonly ContratoBancarioDePagamento _contratoBancarioDoFiltro;
        private readonly ITodasAsFinalidadesDeTedOuDoc _todasAsFinalidadesDeTedOuDoc;        
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly IServicoDeTransferenciaEntreConta _servicoDeTransferenciaEntreConta;
        private readonly ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
        private readonly ITodasAsFiliais _todasAsFiliais;
        /// <summary>
        /// Current origin contract, always reloaded through ObterPorCodigo with the flag true. It
        /// starts as an empty instance in PrepararListaDeSelecaoDeContrato and becomes null when
        /// multi-origin mode is switched on. For that reason readers check both null and Codigo 0.
        /// </summary>
        private ContratoBancarioDePagamento _contratoOrigemSelecionado;
        /// <summary>
        /// Destination account chosen in the lookup. It starts as an empty instance so bank-code
        /// comparisons can run before any choice is made. An empty CodigoDoBanco makes
        /// AtualizaParametro stop before it sets the transfer-type options.
        /// </summary>
        private ContaBancariaDaEmpresa _contaBancariaDestinoSelecionado;
        /// <summary>
        /// Fluent map between entity properties and controls, built in FormatarTransferencia.
        /// PreencherTela copies entity to screen, and PreencherPropriedades copies screen back to
        /// entity.
        /// </summary>
        private Extensoes.IFormulario<TransferenciaEntreConta> _formularioContrato;
        /// <summary>
        /// True only when the general parameter asks to show only the user's branches and the
        /// company also has multiple branches enabled. It gates the branch filtering of contracts
        /// and of the branch combo.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        /// <summary>
        /// Every contract, loaded once in the constructor. It is searched when a destination
        /// account is chosen, to find the contract for that account and copy its project.
        /// </summary>
        private List<ContratoBancarioDePagamento> _listaContratosPagamento;
        private IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Branches of the connected user. It stays an empty list when branch restriction is off,
        /// so code that filters on it never meets null.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private readonly DetalheDaEmpresa _detalhesDaEmpresa;
        private readonly Parametro _parametro;
        private readonly ITodasAsConfiguracaoesDeBancos _todasAsConfiguracaoesDeBancos;

        /// <summary>
        /// The order matters: InitializeComponent must run before any control is touched. The
        /// branch flag and _filiaisUsuario must exist before PrepararTela, because the lookups and
        /// the branch combo read them.
        /// </summary>
        public TransferenciaEntreContasForm(TransferenciaEntreConta transferenciaEntreConta
            , ContratoBancarioDePagamento contratoBancarioDoFiltro
            , ITodasAsFinalidadesDeTedOuDoc todasAsFinalidadesDeTedOuDoc
            , IServicoDoContrato servicoDoContrato
            , IServicoDeTransferenciaEntreConta servicoDeTransferenciaEntreConta, ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento, ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco, ITodasAsFiliais todasAsFiliais, ITodasAsConfiguracaoesDeBancos todasAsConfiguracaoesDeBancos)
        {
            _transferenciaEntreConta = transferenciaEntreConta;
            _contratoBancarioDoFiltro = contratoBancarioDoFiltro;
            _todasAsFinalidadesDeTedOuDoc = todasAsFinalidadesDeTedOuDoc;            
            _servicoDoContrato = servicoDoContrato;
            _servicoDeTransferenciaEntreConta = servicoDeTransferenciaEntreConta;
            _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento = todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            _todasAsFiliais = todasAsFiliais;
            _todasAsConfiguracaoesDeBancos = todasAsConfiguracaoesDeBancos;
            InitializeComponent();

            // The provisional-account box starts hidden and unchecked.
            // VerificarFilialDeContaContabilDosContratos shows and checks it only when the origin
            // and destination branches differ.
            chkUtilizarContaContabilProvisoria.Visible = false;
            chkUtilizarContaContabilProvisoria.Checked = false;

            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // This readonly field is assigned in two steps, which C# permits inside a constructor.
            // A missing parameter record gives false. If the parameter is on but
            // MultiplasFiliaisAtivada is false, the second step still yields false.
            _exibirSomenteTituloFilialUsuario = parametroGeral is not null && parametroGeral.ExibirSomenteTituloFilialUsuario;
            _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario &&
                                                _detalhesDaEmpresa is not null && _detalhesDaEmpresa.MultiplasFiliaisAtivada;

            _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
            // Loaded before any destination account can be picked, because
            // AposSelecionarUmaContaBancariaDestino searches this list without reloading it.
            _listaContratosPagamento = _servicoDoContrato.ObterTodos();

            _parametro = this.Resolve<IServicoDeParametro>().Obter();
            PreencherFilialDoUsuario();
            PrepararTela();

            // The user can change the box only when no parameter record exists or
            // DefinirContaProvisorioTransferenciaEntreConta is false. Otherwise it stays disabled
            // with whatever value the branch check set.
            chkUtilizarContaContabilProvisoria.Enabled = (_parametro == null || !_parametro.DefinirContaProvisorioTransferenciaEntreConta);

            // The radio handlers are attached after PrepararTela has filled the screen, so radio
            // states loaded from the entity do not trigger combo rebuilds during loading.
            tedCipOption.CheckedChanged += TedCipOption_CheckedChanged;
            codigoDoContratoOrigemEdit.Focus();
            docOption.CheckedChanged += DocOption_CheckedChanged;
            creditoEmContaOption.CheckedChanged += CreditoEmContaOption_CheckedChanged;
            pixOption.CheckedChanged += pixOption_CheckedChanged;
            chkMultiplasContasOrigem.CheckedChanged += chkMultiplasContasOrigem_CheckedChanged;

            // Captures the payment form that PreencherTela placed in the combo.
            // MontaComboFormaPagamentoBanco clears the combo and selects index 0, so for an
            // existing record the captured value is put back afterwards.
            var formaDePagamentoBancoCarregada = formaDePagamentoBancoCombo.EditValue;
            MontaComboFormaPagamentoBanco();
            if (_transferenciaEntreConta.Id > 0 && formaDePagamentoBancoCarregada != null)
                formaDePagamentoBancoCombo.AtribuirElementoPorCodigo(formaDePagamentoBancoCarregada);
            // For an edited record the combo appears only if TED or PIX was loaded. A new record
            // always starts with it hidden.
            MostrarEsconderFormaDePagamentoBanco(_transferenciaEntreConta.Id > 0 && (tedCipOption.Checked || pixOption.Checked));

            // Starts in single-origin layout: the origin editors and the amount are enabled, and
            // the Contas button is hidden.
            HabilitarDesabilitarContaOrigem(false);
        }

        /// <summary>
        /// Resets the list to empty first, and resolves the user and the branch repository only
        /// when branch restriction is on.
        /// </summary>
        private void PreencherFilialDoUsuario()
        {
            _filiaisUsuario = new();

            if (!_exibirSomenteTituloFilialUsuario) return;

            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
        }

        /// <summary>
        /// Builds the filters from the current radio state and maps each configured link by
        /// FormaDePagamentoBanco, converted to int. It then keeps only the payment-form types whose
        /// Key is one of those ints. Two links with the same form would make ToDictionary throw.
        /// </summary>
        private void MontaComboFormaPagamentoBanco()
        {
            var filtrosVinculoConfigurado = ContruaListaDeFiltro();
            var todosOsVinculos = _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento.ObterPor(filtrosVinculoConfigurado)
                .ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);
            var todosOsFormasDePagamento = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos()
                .Where(c => todosOsVinculos.Keys.Contains(c.Key))
                .ToList();

            formaDePagamentoBancoCombo.Properties.Items.Clear();
            formaDePagamentoBancoCombo.PreencherComboCom(todosOsFormasDePagamento, c => c.Key, c => c.Value);
            formaDePagamentoBancoCombo.EditValue = todosOsFormasDePagamento.FirstOrDefault().Value;
            formaDePagamentoBancoCombo.SelectedIndex = 0;
            // A single option is shown but locked, more than one can be chosen, and none hides
            // both the combo and its label. For example, one configured form is visible and
            // disabled.
            formaDePagamentoBancoCombo.Enabled = todosOsFormasDePagamento.Count > 1;
            formaDePagamentoBancoCombo.Visible = todosOsFormasDePagamento.Count > 0;
            formaDePagamentoBancoStatic.Visible = todosOsFormasDePagamento.Count > 0;
        }

        /// <summary>
        /// Produces three filters: the payment medium (Transferencia, or
        /// PixTransferenciaEntreContas while PIX is checked), the boleto segment fixed to Generico,
        /// and the transfer type taken from the radios.
        /// </summary>
        private IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro()
        {
            var filtros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>();

            var filtroMeioDePagamento = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>(filtros);
            filtroMeioDePagamento.MeioDePagamento = TiposDeMeioPagamento.Transferencia;
            if (pixOption.Checked)
                filtroMeioDePagamento.MeioDePagamento = TiposDeMeioPagamento.PixTransferenciaEntreContas;

            var filtroSegmentoDoBoleto = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>(filtros);
            filtroSegmentoDoBoleto.SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.Generico;

            var filtrosTipoTransferencia = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia>(filtros);
            filtrosTipoTransferencia.TipoDeTransferencia = ObterTipoDeTransferencia();

            return filtros.ToArray();
        }

        /// <summary>
        /// Returns a filter of type T if the list already holds one. Otherwise it resolves a new
        /// one from the container and appends it, so each filter type appears at most once in a
        /// list. ContruaListaDeFiltro starts from an empty list, so each of its calls resolves a
        /// new instance.
        /// </summary>
        private T AdicionaFiltroVinculoFormaPagtoBanco<T>(ICollection<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros) where T : IFiltroFormaDePagamentoBancoComMeioDePagamento
        {
            var filtroConfigurado = filtros.FirstOrDefault(c => c is T);
            if (filtroConfigurado is not null) return (T)filtroConfigurado;

            var novoFiltro = this.Resolve<T>();
            filtros.Add(novoFiltro);
            return novoFiltro;
        }

        /// <summary>
        /// The combo is rebuilt on both check and uncheck, because the type filter follows the
        /// radios. When this option becomes checked, the combo is hidden, since false is passed.
        /// </summary>
        private void CreditoEmContaOption_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radionButton = (OptionBtn)sender;
                MontaComboFormaPagamentoBanco();
                if (radionButton.Checked)
                    MostrarEsconderFormaDePagamentoBanco(!radionButton.Checked);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Same as credit in account: the combo is rebuilt every time and hidden when DOC becomes
        /// checked.
        /// </summary>
        private void DocOption_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radionButton = (OptionBtn)sender;
                MontaComboFormaPagamentoBanco();
                if (radionButton.Checked)
                    MostrarEsconderFormaDePagamentoBanco(!radionButton.Checked);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Unlike credit and DOC, TED shows the combo while it is checked and hides it when it is
        /// unchecked.
        /// </summary>
        private void TedCipOption_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radionButton = (OptionBtn)sender;
                MontaComboFormaPagamentoBanco();
                MostrarEsconderFormaDePagamentoBanco(radionButton.Checked);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// PIX also changes the payment-medium filter in ContruaListaDeFiltro, so the rebuilt combo
        /// can offer different forms than TED.
        /// </summary>
        private void pixOption_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radionButton = (OptionBtn)sender;
                MontaComboFormaPagamentoBanco();
                MostrarEsconderFormaDePagamentoBanco(radionButton.Checked);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }



        /// <summary>
        /// A chained assignment, so the label and the combo always share the same visibility.
        /// </summary>
        private void MostrarEsconderFormaDePagamentoBanco(bool mostrar)
        {
            formaDePagamentoBancoStatic.Visible = formaDePagamentoBancoCombo.Visible = mostrar;
        }

        /// <summary>
        /// The lookup setup gives both selections empty instances before FormatarTransferencia,
        /// which reloads the origin for edits. SetContratoPadrao picks a default origin only for
        /// new records. PreencherTela needs the finished map, and
        /// LimparControlesQuandoForNovoRegistro runs last to wipe what PreencherTela wrote for a
        /// new record.
        /// </summary>
        private void PrepararTela()
        {
            cmdOk.Click += CmdOk_Click;
            contratoOrigemLinkedButton.Click += ContratoOrigemLinkedButton_Click;

            PrepararListaDeSelecaoDeContrato();
            PrepararListaDeSelecaoDeContaDestino();
            PreparComboFilial();
            PrepararListaSelecaoProjetoDestino();

            FormatarTransferencia();

            SetContratoPadrao(_contratoBancarioDoFiltro);
            AtualizaStatusDoFormularioPara();
            _formularioContrato.PreencherTela(_transferenciaEntreConta);
            LimparControlesQuandoForNovoRegistro();
        }

        /// <summary>
        /// The project lookup on the destination editor searches by the PrjCode column.
        /// </summary>
        private void PrepararListaSelecaoProjetoDestino()
        {
            var listaDeSelecao = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();
            var parametro = new ListaDeSelecaoParametroSboProjeto("PrjCode");
            projetoDestinoEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, parametro, AntesDeSelecionarUmaProjeto, AposSelecionarUmProjeto);
        }

        /// <summary>
        /// Restricts the project list to those whose Active property equals the value set on the
        /// temporary SboProjeto ("Sim").
        /// </summary>
        private void AntesDeSelecionarUmaProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> projetoArgs)
        {
            try
            {
                var projeto = new SboProjeto { Active = "Sim"};

                projetoArgs.CondicaoLista = new List<CondicaoListaDeSelecao>()
                {
                    new CondicaoListaDeSelecao()
                    {
                        Operacao = CondicaoOperacaoEnum.Igual,
                        Propriedade = "Active",
                        ValorDaPropriedade = projeto.Active,
                    }
                };
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }


        /// <summary>
        /// A null selection, such as a closed lookup, leaves the destination project unchanged.
        /// Otherwise the project code is written into the editor.
        /// </summary>
        private void AposSelecionarUmProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> projetoArg)
        {
            try
            {
                if (projetoArg.ObjetoSelecionado == null)
                    return;

                projetoDestinoEdit.EditValue = projetoArg.ObjetoSelecionado.PrjCode;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// The branch field and its label are visible only when the company details report multiple
        /// branches. Null details hide them.
        /// </summary>
        private void PreparComboFilial()
        {
            filialCombo.Visible = filialStatic.Visible = _detalhesDaEmpresa?.MultiplasFiliaisAtivada == true;

            if (_detalhesDaEmpresa?.MultiplasFiliaisAtivada != true) return;

            // Only active branches are listed, narrowed to the user's branch codes when
            // restriction is on. With no branch left the combo stays empty. Items show code and
            // company name, as "2 - name".
            var filiais = _todasAsFiliais.ObterTodas().Where(x => x.Ativa).ToList();

            if (_exibirSomenteTituloFilialUsuario)
            {
                filiais = filiais.Where(f => _filiaisUsuario.Select(x=>x.FilialCodigo).ToList().Contains(f.Codigo)).ToList();
            }

            if (!filiais.Any()) return;
            filialCombo.PreencherComboCom(filiais, f=> f.Codigo, f=> $"{f.Codigo} - {f.NomeDaEmpresa}");
        }


        /// <summary>
        /// An Id above zero selects update mode, anything else selects add mode. It is applied to
        /// the OK button, and again after the multi-origin dialog returns.
        /// </summary>
        private void AtualizaStatusDoFormularioPara()
        {
            var formMode = _transferenciaEntreConta.Id > 0 ? BoFormMode.fm_UPDATE_MODE : BoFormMode.fm_ADD_MODE;
            UpdateFormMode(cmdOk, formMode);
        }

        /// <summary>
        /// Acts only for new records. The origin editors are cleared only when the entity has no
        /// origin contract, so a default written by SetContratoPadrao survives. All destination,
        /// amount, date, purpose, project and note fields are cleared.
        /// </summary>
        private void LimparControlesQuandoForNovoRegistro()
        {
            try
            {
                if (_transferenciaEntreConta.Id > 0) return;

                if (_transferenciaEntreConta.ContratoOrigem == 0)
                {
                    codigoDoContratoOrigemEdit.EditValue = null;
                    nomeDoContratoOrigemEdit.EditValue = null;
                }

                bancoDestinoEdit.EditValue = null;
                agenciaDestinoEdit.EditValue = null;
                contaDestinoEdit.EditValue = null;
                digitoContaDestinoEdit.EditValue = null;
                paisBancoDestinoEdit.EditValue = null;

                valorDaTransferenciaEdit.EditValue = null;
                dataTransferenciaEdit.EditValue = null;

                cboFinalidade.EditValue = null;
                cboFinalidade.Text = null;

                projetoDestinoEdit.EditValue = null;
                projetoOrigemEdit.EditValue = null;

                observacaoEdit.EditValue = null;
                
                // After clearing, the origin project is shown again only when the selected origin
                // contract restricts projects.
                if (!_contratoOrigemSelecionado.RestringirProjeto) return;
                projetoOrigemEdit.EditValue = _contratoOrigemSelecionado.Projeto;
                projetoOrigemEdit.Visible = projetoOrigemStatic.Visible = _contratoOrigemSelecionado.RestringirProjeto;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Each radio maps the entity's type to a boolean through ValorParaControle, and writes
        /// ObterTipoDeTransferencia through ValorParaClasse. Whichever radio is checked, the entity
        /// therefore gets the same computed type. PIX is checked for both the same-bank and the PIX
        /// transfer types.
        /// </summary>
        private void FormatarTransferencia()
        {
            _formularioContrato = this.DefinirControlesPara<TransferenciaEntreConta>()
                .Para(c => c.ContratoOrigem, codigoDoContratoOrigemEdit)
                .Para(c => c.FavorecidoBanco, bancoDestinoEdit)
                .Para(c => c.FavorecidoAgencia, agenciaDestinoEdit)
                .Para(c => c.FavorecidoConta, contaDestinoEdit)
                .Para(c => c.FavorecidoContaDigito, digitoContaDestinoEdit)
                .Para(c => c.FavorecidoPaisBanco, paisBancoDestinoEdit)
                .Para(c => c.DataTransferencia, dataTransferenciaEdit)
                .Para(c => c.ValorDaTransferencia, valorDaTransferenciaEdit)
                .Para(c => c.Finalidade, cboFinalidade)
                .Para(c => c.FormaDePagamentoBanco, formaDePagamentoBancoCombo)
                .Para(c => c.TipoDeTransfrencia, creditoEmContaOption)
                .ValorParaControle(c => c.TiposDeTransferenciaEnum == TiposDeTransferenciaEnum.CreditoEmConta)
                .ValorParaClasse(c => ObterTipoDeTransferencia())
                .Para(c => c.TiposDeTransferenciaEnum, docOption)
                .ValorParaControle(c => c.TiposDeTransferenciaEnum == TiposDeTransferenciaEnum.Doc)
                .ValorParaClasse(c => ObterTipoDeTransferencia())
                .Para(c => c.TipoDeTransfrencia, tedCipOption)
                .ValorParaControle(c => c.TiposDeTransferenciaEnum == TiposDeTransferenciaEnum.TedCip)
                .ValorParaClasse(c => ObterTipoDeTransferencia())
                .Para(c => c.TipoDeTransfrencia, pixOption)
                .ValorParaControle(c => c.TiposDeTransferenciaEnum == TiposDeTransferenciaEnum.TransferenciaEntreContasMesmoBanco || c.TiposDeTransferenciaEnum == TiposDeTransferenciaEnum.TransferenciaEntreContasPix)
                .ValorParaClasse(c => ObterTipoDeTransferencia())
                .Para(c => c.UtilizarContaContabilProvisoria, chkUtilizarContaContabilProvisoria)
                .Para(c => c.Observacao, observacaoEdit)
                .Para(c => c.ProjetoDestino, projetoDestinoEdit)
                .Para(c => c.FilialDestinoCodigo, filialCombo)
                .Para(c => c.MultiplasContasOrigem, chkMultiplasContasOrigem);

            // Runs here, inside PrepararTela and before PreencherTela, so an edited record has its
            // origin contract and purposes loaded before the screen is filled.
            SetaContratosSelecionados();
        }

        /// <summary>
        /// Edit mode only. It loads the stored origin contract with the flag true, shows its
        /// project, and calls AtualizaParametro to load the purposes and type options.
        /// </summary>
        private void SetaContratosSelecionados()
        {
            try
            {
                if (_transferenciaEntreConta.Id == 0) return;

                _contratoOrigemSelecionado = _servicoDoContrato.ObterPorCodigo(_transferenciaEntreConta.ContratoOrigem, true);
                projetoOrigemEdit.EditValue = _contratoOrigemSelecionado.Projeto;
                AtualizaParametro();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private TiposDeTransferenciaEnum ObterTipoDeTransferencia() {
            if (creditoEmContaOption.Checked) return TiposDeTransferenciaEnum.CreditoEmConta;
            if (docOption.Checked) return TiposDeTransferenciaEnum.Doc;
            if (tedCipOption.Checked) return TiposDeTransferenciaEnum.TedCip;
            if (pixOption.Checked)
            {
                if (_contratoOrigemSelecionado is not null && _contratoOrigemSelecionado.CodigoDoBanco == _contaBancariaDestinoSelecionado.CodigoDoBanco)
                {
                    return TiposDeTransferenciaEnum.TransferenciaEntreContasMesmoBanco;
                }
                else
                {
                    return TiposDeTransferenciaEnum.TransferenciaEntreContasPix;
                }
            }
            return TiposDeTransferenciaEnum.Todos;
        }

        /// <summary>
        /// New records only. A null contract or one with Codigo 0 falls back to ObterPadrao, and if
        /// that is null too nothing is preselected.
        /// </summary>
        private void SetContratoPadrao(ContratoBancarioDePagamento contratoBancario)
        {
            if (_transferenciaEntreConta.Id > 0) return;

            var contratoSelecionado = contratoBancario == null || contratoBancario.Codigo == 0 ? _servicoDoContrato.ObterPadrao() : contratoBancario;
            if (contratoSelecionado == null) return;

            _contratoOrigemSelecionado = _servicoDoContrato.ObterPorCodigo(contratoSelecionado.Codigo, true);
            if (_contratoOrigemSelecionado.RestringirProjeto)
            {
                projetoOrigemEdit.EditValue = _contratoOrigemSelecionado.Projeto;
                projetoOrigemEdit.Visible = projetoOrigemStatic.Visible = _contratoOrigemSelecionado.RestringirProjeto;
            }

            // Writing the code into the entity lets PreencherTela show it in the code editor. It
            // also stops LimparControlesQuandoForNovoRegistro from clearing the origin.
            _transferenciaEntreConta.ContratoOrigem = _contratoOrigemSelecionado.Codigo;
            nomeDoContratoOrigemEdit.EditValue = _contratoOrigemSelecionado.DescricaoComContaEBanco;
            AtualizaParametro();
        }

        /// <summary>
        /// The code and description editors share one lookup and the same callbacks, so a choice in
        /// either one fills both.
        /// </summary>
        private void PrepararListaDeSelecaoDeContrato()
        {
            var listaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
            IListaDeSelecaoParametro listaDeSelecaoParametroCodigo = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            IListaDeSelecaoParametro listaDeSelecaoParametroNome = new ListaDeSelecaoParametroContratoDePagamento("Descricao");

            codigoDoContratoOrigemEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, listaDeSelecaoParametroCodigo, AntesDeSelecionarContrato, AposSelecionarUmContratoOrigem);
            nomeDoContratoOrigemEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, listaDeSelecaoParametroNome, AntesDeSelecionarContrato, AposSelecionarUmContratoOrigem);

            _contratoOrigemSelecionado = new ContratoBancarioDePagamento();
        }

        /// <summary>
        /// The agency and account editors share one lookup with no pre-selection filter. A choice
        /// in either one fills all the destination fields.
        /// </summary>
        private void PrepararListaDeSelecaoDeContaDestino()
        {
            var listaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContaBancariaDaEmpresa>>();
            IListaDeSelecaoParametro listaDeSelecaoParametroCodigo = new ListaDeSelecaoParametroContaBancariaDaEmpresa("NumeroDaAgencia");
            IListaDeSelecaoParametro listaDeSelecaoParametroNome = new ListaDeSelecaoParametroContaBancariaDaEmpresa("NumeroDaConta");

            agenciaDestinoEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, listaDeSelecaoParametroCodigo, null, AposSelecionarUmaContaBancariaDestino);
            contaDestinoEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, listaDeSelecaoParametroNome, null, AposSelecionarUmaContaBancariaDestino);

            _contaBancariaDestinoSelecionado = new ContaBancariaDaEmpresa();
        }

        /// <summary>
        /// Splits NumeroDaConta on '-'. For example, "12345-6" gives account "12345" and digit "6".
        /// Without a dash the digit comes from DigitoVerificadoDaConta.
        /// </summary>
        private void AposSelecionarUmaContaBancariaDestino(object arg1, ListaDeSelecaoEventArg<ContaBancariaDaEmpresa> contaBancariaArq)
        {
            try
            {
                if (contaBancariaArq.ObjetoSelecionado == null)
                    return;

                agenciaDestinoEdit.EditValue = contaBancariaArq.ObjetoSelecionado.NumeroDaAgencia;
                var conta = contaBancariaArq.ObjetoSelecionado.NumeroDaConta.Split('-');
                contaDestinoEdit.EditValue = conta[0];
                digitoContaDestinoEdit.EditValue = conta.Count() > 1 ? conta[1] : contaBancariaArq.ObjetoSelecionado.DigitoVerificadoDaConta;
                bancoDestinoEdit.EditValue = contaBancariaArq.ObjetoSelecionado.CodigoDoBanco;
                paisBancoDestinoEdit.EditValue = contaBancariaArq.ObjetoSelecionado.CodigoDoPais;

                // Stored before AtualizaParametro, which compares this account's bank with the
                // origin bank to pick the transfer types.
                _contaBancariaDestinoSelecionado = contaBancariaArq.ObjetoSelecionado;

                // The split is repeated to get the values compared against each contract's
                // ContaCorrente and ContaDigito.
                var contaSelecionada = contaBancariaArq.ObjetoSelecionado.NumeroDaConta.Split('-');
                var contaCorrente = contaSelecionada[0];
                var digitoConta = contaSelecionada.Count() > 1 ? contaSelecionada[1] : contaBancariaArq.ObjetoSelecionado.DigitoVerificadoDaConta;

                _transferenciaEntreConta.Operacao = contaBancariaArq.ObjetoSelecionado.Operacao;

                // Recupera o contrato da conta selecionada, para utilizar o projeto do contrato
                var contratoDestino = _listaContratosPagamento.FirstOrDefault(c => c.ContaCorrente.Split('-')[0] == contaCorrente && c.ContaDigito == digitoConta && c.Agencia.Split('-')[0] == contaBancariaArq.ObjetoSelecionado.NumeroDaAgencia.Split('-')[0]);

                // A contract is matched when the part before the dash in account and agency, plus
                // the digit, are equal. Its project is copied only when non-empty, so an existing
                // destination project is kept otherwise.
                if (!string.IsNullOrEmpty(contratoDestino?.Projeto))
                    projetoDestinoEdit.EditValue = contratoDestino?.Projeto;

                AtualizaParametro();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Limits the contract lookup to those not Inativo. When branch restriction is on, it sets
        /// the user's branch codes on the shared filter object and adds that object as an extra
        /// condition.
        /// </summary>
        private void AntesDeSelecionarContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                var condicaoContrato = new List<CondicaoListaDeSelecao>()
                {
                    new CondicaoListaDeSelecao()
                    {
                        Operacao = CondicaoOperacaoEnum.Igual,
                        Propriedade = nameof(ContratoBancarioDePagamento.Inativo),
                        ValorDaPropriedade = false
                    }
                };
                
                if (_exibirSomenteTituloFilialUsuario)
                {

                    // This filter instance is also handed to the multi-origin dialog, so it holds
                    // whatever branch codes were assigned last.
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(f=> f.FilialCodigo).ToList();

                    condicaoContrato.Add(new CondicaoListaDeSelecao()
                    {
                        Filtros = new List<object>()
                        {
                            _filtraContratoBancarioDePagamentoPorFilial
                        },
                    });
                }

                contratoEventArg.CondicaoLista = condicaoContrato;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            
        }

        /// <summary>
        /// Fills both origin editors, reloads the full contract with the flag true, rechecks the
        /// branches, and refreshes the purposes and transfer types.
        /// </summary>
        private void AposSelecionarUmContratoOrigem(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                if (contratoEventArg.ObjetoSelecionado == null)
                    return;

                codigoDoContratoOrigemEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoOrigemEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                _contratoOrigemSelecionado = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo, true);

                VerificarFilialDeContaContabilDosContratos(_contratoOrigemSelecionado, _contaBancariaDestinoSelecionado);

                AtualizaParametro();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }

        }

        /// <summary>
        /// Changing the destination branch reruns the branch comparison with the current origin and
        /// destination.
        /// </summary>
        private void filialCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            VerificarFilialDeContaContabilDosContratos(_contratoOrigemSelecionado, _contaBancariaDestinoSelecionado);
        }

        /// <summary>
        /// The box is hidden and unchecked first, so every early return leaves it off.
        /// </summary>
        private void VerificarFilialDeContaContabilDosContratos(ContratoBancarioDePagamento contratoOrigem, ContaBancariaDaEmpresa contaBancaria)
        {
            chkUtilizarContaContabilProvisoria.Visible = false;
            chkUtilizarContaContabilProvisoria.Checked = false;

            if (contaBancaria == null) return;
            if (contratoOrigem == null) return;

            // Copies the controls into the entity so FilialDestinoCodigo matches the combo. This
            // also sets the status fields and payment form as PreencherTransferenciaEntreContas
            // does.
            PreencherTransferenciaEntreContas();

            var filialContratoOrigem = _todasAsFiliais.ObterPor(contratoOrigem.CodigoDaFilial);
            var filialContratoDestino = _todasAsFiliais.ObterPor(_transferenciaEntreConta.FilialDestinoCodigo);

            if (filialContratoDestino is null) return;
            // Example: origin branch 1 with destination branch 2 shows the box checked. The same
            // branch, or no destination branch, keeps it hidden.
            if (filialContratoOrigem.Codigo == filialContratoDestino.Codigo) return;

            chkUtilizarContaContabilProvisoria.Visible = true;
            chkUtilizarContaContabilProvisoria.Checked = true;
        }

        /// <summary>
        /// Clears the purposes first, so with no usable origin the purpose combo stays empty.
        /// </summary>
        private void AtualizaParametro()
        {
            try
            {
                cboFinalidade.Properties.Items.Clear();
                // When no single origin is loaded, the origin falls back to the contract of the
                // first multi-origin entry, if the entity has one.
                var codigoContratoMultiplas = _transferenciaEntreConta.MultiplasContas?.FirstOrDefault()?.ContratoOrigemMultiplas;
                _contratoOrigemSelecionado = _contratoOrigemSelecionado is not null && _contratoOrigemSelecionado.Codigo != 0 ? _contratoOrigemSelecionado
                    : codigoContratoMultiplas.HasValue ? _servicoDoContrato.ObterPorCodigo(codigoContratoMultiplas.Value, true) : _contratoOrigemSelecionado;
                if (_contratoOrigemSelecionado == null || _contratoOrigemSelecionado.Codigo == 0) return;

                projetoOrigemEdit.EditValue = _contratoOrigemSelecionado.Projeto;
                projetoOrigemEdit.Visible = projetoOrigemStatic.Visible = _contratoOrigemSelecionado.RestringirProjeto;

                // Purposes are loaded for the origin contract's bank. The bank configuration's
                // default purpose code is preselected, or an empty code when the bank has none.
                List<FinalidadeDocOuTed> finalidadesDocOuTed = _todasAsFinalidadesDeTedOuDoc.ObterPor(_contratoOrigemSelecionado.CodigoDoBanco);

                var codigoFinalidade = _todasAsConfiguracaoesDeBancos.ObterPor(_contratoOrigemSelecionado.CodigoDoBanco)?.FinalidadeDocOuTed;

                cboFinalidade.PreencherComboCom(finalidadesDocOuTed, x => x.Codigo, x => x.Descricao);

                cboFinalidade.AtribuirElementoPorCodigo(codigoFinalidade ?? string.Empty);

                // With no destination bank the method stops here and leaves the type radios as
                // they were.
                if (_contaBancariaDestinoSelecionado == null || string.IsNullOrEmpty(_contaBancariaDestinoSelecionado.CodigoDoBanco)) return;

                // Same bank: credit in account is shown, enabled and checked. Different banks: DOC
                // and TED are shown and enabled, and TED is checked. Setting Checked raises the
                // radio handlers once they are attached, which rebuilds the payment-form combo.
                creditoEmContaOption.Visible = creditoEmContaOption.Enabled = creditoEmContaOption.Checked = _contaBancariaDestinoSelecionado?.CodigoDoBanco == _contratoOrigemSelecionado.CodigoDoBanco;
                docOption.Enabled = docOption.Visible = tedCipOption.Enabled = tedCipOption.Visible = tedCipOption.Checked = _contaBancariaDestinoSelecionado?.CodigoDoBanco != _contratoOrigemSelecionado.CodigoDoBanco;

                MostrarEsconderPix();
                
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }

        }

        /// <summary>
        /// PIX is offered only when an origin contract exists and its remittance layout reports
        /// PixImplementado.
        /// </summary>
        private void MostrarEsconderPix()
        {
            pixOption.Visible = pixOption.Enabled = (_contratoOrigemSelecionado != null && _contratoOrigemSelecionado.LayoutDaRemessa.PixImplementado);
        }

        /// <summary>
        /// Opens the contracts window focused on the current origin contract, without blocking this
        /// dialog.
        /// </summary>
        private void ContratoOrigemLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                var contrato = this.Resolve<ContratosBancariosForm>();
                var contratoParaFocar = ObterContratoOrigemSelecionado();
                contrato.FocarNoContrato(contratoParaFocar);
                contrato.Show();
                contrato.BringToFront();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Prefers the loaded contract when its code is above zero. Empty editor text gives an
        /// empty contract. Otherwise the text is parsed with Convert.ToInt32, so non-numeric text
        /// throws into the click handler's message, and an unknown code gives an empty contract.
        /// </summary>
        private ContratoBancarioDePagamento ObterContratoOrigemSelecionado()
        {
            if (_contratoOrigemSelecionado?.Codigo > 0)
            {
                return _contratoOrigemSelecionado;
            }
            else if (string.IsNullOrEmpty(codigoDoContratoOrigemEdit.Text))
            {
                return new ContratoBancarioDePagamento();
            }
            else
            {
                var contratoBancarioDePagamento = _servicoDoContrato.ObterPorCodigo(Convert.ToInt32(codigoDoContratoOrigemEdit.Text));
                if (contratoBancarioDePagamento == null)
                    return new ContratoBancarioDePagamento();
                return contratoBancarioDePagamento;
            }
        }

        /// <summary>
        /// Asks for confirmation, copies the screen into the entity and saves it. Any exception
        /// shows a message and keeps the dialog open with nothing closed.
        /// </summary>
        private void CmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.ConfirmQuertion("Deseja salvar a transfêrencia entre contas em edição?")) return;

                PreencherTransferenciaEntreContas();
                // Rebuilds the account as the text before the first dash plus the separate digit.
                // For example, "12345-6" with digit "7" becomes "12345-7", and "12345" with digit
                // "6" becomes "12345-6".
                _transferenciaEntreConta.FavorecidoConta = _transferenciaEntreConta.FavorecidoConta.Split('-')[0] + "-" + _transferenciaEntreConta.FavorecidoContaDigito;
                _servicoDeTransferenciaEntreConta.Salvar(_transferenciaEntreConta);

                this.ShowSucessfullMessage("Operação realizada com sucesso.");

                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Runs the control map and then stamps fixed values on every call: awaiting creation, not
        /// sent, and the TransferenciaEntreContas medium.
        /// </summary>
        private void PreencherTransferenciaEntreContas()
        {
            _formularioContrato.PreencherPropriedades(_transferenciaEntreConta);
            _transferenciaEntreConta.SituacaoEnum = BoletoSituacao.SituacaoAguardandoCriacao;
            _transferenciaEntreConta.StatusEnum = BoletoStatus.NaoEnviado;
            _transferenciaEntreConta.MeioDePagamentoEnum = TiposDeMeioPagamento.TransferenciaEntreContas;

            // The amount in words is written only for positive amounts. Zero or negative values
            // leave the previous ValorPorExtenso untouched.
            if (_transferenciaEntreConta.ValorDaTransferencia > 0)
                _transferenciaEntreConta.ValorPorExtenso = ValorEmExtenso.DecimalParaExtenso(_transferenciaEntreConta.ValorDaTransferencia);

            // The payment form is read again from the combo after the map has run, so this value
            // is the one that gets stored.
            _transferenciaEntreConta.FormaDePagamentoBanco = formaDePagamentoBancoCombo.ObterCodigo(0);
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// The sender is cast with as, so a non-checkbox sender is ignored. The handler only
        /// switches the origin layout.
        /// </summary>
        private void chkMultiplasContasOrigem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBox? chk = sender as CheckBox;
                if (chk == null) return;
                HabilitarDesabilitarContaOrigem(chk.Checked);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// true disables the origin editors and the amount, shows the Contas button, and clears
        /// both editors and _contratoOrigemSelecionado. The amount then comes from the multi-origin
        /// total. false re-enables the editors and hides the button without restoring anything.
        /// </summary>
        private void HabilitarDesabilitarContaOrigem(bool habilitar)
        {
            codigoDoContratoOrigemEdit.Enabled = nomeDoContratoOrigemEdit.Enabled = valorDaTransferenciaEdit.Enabled = !habilitar;
            cmdMultiplasContas.Visible = habilitar;

            if (habilitar)
            {
                codigoDoContratoOrigemEdit.EditValue = nomeDoContratoOrigemEdit.EditValue = _contratoOrigemSelecionado = null!;
            }
        }


        /// <summary>
        /// Passes the entity and the branch-restriction settings to the multi-origin dialog, which
        /// edits MultiplasContas on the same entity.
        /// </summary>
        private void cmdMultiplasContas_Click(object sender, EventArgs e)
        {
            try
            {
                MultiplasContasDeOrigemForm multiplasContasDeOrigemForm = new MultiplasContasDeOrigemForm(_transferenciaEntreConta
                    , _exibirSomenteTituloFilialUsuario
                    , _filtraContratoBancarioDePagamentoPorFilial
                    , _filiaisUsuario);

                var resultado = multiplasContasDeOrigemForm.ShowDialog(this);
                if (resultado != DialogResult.OK) return;
                // On OK the amount becomes the sum of the entries. For example, 100.00 and 250.50
                // give 350.50. Any other result leaves the amount as it was.
                valorDaTransferenciaEdit.EditValue = _transferenciaEntreConta.MultiplasContas.Sum(x => x.ValorTransferenciaMultiplas);
                AtualizaStatusDoFormularioPara();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }

        }
    }
}
