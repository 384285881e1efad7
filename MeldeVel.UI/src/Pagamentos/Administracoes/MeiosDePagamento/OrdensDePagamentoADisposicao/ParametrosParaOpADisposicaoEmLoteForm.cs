/*
 * Collects the settings for a batch of "à disposição" payment orders (payment date, bank contract,
 * grouping flag, form item) and hands them back through ParametroDaOrdemDePagamentoADisposicao.
 * The constructor stores its inputs and works out whether contracts are limited to the user's
 * branches. PrepararTela then wires events, binds controls to the parameter object, suggests a
 * date, sets up the contract lookups, loads a default contract and fills the form-item combo. The
 * order matters: the lookups reset _contratoSelecionado to an empty contract, SetContratoPadrao
 * then replaces it, and PreencherItensDeFormulario reads it afterwards. On OK the values are
 * copied and validated, and the form closes with DialogResult.OK for the caller to read the
 * property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Microsoft.Extensions.DependencyInjection;
using Obberel.UI;
using Button = Obberel.UI.Button;
using CheckBox = Obberel.UI.CheckBox;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.OrdensDePagamentoADisposicao {
    public partial class ParametrosParaOpADisposicaoEmLoteForm : Form {
        private readonly List<Parcela> _listaDeParcelas;
        private readonly DateTime _dataPagamentoSugestao;
        private readonly int _filialSelecionada;
        private readonly Parametro _parametro;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        /// <summary>
        /// Binds DataDoPagamento, ItemDeFormulario and AgrupaPorParceiro to their controls;
        /// CmdOk_Click uses it to copy control values into the parameter object.
        /// </summary>
        private IFormulario<ParametroDaOrdemDePagamentoADisposicao> _controleDeFormulario;
        /// <summary>
        /// An empty instance with Codigo 0 stands for "no contract chosen"; AtualizaParametro and
        /// ObterContratoSelecionado test Codigo rather than null.
        /// </summary>
        private ContratoBancarioDePagamento _contratoSelecionado;
        /// <summary>
        /// True only when the general parameter asks for it and the company has multiple branches
        /// enabled; when true, _filiaisUsuario is loaded and used to filter contracts.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly IFiltraContratoBancarioDePagamentoPorStatus _filtraContratoBancarioDePagamentoPorStatus;
        private IUsuarioConectado _usuarioConectado;
        private List<FilialUsuario> _filiaisUsuario;

        /// <summary>
        /// Projeto starts with the caller's value but is replaced by the contract's project
        /// whenever AtualizaParametro runs with a real contract.
        /// </summary>
        public ParametroDaOrdemDePagamentoADisposicao ParametroDaOrdemDePagamentoADisposicao { get; set; }

        public ParametrosParaOpADisposicaoEmLoteForm(List<Parcela> listaDeParcelas, DateTime dataPagamentoSugestao,
            string projeto, int filialSelecionada, IServicoDoContrato servicoDoContrato,
            ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario, ITodosOsParametros todosOsParametros) {
            _listaDeParcelas = listaDeParcelas;
            _filialSelecionada = filialSelecionada;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _servicoDoContrato = servicoDoContrato;

            _parametro = todosOsParametros.Obter();

            _dataPagamentoSugestao = dataPagamentoSugestao;

            InitializeComponent();

            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;

            var detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // For example, with the general flag on but MultiplasFiliaisAtivada false, the result
            // is false and no branch filtering happens.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalhesDaEmpresa != null && detalhesDaEmpresa.MultiplasFiliaisAtivada;

            _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
            _filtraContratoBancarioDePagamentoPorStatus = this.Resolve<IFiltraContratoBancarioDePagamentoPorStatus>();

            // Must follow the flag calculation, because it loads the user's branches only when the
            // flag is set.
            PreencherFilialDoUsuario();

            ParametroDaOrdemDePagamentoADisposicao = new ParametroDaOrdemDePagamentoADisposicao {
                Projeto = projeto
            };

            // Runs after the parameter object exists, since SetContratoPadrao calls
            // AtualizaParametro, which writes into it.
            PrepararTela();
        }

        private void PreencherFilialDoUsuario() {
            // When the flag is false, _usuarioConectado and _filiaisUsuario stay null; the other
            // methods read them only when the flag is true.
            if (!_exibirSomenteTituloFilialUsuario) return;

            _usuarioConectado = this.Resolve<IUsuarioConectado>();

            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>()
                .ObterPor(_usuarioConectado.UserName);           
        }

        private void PrepararTela() {
            cmdOk.Click += CmdOk_Click;
            contratoLinkedButton.Click += ContratoLinkedButton_Click;
            // Starting value only; PreencherSugestaoData may replace it.
            dataDePagamentoEdit.DateTime = DateTime.Today;
            // Grouping is pre-checked unless the parameter says not to suggest it; with no
            // parameter at all it is checked.
            chkAgrupaParcelas.Checked = _parametro == null || !_parametro.NaoSugerirComoPadraoAgruparParcelas;
            

            // Read-only total of the parcels being paid; an empty list gives 0.
            totalDasTrasferenciaText.Value = _listaDeParcelas.Sum(p => p.TotalDoPagamento);

            _controleDeFormulario =
                this.DefinirControlesPara<ParametroDaOrdemDePagamentoADisposicao>()
                .Para(c => c.DataDoPagamento, dataDePagamentoEdit)
                .Para(c => c.ItemDeFormulario, itemDeFormularioCombo)
                .Para(c => c.AgrupaPorParceiro, chkAgrupaParcelas);

            PreencherSugestaoData();
            PrepararListaDeSelecaoDeContrato();
            SetContratoPadrao();
            PreencherItensDeFormulario();            
            // The handler is attached before the initial value is assigned, so that assignment can
            // go through the handler and clear the contract fields.
            chkPagarNoContratoPadraoDaFilial.CheckedChanged += ChkPagarNoContratoPadraoDaFilialOnCheckedChanged;
            chkPagarNoContratoPadraoDaFilial.Checked = _parametro != null && _parametro.PagarContratoPadraoFilial;
        }

        /// <summary>
        /// Checking clears both contract fields and swaps in an empty contract, so OK sends Codigo
        /// 0 and relies on PagarNoContratoPadraoDaFilial. Unchecking only re-enables the fields;
        /// the earlier contract is not restored.
        /// </summary>
        private void ChkPagarNoContratoPadraoDaFilialOnCheckedChanged(object sender, EventArgs e) {
            try {
                var chkApagarNoCaixa = sender as CheckBox;

                if (chkApagarNoCaixa == null) return;

                if (chkApagarNoCaixa.Checked) {
                    codigoDoContratoEdit.Text = string.Empty;
                    nomeDoContratoEdit.Text = string.Empty;
                    _contratoSelecionado = new ContratoBancarioDePagamento();
                }

                codigoDoContratoEdit.Enabled = !chkApagarNoCaixa.Checked;
                nomeDoContratoEdit.Enabled = !chkApagarNoCaixa.Checked;
            }
            catch (Exception ex) {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Precedence: an explicit suggestion (anything but MinValue), then the first parcel's due
        /// date. With no parcels the date is today. A parcel whose due date is MinValue leaves the
        /// Today set in PrepararTela.
        /// </summary>
        private void PreencherSugestaoData() {
            if (_dataPagamentoSugestao != DateTime.MinValue) {
                dataDePagamentoEdit.DateTime = _dataPagamentoSugestao;
                return;
            }

            var parcela = _listaDeParcelas?.FirstOrDefault();

            if (parcela is null) {
                dataDePagamentoEdit.DateTime = DateTime.Now.Date;
                return;
            }

            if (parcela.DataVencimento != DateTime.MinValue)
                dataDePagamentoEdit.DateTime = parcela.DataVencimento;
        }

        private void PreencherItensDeFormulario() {
            // The label and combo are hidden when there is no parameter or DefinirItemDeFormulario
            // is off.
            if (_parametro == null || !_parametro.DefinirItemDeFormulario) {
                itemDeFormulariotxt.Visible = false;
                itemDeFormularioCombo.Visible = false;
                return;
            }

            var itensDeFormulario = _todosOsSboItensDeFormulario.ObterTodos();

            // Code 0 "Não Informado" goes at the top, so selecting 0 means no form item.
            itensDeFormulario.Insert(0, new SboItensDeFormulario { Codigo = 0, Descricao = "Não Informado" });

            itemDeFormularioCombo.Properties.Items.Clear();
            itensDeFormulario.ForEach(f => { itemDeFormularioCombo.ValidValues.Add(f.Codigo, f.Descricao); });

            // The first parcel's form item takes precedence; only when it is not positive does the
            // contract's default item apply.
            var idFormulario = _listaDeParcelas.FirstOrDefault().ItemDeFormulario;
            if (idFormulario > 0) itemDeFormularioCombo.Select(idFormulario);
            else
            {
                // A null contract or null default gives a null decimal?, and null > 0 is false, so
                // nothing is selected.
                decimal? idFormularioDoContrato = _contratoSelecionado?.ItemDeFormularioPadrao;
                if (idFormularioDoContrato > 0)
                    itemDeFormularioCombo.Select(_contratoSelecionado?.ItemDeFormularioPadrao);
            }
        }

        /// <summary>
        /// Picks the initial contract. With a selected branch, it takes that branch's contracts
        /// with ContratoPadrao ordered first (descending on a bool puts true first). Otherwise,
        /// when restricted to the user's branches, it takes active contracts of those branches,
        /// default first. Otherwise it takes the service's default. When no contract is found the
        /// fields stay empty.
        /// </summary>
        private void SetContratoPadrao() {
            ContratoBancarioDePagamento contrato;

            if (_filialSelecionada > 0) {
                var contratos = _servicoDoContrato.ObterPorFilial(_filialSelecionada);
                contratos = contratos.OrderByDescending(x => x.ContratoPadrao).ToList();

                contrato = contratos.FirstOrDefault();
            }
            else {
                if (_exibirSomenteTituloFilialUsuario) {
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario
                        .Select(x => x.FilialCodigo).ToList();

                    _filtraContratoBancarioDePagamentoPorStatus.Ativo = true;

                    var contratos = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] {
                        _filtraContratoBancarioDePagamentoPorFilial,
                        _filtraContratoBancarioDePagamentoPorStatus }, false);

                    contratos = contratos.OrderByDescending(x => x.ContratoPadrao).ToList();

                    contrato = contratos.FirstOrDefault();
                }
                else {
                    contrato = _servicoDoContrato.ObterPadrao();
                }
            }

            if (contrato == null) return;

            // Reloads the contract by code before it fills the fields and becomes the selection.
            contrato = _servicoDoContrato.ObterPorCodigo(contrato.Codigo, true);
            codigoDoContratoEdit.EditValue = contrato.Codigo;
            nomeDoContratoEdit.EditValue = contrato.DescricaoComContaEBanco;
            _contratoSelecionado = contrato;
            AtualizaParametro();
        }

        /// <summary>
        /// Both edits share one selection list, one searching by Codigo and the other by Descricao,
        /// and both use the same before and after callbacks.
        /// </summary>
        private void PrepararListaDeSelecaoDeContrato() {
            var listaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();

            codigoDoContratoEdit.CriarListaDeSelecaoPara(
                this,
                listaDeSelecao,
                new ListaDeSelecaoParametroContratoDePagamento("Codigo"), AntesDeSelecionarUmContrato, AposSelecionarUmContrato);

            nomeDoContratoEdit.CriarListaDeSelecaoPara(
                this,
                listaDeSelecao,
                new ListaDeSelecaoParametroContratoDePagamento("Descricao"), AntesDeSelecionarUmContrato, AposSelecionarUmContrato);

            _contratoSelecionado = new ContratoBancarioDePagamento();
        }

        /// <summary>
        /// Builds the lookup conditions. Inactive contracts are always excluded, the user's-branch
        /// filter is added when restricted, and an equality on CodigoDaFilial is added when a
        /// branch is selected.
        /// </summary>
        private void AntesDeSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg) {
            try {
                var condicoes = new List<CondicaoListaDeSelecao>() {
                    new CondicaoListaDeSelecao() {
                        Operacao = CondicaoOperacaoEnum.Igual,
                            Propriedade = "Inativo",
                            ValorDaPropriedade = false
                    }
                };

                if (_exibirSomenteTituloFilialUsuario) {
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario
                        .Select(x => x.FilialCodigo).ToList();

                    condicoes.Add(
                        new CondicaoListaDeSelecao() {
                            Filtros = new List<object>() { _filtraContratoBancarioDePagamentoPorFilial }
                        }
                    );

                }

                if (_filialSelecionada > 0) {
                    condicoes.Add(new CondicaoListaDeSelecao() {
                        Operacao = CondicaoOperacaoEnum.Igual,
                        Propriedade = "CodigoDaFilial",
                        ValorDaPropriedade = _filialSelecionada
                    });
                }

                contratoEventArg.CondicaoLista = condicoes;
            }
            catch (Exception ex) {
                ShowMessageError(ex);
            }
        }

        private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg) {
            try {
                // Closing the lookup without a choice leaves the current contract and fields
                // untouched.
                if (contratoEventArg.ObjetoSelecionado == null) return;

                codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                // Reloads the full contract by code, then sets the combo to its default form item,
                // or 0 "Não Informado". This overrides any item taken from the first parcel.
                _contratoSelecionado = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo);
                itemDeFormularioCombo.Select(_contratoSelecionado?.ItemDeFormularioPadrao ?? 0);
                AtualizaParametro();
            }
            catch (Exception ex) {
                ShowMessageError(ex);
            }
        }

        private void AtualizaParametro() {
            // With no real contract, Projeto keeps the caller's value.
            if (_contratoSelecionado == null || _contratoSelecionado.Codigo == 0) return;

            ParametroDaOrdemDePagamentoADisposicao.RestringirProjeto = _contratoSelecionado.RestringirProjeto;
            ParametroDaOrdemDePagamentoADisposicao.Projeto = _contratoSelecionado.Projeto;
        }

        /// <summary>
        /// Opens the contract maintenance form without blocking, focused on the current contract,
        /// or on an empty one when none is chosen.
        /// </summary>
        private void ContratoLinkedButton_Click(object sender, EventArgs e) {
            try {

                var incluirContratos = this.Resolve<ContratosBancariosForm>();
                var contrato = ObterContratoSelecionado();
                incluirContratos.FocarNoContrato(contrato);
                incluirContratos.Show();
                incluirContratos.BringToFront();
            }
            catch (Exception ex) {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Prefers the loaded contract. Otherwise it parses the code typed in the field, and empty
        /// text yields an empty contract. Non-numeric text makes Convert.ToInt32 throw, which the
        /// callers' catch blocks show as an error.
        /// </summary>
        private ContratoBancarioDePagamento ObterContratoSelecionado() {
            if (_contratoSelecionado.Codigo > 0) {
                return _contratoSelecionado;
            }

            if (string.IsNullOrEmpty(codigoDoContratoEdit.Text)) return new ContratoBancarioDePagamento();

            var contrato = _servicoDoContrato.ObterPorCodigo(Convert.ToInt32(codigoDoContratoEdit.Text));

            return contrato;
        }

        private void CmdOk_Click(object sender, EventArgs e) {
            try {
                // Runs first so the bound fields are filled; the contract and date below are then
                // set explicitly.
                _controleDeFormulario.PreencherPropriedades(ParametroDaOrdemDePagamentoADisposicao);
                ParametroDaOrdemDePagamentoADisposicao.PagarNoContratoPadraoDaFilial = chkPagarNoContratoPadraoDaFilial.Checked;
                ParametroDaOrdemDePagamentoADisposicao.Contrato = ObterContratoSelecionado();

                // A contract is mandatory unless paying on the branch's default contract is
                // checked.
                if ((ParametroDaOrdemDePagamentoADisposicao.Contrato == null || ParametroDaOrdemDePagamentoADisposicao.Contrato.Codigo == 0) && !ParametroDaOrdemDePagamentoADisposicao.PagarNoContratoPadraoDaFilial)
                    throw new Exception("Selecione um contrato para a transferencia!");

                // Reads the date straight from the editor, overwriting the bound value; MinValue
                // means no valid date was entered.
                ParametroDaOrdemDePagamentoADisposicao.DataDoPagamento = dataDePagamentoEdit.DateTime;
                if (ParametroDaOrdemDePagamentoADisposicao.DataDoPagamento == DateTime.MinValue)
                    throw new Exception("Data de pagamento inválida!");

                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex) {
                // On a validation failure the message is shown and the form stays open with
                // DialogResult unchanged.
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Closes with DialogResult.Cancel; the caller should ignore
        /// ParametroDaOrdemDePagamentoADisposicao in that case.
        /// </summary>
        private void cancelarButton_Click(object sender, EventArgs e) {
            try {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex) {
                ShowMessageError(ex);
            }
        }
    }
}
