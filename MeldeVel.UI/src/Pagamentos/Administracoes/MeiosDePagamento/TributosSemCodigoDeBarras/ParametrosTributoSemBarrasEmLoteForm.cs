/*
 * Gathers the settings for paying a batch of tax installments that have no barcode: payment date,
 * bank contract, form item and tax type. The caller reads them from
 * ParametroDoTributosSemCodigoDeBarraEmLote after the form closes with OK. The constructor reads
 * the general and company settings and loads the user's branches when branch restriction applies.
 * PrepararTela then wires the events, binds three controls to the result object and fills the
 * date, contract, form item and tax type, in that order. The contract comes from a default lookup,
 * from the two pick-list editors, or is waived by the branch-default checkbox. Each of these paths
 * updates _contratoSelecionado and the result object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TributosSemCodigoDeBarras
{
    public partial class ParametrosTributoSemBarrasEmLoteForm : Form
    {
        /// <summary>
        /// Installments being paid; the total shown on screen, the date fallback and the suggested
        /// form item all come from them, and the first element supplies the last two.
        /// </summary>
        private readonly List<Parcela> _listaDeParcelas;
        /// <summary>
        /// DateTime.MinValue means no suggestion was given, so PreencherSugestaoData falls back to
        /// the installments.
        /// </summary>
        private readonly DateTime _dataPagamentoSugestao;
        private readonly Parametro _parametro;
        /// <summary>
        /// A value above zero limits both the default contract and the pick-list to that branch's
        /// contracts; zero or less means no single branch.
        /// </summary>
        private readonly int _filialSelecionada;
        private readonly string _projeto;
        private IFormulario<ParametroDaTributoSemCodigoDeBarraEmLote> _controleDeFormulario;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        /// <summary>
        /// Set to an empty contract while the pick-lists are built, then replaced by the default, a
        /// picked contract or another empty one. ObterContratoSelecionado treats a positive Codigo
        /// as a real choice.
        /// </summary>
        private ContratoBancarioDePagamento _contratoSelecionado;
        private List<KeyValuePair<int, string>> _todasFormaDePagamentoBanco;
        /// <summary>
        /// True only when the general setting asks for it and the company has multiple branches
        /// enabled; it controls whether _filiaisUsuario is loaded and used.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// These filter objects are resolved once and mutated in place by SetContratoPadrao and
        /// AntesDeSelecionarUmContrato before each use.
        /// </summary>
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly IFiltraContratoBancarioDePagamentoPorStatus _filtraContratoBancarioDePagamentoPorStatus;
        private IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Loaded only when _exibirSomenteTituloFilialUsuario is true. The only reads of it are
        /// guarded by the same flag.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;

        /// <summary>
        /// Result object; starts with the given project and may be replaced or overwritten by the
        /// contract and checkbox handlers before CmdOk_Click fills it.
        /// </summary>
        public ParametroDaTributoSemCodigoDeBarraEmLote ParametroDoTributosSemCodigoDeBarraEmLote { get; set; }
        public ParametrosTributoSemBarrasEmLoteForm(List<Parcela> listaDeParcelas, DateTime dataPagamentoSugestao, string projeto, int filialSelecionada, IServicoDoContrato servicoDoContrato, ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario, ITodosOsParametros todosOsParametros)
        {
            _listaDeParcelas = listaDeParcelas;
            _filialSelecionada = filialSelecionada;
            _projeto = projeto;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _dataPagamentoSugestao = dataPagamentoSugestao;
            // The settings are read before InitializeComponent, so later steps such as
            // PreencherItensDeFormulario and the checkbox default can rely on _parametro; both
            // tolerate a null result.
            _parametro = todosOsParametros.Obter();
            _servicoDoContrato = servicoDoContrato;
            InitializeComponent();

            var parametroGerais = this.Resolve<ITodosOsParametrosGerais>().Obter();
            _exibirSomenteTituloFilialUsuario = parametroGerais != null && parametroGerais.ExibirSomenteTituloFilialUsuario;
            var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // The &= makes the flag require both conditions. For example, the setting on with
            // multiple branches off yields false.
            _exibirSomenteTituloFilialUsuario &= detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;
            _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
            _filtraContratoBancarioDePagamentoPorStatus = this.Resolve<IFiltraContratoBancarioDePagamentoPorStatus>();

            // Must run before PrepararTela, because SetContratoPadrao reads _filiaisUsuario when
            // the flag is set.
            PreencherFilialDoUsuario();

            ParametroDoTributosSemCodigoDeBarraEmLote = new ParametroDaTributoSemCodigoDeBarraEmLote
            {
                Projeto = projeto
            };

            // The payment-type list must be loaded before PrepararTela, since
            // PreencherTipoDetributoDePagamento filters it.
            CarregarDadosAuxiliares();
            PrepararTela();
        }

        private void PreencherFilialDoUsuario()
        {
            if (!_exibirSomenteTituloFilialUsuario)
                return;

            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
        }

        private void CarregarDadosAuxiliares()
        {
            _todasFormaDePagamentoBanco = this.Resolve<ITodosOsTiposDeFormasDePagamentoBanco>().ObterTodos();
        }

        private void PrepararTela()
        {
            cmdOk.Click += CmdOk_Click;

            contratoLinkedButton.Click += ContratoLinkedButton_Click;

            // The read-only total is the sum of every installment's TotalDoPagamento. An empty
            // list shows zero.
            totalDasTrasferenciaText.Value = _listaDeParcelas.Sum(p => p.TotalDoPagamento);

            // Binds the date, form item and tax type editors to properties of the result object;
            // CmdOk_Click copies them over with PreencherPropriedades.
            _controleDeFormulario = this
                .DefinirControlesPara<ParametroDaTributoSemCodigoDeBarraEmLote>()
                .Para(c => c.DataDoPagamento, dataTransferenciaEdit)
                .Para(c => c.ItemDeFormulario, itemDeFormularioCombo)
                .Para(c => c.TiposDeFormaDePagamentoId, cboTipoDeTrubuto);

            PreencherSugestaoData();
            // The pick-lists are built, and _contratoSelecionado reset, before SetContratoPadrao
            // so the default contract found there is not overwritten.
            PrepararListaDeSelecaoDeContrato();
            SetContratoPadrao();

            // Runs after SetContratoPadrao because it can fall back to the chosen contract's
            // ItemDeFormularioPadrao.
            PreencherItensDeFormulario();
            PreencherTipoDetributoDePagamento();

            // The handler is attached before Checked is set, so a change raised by this assignment
            // reaches it and clears the contract fields.
            chkPagarNoContratoPadraoDaFilial.CheckedChanged += ChkPagarNoContratoPadraoDaFilialOnCheckedChanged;
            chkPagarNoContratoPadraoDaFilial.Checked = _parametro != null && _parametro.PagarContratoPadraoFilial;
        }

        private void PreencherTipoDetributoDePagamento()
        {
            cboTipoDeTrubuto.ValidValues.Clear();
            var tributosPadrao = new List<int>
            {
                16,
                17,
                22
            };
            // Only the payment types whose keys are in tributosPadrao are offered; keys absent
            // from the loaded list are simply not added.
            _todasFormaDePagamentoBanco
                .Where(c => tributosPadrao.Contains(c.Key)).ToList()
                .ForEach(c => { cboTipoDeTrubuto.ValidValues.Add(c.Key, c.Value); });

            var formaPagamentoRomaneioDeLeite = 16;
            // Preselects key 16 by value; if that key was not among the loaded types, no entry
            // matches.
            cboTipoDeTrubuto.Select(formaPagamentoRomaneioDeLeite, BoSearchKey.psk_ByValue);
        }

        private void PreencherSugestaoData()
        {
            // Priority: the caller's suggestion, then the first installment's due date, then
            // today.
            if (_dataPagamentoSugestao != DateTime.MinValue)
            {
                dataTransferenciaEdit.DateTime = _dataPagamentoSugestao;
                return;
            }

            var dataVencimento = _listaDeParcelas.FirstOrDefault()?.DataVencimento;
            // With an empty list dataVencimento is null, which compares unequal to MinValue, so
            // this branch runs and the ?? below yields DateTime.Today.
            if (dataVencimento != DateTime.MinValue)
            {
                dataTransferenciaEdit.DateTime = _listaDeParcelas.FirstOrDefault()?.DataVencimento ?? DateTime.Today;
                return;
            }

            dataTransferenciaEdit.DateTime = DateTime.Now.Date;
        }

        private void PreencherItensDeFormulario()
        {
            // Without settings, or with DefinirItemDeFormulario off, the label and combo are
            // hidden and the bound value stays whatever the combo holds.
            if (_parametro == null || _parametro.DefinirItemDeFormulario == false)
            {
                itemDeFormulariotxt.Visible = false;
                itemDeFormularioCombo.Visible = false;
            }
            else
            {
                var todasListaItensDeFormularios = _todosOsSboItensDeFormulario.ObterTodos();
                // A "Não Informado" entry with code 0 is put first, so zero in the selection logic
                // below means no item.
                todasListaItensDeFormularios.Insert(0, new SboItensDeFormulario
                {
                    Codigo = 0,
                    Descricao = "Não Informado"
                });

                itemDeFormularioCombo.Properties.Items.Clear();
                todasListaItensDeFormularios.ForEach(f =>
                {
                    itemDeFormularioCombo.ValidValues.Add(f.Codigo, f.Descricao);
                });

                // The first installment's item wins over the contract default; when neither is
                // above zero nothing is selected.
                var itemDeFormulario = _listaDeParcelas.FirstOrDefault()?.ItemDeFormulario ?? 0;

                if (itemDeFormulario > 0)
                    itemDeFormularioCombo.Select(itemDeFormulario, BoSearchKey.psk_ByValue);
                else if (_contratoSelecionado?.ItemDeFormularioPadrao > 0)
                    itemDeFormularioCombo.Select(_contratoSelecionado?.ItemDeFormularioPadrao ?? 0, BoSearchKey.psk_ByValue);

                // Only the placeholder was added when the count is 1, so the combo is disabled as
                // there is nothing real to choose.
                itemDeFormularioCombo.Enabled = todasListaItensDeFormularios.Count > 1;
            }
        }
        
        private void ChkPagarNoContratoPadraoDaFilialOnCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Anything other than a CheckBox sender is ignored.
                if (!(sender is CheckBox check))
                    return;

                // Checking the box discards the chosen contract and rebuilds the result object
                // with the original project. This drops the RestringirProjeto and Projeto values
                // AtualizaParametro copied from a contract.
                if (check.Checked)
                {
                    codigoDoContratoEdit.Text = string.Empty;
                    nomeDoContratoEdit.Text = string.Empty;
                    _contratoSelecionado = new ContratoBancarioDePagamento();
                    ParametroDoTributosSemCodigoDeBarraEmLote = new ParametroDaTributoSemCodigoDeBarraEmLote
                    {
                        Projeto = _projeto
                    };
                }

                // While checked the contract editors are disabled; unchecking re-enables them
                // empty, so the user must pick a contract again.
                codigoDoContratoEdit.Enabled = !check.Checked;
                nomeDoContratoEdit.Enabled = !check.Checked;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void SetContratoPadrao()
        {
            ContratoBancarioDePagamento contratoBancarioDePagamento;
            // The candidate comes from one of three sources: the selected branch's contracts,
            // active contracts of the user's branches, or the service's general default.
            if (_filialSelecionada > 0)
            {
                var todosContratosBancariosPagamento = _servicoDoContrato.ObterPorFilial(_filialSelecionada);
                // Sorting descending on ContratoPadrao puts contracts flagged true first, so
                // FirstOrDefault takes a default contract when one exists and otherwise any
                // contract.
                todosContratosBancariosPagamento = todosContratosBancariosPagamento.OrderByDescending(x => x.ContratoPadrao).ToList();
                contratoBancarioDePagamento = todosContratosBancariosPagamento.FirstOrDefault();
            }
            else
            {
                if (_exibirSomenteTituloFilialUsuario)
                {
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                    _filtraContratoBancarioDePagamentoPorStatus.Ativo = true;
                    var listaContratoBancarioDePagamento = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial, _filtraContratoBancarioDePagamentoPorStatus });
                    listaContratoBancarioDePagamento = listaContratoBancarioDePagamento.OrderByDescending(x => x.ContratoPadrao).ToList();
                    contratoBancarioDePagamento = listaContratoBancarioDePagamento.FirstOrDefault();
                }
                else
                {
                    contratoBancarioDePagamento = _servicoDoContrato.ObterPadrao(false);
                }
            }

            // With no candidate the editors stay empty and _contratoSelecionado keeps the empty
            // contract from PrepararListaDeSelecaoDeContrato.
            if (contratoBancarioDePagamento == null)
                return;

            // Reloads the candidate by code, passing true where AposSelecionarUmContrato passes
            // false, before filling the editors and the result object.
            contratoBancarioDePagamento = _servicoDoContrato.ObterPorCodigo(contratoBancarioDePagamento.Codigo, true);

            
            codigoDoContratoEdit.EditValue = contratoBancarioDePagamento.Codigo;
            nomeDoContratoEdit.EditValue = contratoBancarioDePagamento.DescricaoComContaEBanco;
            _contratoSelecionado = contratoBancarioDePagamento;
            AtualizaParametro();
        }

        private void PrepararListaDeSelecaoDeContrato()
        {
            var todasListaDeSelecao =
                this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();

            var parametroCodigo =
                new ListaDeSelecaoParametroContratoDePagamento("Codigo");

            var parametroDescricao =
                new ListaDeSelecaoParametroContratoDePagamento("Descricao");

            // Both editors share the same source and callbacks; one searches by code and the other
            // by description, and either selection fills both.
            codigoDoContratoEdit
                .CriarListaDeSelecaoPara(this, todasListaDeSelecao, parametroCodigo,
                    AntesDeSelecionarUmContrato, AposSelecionarUmContrato);

            nomeDoContratoEdit
                .CriarListaDeSelecaoPara(this, todasListaDeSelecao, parametroDescricao,
                    AntesDeSelecionarUmContrato, AposSelecionarUmContrato);

            _contratoSelecionado = new ContratoBancarioDePagamento();
        }

        private void AntesDeSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                // Every search excludes inactive contracts; branch conditions are appended below,
                // so with both flags set both restrictions apply.
                var listaCondicaoListaDeSelecao = new List<CondicaoListaDeSelecao>
                {
                    new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.Igual,
                        Propriedade = "Inativo",
                        ValorDaPropriedade = false
                    }
                };

                if (_exibirSomenteTituloFilialUsuario)
                {
                    // The shared filter object is refreshed with the user's branch codes before it
                    // is handed to the pick-list.
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                    listaCondicaoListaDeSelecao.Add(
                        new CondicaoListaDeSelecao
                        {
                            Filtros = new List<object>
                            {
                                _filtraContratoBancarioDePagamentoPorFilial
                            }
                        });
                }

                if (_filialSelecionada > 0)
                {
                    listaCondicaoListaDeSelecao.Add(
                         new CondicaoListaDeSelecao
                         {
                             Operacao = CondicaoOperacaoEnum.Igual,
                             Propriedade = "CodigoDaFilial",
                             ValorDaPropriedade = _filialSelecionada
                         });
                }

                contratoEventArg.CondicaoLista = listaCondicaoListaDeSelecao;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                // A cancelled or empty pick leaves the current contract and editors unchanged.
                if (contratoEventArg.ObjetoSelecionado == null)
                    return;

                codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;

                // Reloads the contract by code. The form item combo is then reset to that
                // contract's default, and 0 selects the placeholder.
                _contratoSelecionado = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo, false);
                itemDeFormularioCombo.Select(_contratoSelecionado?.ItemDeFormularioPadrao ?? 0, BoSearchKey.psk_ByValue);
                AtualizaParametro();
            }

            catch (Exception exception)
            {
                ShowMessageError(exception);
            }

        }

        private void AtualizaParametro()
        {
            // An empty contract (Codigo 0) leaves the result object's project untouched.
            if (_contratoSelecionado == null || _contratoSelecionado.Codigo == 0)
                return;

            ParametroDoTributosSemCodigoDeBarraEmLote.RestringirProjeto = _contratoSelecionado.RestringirProjeto;
            ParametroDoTributosSemCodigoDeBarraEmLote.Projeto = _contratoSelecionado.Projeto;
        }

        private void ContratoLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                var contratosBancariosForm =
                    this.Resolve<ContratosBancariosForm>();

                // Opens the contract maintenance form focused on the current contract, which may
                // be an empty one when nothing is chosen.
                var contrato = ObterContratoSelecionado();
                contratosBancariosForm.FocarNoContrato(contrato);

                contratosBancariosForm.Show();
                contratosBancariosForm.BringToFront();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private ContratoBancarioDePagamento ObterContratoSelecionado()
        {
            // A cached contract with a positive code is returned directly; otherwise the code
            // typed in the editor is looked up.
            if (_contratoSelecionado.Codigo > 0)
            {
                return _contratoSelecionado;
            }
        
            if (string.IsNullOrEmpty(codigoDoContratoEdit.Text))
                return new ContratoBancarioDePagamento();

            // Convert.ToInt32 throws on non-numeric text; every caller catches it and shows the
            // message.
            var contratoSelecionado =
                _servicoDoContrato.ObterPorCodigo(Convert.ToInt32(codigoDoContratoEdit.Text), false);

            return contratoSelecionado;
        }

        private void CmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the bound control values first; the fields set below come from the
                // checkbox and contract, and the date is set again from the editor.
                _controleDeFormulario.PreencherPropriedades(ParametroDoTributosSemCodigoDeBarraEmLote);
                ParametroDoTributosSemCodigoDeBarraEmLote.PagarNoContratoPadraoDaFilial = chkPagarNoContratoPadraoDaFilial.Checked;
                ParametroDoTributosSemCodigoDeBarraEmLote.Contrato = ObterContratoSelecionado();

                // A contract is required unless the branch-default checkbox is checked. For
                // example, checkbox off and Codigo 0 raises "Selecione um contrato!".
                if ((ParametroDoTributosSemCodigoDeBarraEmLote.Contrato == null ||
                     ParametroDoTributosSemCodigoDeBarraEmLote.Contrato.Codigo == 0) &&
                    ParametroDoTributosSemCodigoDeBarraEmLote.PagarNoContratoPadraoDaFilial == false)
                    throw new Exception("Selecione um contrato!");

                ParametroDoTributosSemCodigoDeBarraEmLote.DataDoPagamento = dataTransferenciaEdit.DateTime;

                // An empty date editor is assumed here to give DateTime.MinValue, which is
                // rejected.
                if (ParametroDoTributosSemCodigoDeBarraEmLote.DataDoPagamento == DateTime.MinValue)
                    throw new Exception("Data de pagamento inválida!");


                // Reached only after both checks pass; any exception above leaves the form open
                // with an error message.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing with Cancel tells the caller to ignore
                // ParametroDoTributosSemCodigoDeBarraEmLote.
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
