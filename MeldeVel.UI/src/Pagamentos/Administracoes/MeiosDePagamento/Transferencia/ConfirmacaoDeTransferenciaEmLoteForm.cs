/*
 * Shows a batch of prepared payment rows (Boleto) in a multi-select grid so the user can check and
 * adjust each row's partner bank account, transfer type, bank payment form, beneficiary, form item
 * and judicial identification before confirming. The constructor loads the bank contract of the
 * first row, builds the grid columns and control bindings, then fills the grid and side controls
 * under a waiting status. Focusing a row makes it the shared _boletoSelecionado and cascades from
 * the account combo to the transfer types and then to the payment forms, all filtered by comparing
 * the account's bank with the contract's bank. Atualizar copies the controls back into the row and
 * its transfer payment means and revalidates it, and every selection change drops rows without an
 * account or without a valid state and totals the rest. OK refills the caller's list in place with
 * the selected rows, while Cancel leaves it untouched.
 */
using System;
using FluentValidation;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;

using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;

using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using ItemComboBox = MeldeVel.Service.Extencoes.ItemComboBox;
using DataGrid = Obberel.UI.DataGrid;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia
{
    /// <summary>
    /// Modal dialog whose result travels through the list passed in as listaDePrevisao. On OK that
    /// same list object is cleared and refilled with the selected rows; on Cancel it keeps every
    /// row it had.
    /// </summary>
    public class ConfirmacaoDeTransferenciaEmLoteForm : Obberel.UI.Form
    {
        /// <summary>
        /// Account store, queried by single account code, by one partner's code and by a list of
        /// partner codes.
        /// </summary>
        private readonly ITodasAsContasBancariasDoParceiro _todasAsContasBancariasDoParceiro;
        /// <summary>
        /// Transfer type table. It feeds the grid's type column and limits which types the type
        /// combo may offer.
        /// </summary>
        private readonly ITodosTipoDeTransferencia _todosTipoDeTransferencia;
        /// <summary>
        /// Bank store. ObterDescricaoDaConta falls back to it when a bank is not found in the list
        /// it is given.
        /// </summary>
        private readonly ITodosOsBancos _todosOsBancos;
        /// <summary>
        /// All bank payment forms. The full list names the grid column, and a filtered subset fills
        /// the payment form combo.
        /// </summary>
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
        /// <summary>
        /// Links between payment forms and payment means. Only forms that have a link for the
        /// current filters are offered in the combo.
        /// </summary>
        private readonly ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
        /// <summary>
        /// The caller's list, kept as the same instance. The grid is bound to a copy, so both hold
        /// the same Boleto objects.
        /// </summary>
        private readonly List<Boleto> _listaDePrevisao;
        /// <summary>
        /// Batch settings read here: the purpose code, the default transfer type, the
        /// GerarTodosComoPix ordering and the default form item.
        /// </summary>
        private readonly ParametroDaTransferenciaEmLote _parametroDaTransferenciaEmLote;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        private readonly IServicoDeParcela _servicoDeParcela;
        /// <summary>
        /// Row shown in the side controls and changed by every handler. It starts as the first row
        /// and is replaced on each focus change, so a handler always works on the focused row.
        /// </summary>
        private Boleto _boletoSelecionado;
        /// <summary>
        /// Contract of the first row only. Its bank is compared with every row's account bank to
        /// choose internal or external transfer types for the whole batch.
        /// </summary>
        private readonly ContratoBancarioDePagamento _contratoBancario;
        /// <summary>
        /// Binding between Boleto properties and the side controls. PreencherTela pushes a row into
        /// the controls and PreencherPropriedades reads them back. FormatarListaDeTransferencia
        /// replaces it.
        /// </summary>
        private IFormulario<Boleto> _formularioControle;
        /// <summary>
        /// General parameters. The constructor coalesces a missing record to a new Parametro, so
        /// after construction this holds an object.
        /// </summary>
        private readonly Parametro _parametro;
        /// <summary>
        /// Pix key types, used only as the lookup for the grid's Pix key type column.
        /// </summary>
        private readonly List<BaseParaEnumerador<TipoChavePixEnum>> _todosOsTiposDeChavePix;
        /// <summary>
        /// Account types, used only as the lookup for the grid's account type column.
        /// </summary>
        private readonly List<BaseParaEnumerador<TipoContaBancariaEnum>> _todosOsTiposDeContaBancaria;
        /// <summary>
        /// Compared as a string with the batch's DOC/TED purpose code to decide whether the
        /// judicial identification controls are shown.
        /// </summary>
        private const string FinalidadeDepositoJundicial = "12";
        /// <summary>
        /// Resolved from the container in the constructor rather than passed in. It guards creation
        /// of a new partner account.
        /// </summary>
        private readonly IPermissao _permissao;
        /// <summary>
        /// Partner contact store, queried by beneficiary codes to match an installment's
        /// beneficiary by name.
        /// </summary>
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order of construction: controls, dependencies, first row and its contract, grid and
        /// bindings, then data. Buttons are wired last. A failure while loading data is shown to
        /// the user but does not stop the dialog from being built.
        /// </summary>
        public ConfirmacaoDeTransferenciaEmLoteForm(ITodasAsContasBancariasDoParceiro todasAsContasBancariasDoParceiro,
                                                    ITodosTipoDeTransferencia todosTipoDeTransferencia,
                                                    ITodosOsBancos todosOsBancos,
                                                    ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco,
                                                    ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento,
                                                    List<Boleto> listaDePrevisao,
                                                    ParametroDaTransferenciaEmLote parametroDaTransferenciaEmLote,
                                                    IServicoDoContrato servicoDoContrato,
                                                    ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario,
                                                    ITodosOsParametros todosOsParametros,
                                                    ITodosOsEnumeradores todosOsEnumeradores,
                                                    IServicoDeParcela servicoDeParcela,
                                                    ITodosOsParceiroContato todosOsParceiroContato)
        {
            // Runs first because every later step reads or changes designer controls.
            InitializeComponent();

            // Taken from the container through the form's Resolve extension, unlike the other
            // dependencies, which arrive as parameters.
            _permissao = this.Resolve<IPermissao>();
            _todasAsContasBancariasDoParceiro = todasAsContasBancariasDoParceiro;

            _todosTipoDeTransferencia = todosTipoDeTransferencia;
            _todosOsBancos = todosOsBancos;
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento = todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;

            // Stored as given, not copied, so ButtonOK_Click can hand the chosen rows back through
            // this same object.
            _listaDePrevisao = listaDePrevisao;

            _parametroDaTransferenciaEmLote = parametroDaTransferenciaEmLote;
            _servicoDoContrato = servicoDoContrato;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _servicoDeParcela = servicoDeParcela;
            // An empty batch leaves this null, so the contract keeps the blank instance created
            // below and every later use of _boletoSelecionado assumes at least one row exists.
            _boletoSelecionado = _listaDePrevisao.FirstOrDefault();
            // A missing stored parameter behaves as a default Parametro, with every flag at its
            // default value.
            _parametro = todosOsParametros.Obter() ?? new Parametro();
            // Enumerator lists are read once here and are used only as grid column lookups.
            _todosOsTiposDeChavePix = todosOsEnumeradores.ObterTodos<TipoChavePixEnum>();
            _todosOsTiposDeContaBancaria = todosOsEnumeradores.ObterTodos<TipoContaBancariaEnum>();
            _todosOsParceiroContato = todosOsParceiroContato;

            // Starts as a blank contract so the bank comparisons further down still have an object
            // to read when the batch is empty.
            _contratoBancario = new ContratoBancarioDePagamento();
            // The contract code comes from the first row alone. Later rows are compared against
            // this same contract's bank.
            if (_boletoSelecionado != null)
                _contratoBancario = _servicoDoContrato.ObterPorCodigo(_boletoSelecionado.CodigoDoContrato);

            // The account and transfer-type combos get their change handlers here, before
            // PreencherDaddos runs, so filling the screen already fires them for the first row.
            PrepararTela();

            try
            {
                // The exception is caught inside the waiting callback and stored, then rethrown
                // after WaintigFor returns. The error is therefore shown only after the waiting
                // status has finished, not from inside the callback.
                Exception excessao = null;
                // WaintigFor runs the callback while showing the quoted status text. The data load
                // happens inside it.
                WaitingStatusHelper.WaintigFor(
                    () =>
                    {
                        try
                        {
                            PreencherDaddos();
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    }, "[MeldeVel] Continuando a preparação das parcelas selecionadas para as transferências ...");

                if (excessao != null)
                    throw excessao;
            }
            catch (Exception exception)
            {
                // The error is reported and construction goes on, so the dialog still opens with
                // whatever was filled before the failure.
                ShowMessageError(exception);
            }

            // The buttons are wired only after the data load, so a failed load still leaves a
            // usable dialog that can be cancelled.
            buttonOK.Click += ButtonOK_Click;
            buttonCancel.Click += ButtonCancel_Click;
            // Atualizar writes the side controls back into the focused row and revalidates it.
            cmdAtualizar.Click += CmdAtualizar_Click;
            novaContaBancariaDoPaceiroButton.Click += NovaContaBancariaDoPaceiroButton_Click;

            // The judicial identification field appears only when the batch purpose code equals
            // FinalidadeDepositoJundicial ("12"). Otherwise it stays hidden as set in the
            // designer.
            MostraIndentificacaoJuncialCasoNecessario();

            // Maximized only after the data is loaded and the handlers are attached.
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Sets the edit and its label in one chained assignment, so both are always shown or
        /// hidden together.
        /// </summary>
        private void MostraIndentificacaoJuncialCasoNecessario()
        {
            identificacaoJudicialEdit.Visible = identificacaoJudicialEditStatic.Visible =
                _parametroDaTransferenciaEmLote.FinalidadeDocOuTed.Codigo == FinalidadeDepositoJundicial;
        }

        /// <summary>
        /// FormatarListaDeTransferencia clears the grid columns and recreates them. This method
        /// therefore runs after every rebuild to make the new DueDate column editable again.
        /// </summary>
        private void PermitirEdicaoDataPagamentoBoletoCasoNecessario()
        {
            // The transfer date column is editable only under this parameter, because a date
            // change recomputes the condition discount in GridViewTransferencias_CellValueChanged.
            if (_parametro?.ConsiderarDescontoCondicaoPagamento ?? false)
            {
                // The column is looked up by its field name, so it must match the property name
                // used in IncluirCampo for DueDate.
                ExtensoesDaGrid
                    .PermitirEdicao(gridViewTransferencias.Columns["DueDate"]);
            }
        }

        /// <summary>
        /// Requires the include permission before the creation dialog opens. Cancelling that dialog
        /// leaves the row untouched.
        /// </summary>
        private void NovaContaBancariaDoPaceiroButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the permission check lands in the catch below, so in that
                // case the creation form never opens.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoNovaConta, TipoDePermissaoEnum.Incluir);

                // A fresh creation form is taken from the container on each click.
                var formulario =
                    this.Resolve<CriacaoDeContaBancariaDoFornecedorForm>();

                // The new account is prefilled with the focused row's partner code, so the account
                // is created for that partner.
                formulario.ContaBancariaDoParceiro = new ContaBancariaDoParceiro { CodigoDoParceiro = _boletoSelecionado.CardCode };
                // Called after ContaBancariaDoParceiro is set and before the dialog is shown.
                formulario.InicieComportamento();

                if (formulario.ShowDialog(this) != DialogResult.OK)
                    return;

                // The form's account is read back only after OK.
                // AtualizaContaBancariaNoBoletoSelecionado ignores it when it is null.
                var contaBancaria = formulario.ContaBancariaDoParceiro;
                // The new account is copied into the row and its payment means first. The grid
                // columns are then rebuilt so their account combo lists it, the side combos are
                // reloaded, and the controls are refilled from the row.
                AtualizaContaBancariaNoBoletoSelecionado(contaBancaria);
                FormatarListaDeTransferencia();
                DefineEscolhasDasContas(_boletoSelecionado);
                _formularioControle.PreencherPropriedades(_boletoSelecionado);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Copies a newly created account into the selected row and picks defaults for the transfer
        /// type and bank payment form. A null account changes nothing.
        /// </summary>
        private void AtualizaContaBancariaNoBoletoSelecionado(ContaBancariaDoParceiro contaBancaria)
        {
            if (contaBancaria == null)
                return;

            // The row's account fields are replaced before the type is chosen. The bank
            // comparisons below therefore use the new account's bank.
            _boletoSelecionado.CodigoContaDoForn = contaBancaria.Codigo;
            _boletoSelecionado.CodigoBanco = contaBancaria.CodigoDoBanco;
            _boletoSelecionado.NumeroDaAgencia = contaBancaria.NumeroDaAgencia;
            _boletoSelecionado.NumeroDaConta = contaBancaria.NumeroDaConta;
            _boletoSelecionado.TipoContaFornecedor = contaBancaria.TipoConta;
            _boletoSelecionado.TipoChavePix = contaBancaria.TipoChavePix;
            _boletoSelecionado.ChavePix = contaBancaria.ChavePix;

            // The list depends on the new account's bank compared with the contract's bank, and on
            // the batch's Pix ordering.
            var tiposDeTransferenciaDaConta = ObterListaDeTiposDeTransferenciaParaContaBancaria(contaBancaria);

            // The first type in the list is the default, so the ordering in
            // ObterListaDeTiposDeTransferenciaParaContaBancaria decides it. With no types
            // available, the type and payment form are left as they were.
            var tipoDeTransfAtual = tiposDeTransferenciaDaConta.FirstOrDefault();

            if (tipoDeTransfAtual != null)
            {
                // The row keeps the type both as an int and as an enum. Both are set from the same
                // code so they agree.
                _boletoSelecionado.TipoTransf = (int)tipoDeTransfAtual.Codigo;
                _boletoSelecionado.TipoTransfEnum = (TiposDeTransferenciaEnum)tipoDeTransfAtual.Codigo;

                // A Pix key on the account, or a batch set to TEDPix, overrides the default with a
                // Pix type. It is internal when the account's bank matches the contract's bank and
                // external otherwise.
                if (!string.IsNullOrEmpty(_boletoSelecionado?.ChavePix)
                    || _parametroDaTransferenciaEmLote.TipoDeTransferencia == (int)TiposDeTransferenciaEnum.TEDPix)
                {
                    _boletoSelecionado.TipoTransfEnum = TiposDeTransferenciaEnum.TEDPixInterno;
                    // The row's payment means kind is set to Outros here. The payment means object
                    // itself switches only further down, when its form is DOC or TED.
                    _boletoSelecionado.TipoMeioPagamentoEnum = TiposDeMeioPagamento.Outros;

                    // Example: when the account's bank code equals the contract's bank code, the
                    // type stays TEDPixInterno; when the codes differ it becomes TEDPixExterno.
                    if (_boletoSelecionado.CodigoBanco != _contratoBancario.CodigoDoBanco)
                    {
                        _boletoSelecionado.TipoTransfEnum = TiposDeTransferenciaEnum.TEDPixExterno;
                    }
                }

                // Only Transferencia and ManutencaoDeConta get a payment form chosen here. Pix
                // types keep whatever form the row already had.
                var ehTransferenciaOuManutencao = _boletoSelecionado.TipoTransfEnum == TiposDeTransferenciaEnum.Transferencia ||
                                       _boletoSelecionado.TipoTransfEnum == TiposDeTransferenciaEnum.ManutencaoDeConta;

                if (ehTransferenciaOuManutencao)
                {
                    // Forms are filtered by the type just chosen, so a Transferencia row and a
                    // ManutencaoDeConta row may be offered different forms.
                    var tiposDisponiveisDeFormaDePagamento = ObterTiposDeFormaDePagamentoDaTransferencia(_boletoSelecionado.TipoTransfEnum);

                    // With no linked payment form, the method returns before the payment means or
                    // the grid are updated. The row fields above are already changed at that
                    // point.
                    if (tiposDisponiveisDeFormaDePagamento.Count == 0)
                        return;

                    // The list is ordered by key, so the form with the lowest key becomes the
                    // row's default.
                    var formaDePagamentoSelecionada = tiposDisponiveisDeFormaDePagamento.FirstOrDefault();
                    _boletoSelecionado.FormaDePagamentoBanco = formaDePagamentoSelecionada.Key;
                }
            }

            // Rows whose payment means is not a transfer keep only the row-level fields updated
            // above.
            var meioDePagamento = _boletoSelecionado.MeioDePagamento as MeioDePagamentoTransferencia;
            if (meioDePagamento == null)
                return;

            // The payment means receives the same bank, agency, account, type, form and Pix values
            // as the row, so the two do not diverge.
            meioDePagamento.CodigoDoBanco = _boletoSelecionado.CodigoBanco;
            meioDePagamento.NumeroDaAgencia = _boletoSelecionado.NumeroDaAgencia;
            meioDePagamento.NumeroDaConta = _boletoSelecionado.NumeroDaConta;
            meioDePagamento.CodigoDaContaDoFornecedor = _boletoSelecionado.CodigoContaDoForn;
            meioDePagamento.TipoDeTransferencia = _boletoSelecionado.TipoTransfEnum;
            // FormaDePagamentoBanco is stored on the row as an int and cast to the enum here.
            meioDePagamento.FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)_boletoSelecionado.FormaDePagamentoBanco;
            meioDePagamento.TipoContaFornecedor = _boletoSelecionado.TipoContaFornecedor;
            meioDePagamento.TipoChavePix = _boletoSelecionado.TipoChavePix;
            meioDePagamento.ChavePix = _boletoSelecionado.ChavePix;


            // A Pix transfer still carrying a DOC or TED payment form is switched to the Outros
            // payment means, matching the Outros filter that ContruaListaDeFiltro applies to Pix
            // types.
            if ((_boletoSelecionado.TipoTransfEnum == TiposDeTransferenciaEnum.TEDPixExterno 
                || _boletoSelecionado.TipoTransfEnum == TiposDeTransferenciaEnum.TEDPixInterno)
                && (meioDePagamento.FormaDePagamentoBanco == TiposDeFormaDePagamentoBancoEnum.TransferenciaDOC 
                || meioDePagamento.FormaDePagamentoBanco == TiposDeFormaDePagamentoBancoEnum.TransferenciaTED))
            {
                meioDePagamento
                    .AtualizarMeioDePagamento(TiposDeMeioPagamento.Outros);

                _boletoSelecionado.TipoMeioPagamentoEnum = TiposDeMeioPagamento.Outros;
            }

            // Redraws the grid so the row shows its new account, type and form.
            gridViewTransferencias.RefreshData();
        }

        /// <summary>
        /// Applies what the user set in the side controls to the focused row, reloads its account
        /// from the store, and revalidates it. The result ends up in BoletoEhValido and
        /// LogValidacao, which drive row colour and selection.
        /// </summary>
        private void CmdAtualizar_Click(object sender, EventArgs e)
        {
            try
            {
                // The controls must be read back into the row first. Otherwise the account code
                // looked up next, and the type and form copied below, would be the old values.
                _formularioControle.PreencherPropriedades(_boletoSelecionado);

                // The account code was just read back from the combo, so this loads the account
                // the user chose, not the one the row had.
                var contaBancaria = _todasAsContasBancariasDoParceiro.ObterPor(_boletoSelecionado.CodigoContaDoForn);

                // Bank details, account type, Pix data and operation are all taken from the stored
                // account, so the row matches the chosen account.
                _boletoSelecionado.CodigoBanco = contaBancaria.CodigoDoBanco;
                _boletoSelecionado.NumeroDaAgencia = contaBancaria.NumeroDaAgencia;
                _boletoSelecionado.NumeroDaConta = contaBancaria.NumeroDaConta;
                _boletoSelecionado.TipoContaFornecedor = contaBancaria.TipoConta;
                _boletoSelecionado.TipoChavePix = contaBancaria.TipoChavePix;
                _boletoSelecionado.ChavePix = contaBancaria.ChavePix;
                _boletoSelecionado.Operacao = contaBancaria.Operacao;

                // A row whose payment means is not a transfer keeps the refreshed fields but is
                // not revalidated, and the grid is not refreshed.
                var meioDePagamento = _boletoSelecionado.MeioDePagamento as MeioDePagamentoTransferencia;
                if (meioDePagamento == null)
                    return;

                meioDePagamento.CodigoDoBanco = _boletoSelecionado.CodigoBanco;
                meioDePagamento.NumeroDaAgencia = _boletoSelecionado.NumeroDaAgencia;
                meioDePagamento.NumeroDaConta = _boletoSelecionado.NumeroDaConta;
                meioDePagamento.CodigoDaContaDoFornecedor = _boletoSelecionado.CodigoContaDoForn;
                meioDePagamento.TipoDeTransferencia = _boletoSelecionado.TipoTransfEnum;
                meioDePagamento.FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)_boletoSelecionado.FormaDePagamentoBanco;
                // Beneficiary, judicial identification and operation are copied here as well. The
                // side controls set them on the row through the binding.
                meioDePagamento.BeneficiarioDePagamento = _boletoSelecionado.BeneficiarioDePagamento;
                meioDePagamento.TipoContaFornecedor = _boletoSelecionado.TipoContaFornecedor;
                meioDePagamento.TipoChavePix = _boletoSelecionado.TipoChavePix;
                meioDePagamento.ChavePix = _boletoSelecionado.ChavePix;
                meioDePagamento.IdentificacaoJudicial = _boletoSelecionado.IdentificacaoJudicial;
                meioDePagamento.IdentificadorTedJudicial = _boletoSelecionado.IdentificadorTedJudicial;
                meioDePagamento.Operacao = _boletoSelecionado.Operacao;

                // Pix transfers use the Outros payment means and all other types use Cheque. This
                // is the same split ContruaListaDeFiltro uses when it lists the payment forms.
                if (meioDePagamento.TipoDeTransferencia == TiposDeTransferenciaEnum.TEDPixInterno
                   || meioDePagamento.TipoDeTransferencia == TiposDeTransferenciaEnum.TEDPixExterno)
                {
                    meioDePagamento
                        .AtualizarMeioDePagamento(TiposDeMeioPagamento.Outros);

                    _boletoSelecionado.TipoMeioPagamentoEnum = TiposDeMeioPagamento.Outros;

                }
                else
                {
                    meioDePagamento
                        .AtualizarMeioDePagamento(TiposDeMeioPagamento.Cheque);

                    _boletoSelecionado.TipoMeioPagamentoEnum = TiposDeMeioPagamento.Cheque;
                }

                // The inner try turns a validation failure into row state instead of an error
                // dialog. The outer catch then only sees other errors.
                try
                {
                    // FluentValidation's ValidateAndThrow raises on the first failing rule set.
                    // Passing validation clears any earlier log.
                    meioDePagamento.ValidateAndThrow();

                    _boletoSelecionado.BoletoEhValido = true;
                    _boletoSelecionado.LogValidacao = string.Empty;

                    // A partner with credit makes the row invalid even after validation passes,
                    // unless the user ticked "Não validar crédito" (bound to NaoValidarCredito).
                    if(_boletoSelecionado.ParceiroTemCredito && !_boletoSelecionado.NaoValidarCredito)
                    {
                        _boletoSelecionado.BoletoEhValido = false;
                        _boletoSelecionado.LogValidacao = _boletoSelecionado.ParceiroTemCreditoMensagem;
                    }
                        
                }
                catch (Exception exception)
                {
                    _boletoSelecionado.BoletoEhValido = false;
                    // FluentValidation's message starts with "Validation failed: " and lists one
                    // error per line. The prefix is dropped and line breaks become spaces so the
                    // log fits in one grid cell.
                    _boletoSelecionado.LogValidacao = exception.Message.Replace("Validation failed: ", "").Replace("\n", " ").Replace("\r", " ");
                    if (_boletoSelecionado.ParceiroTemCredito && !_boletoSelecionado.NaoValidarCredito)
                    {
                        // On a validation failure the credit message is appended after a comma
                        // rather than replacing the validation errors.
                        _boletoSelecionado.LogValidacao += ", " + _boletoSelecionado.ParceiroTemCreditoMensagem;
                    }
                }

                // Colour and log are redrawn, but the selection filter does not run again. A row
                // that has just become valid is selected only when the selection changes again.
                gridViewTransferencias.RefreshData();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Builds the grid and bindings, shows the credit checkbox only when the parameter asks for
        /// it, and attaches the two combo handlers. These handlers are attached once, unlike the
        /// grid handlers.
        /// </summary>
        private void PrepararTela()
        {
            FormatarListaDeTransferencia();

            // When hidden, the checkbox is still bound to NaoValidarCredito, so the row keeps
            // whatever value it had.
            chkNaoValidarCredito.Visible = _parametro.NaoGerarPagamentoParaFornecedorComCredito;

            // Attached before the data load, so filling the account combo for the first row
            // already cascades into the type and form combos.
            contaBancariaCombo.EditValueChanged += ContaBancariaCombo_EditValueChanged;
            tipoDeTransferenciaCombo.EditValueChanged += TipoDeTransferenciaCombo_EditValueChanged;
        }

        /// <summary>
        /// Runs on user choice and also when MontaComboTipoDeTransferencia selects an item, so the
        /// form combo follows the type in both cases.
        /// </summary>
        private void TipoDeTransferenciaCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast directly, so a non-combo sender throws and is reported
                // through ShowMessageError. An empty combo or no selected item leaves the row
                // unchanged.
                var comboSender = (ComboBoxSimple)sender;

                if (comboSender == null)
                    return;

                if (comboSender.Properties.Items.Count == 0)
                    return;

                var itemEscolhido = comboSender.SelectedItem as ItemComboBox;
                if (itemEscolhido == null)
                    return;

                // The item code is converted to int before the enum cast, because the combo stores
                // it as object.
                var escolha = (TiposDeTransferenciaEnum)itemEscolhido.Codigo.To<int>();
                // Only TipoTransfEnum changes here. The int TipoTransf shown in the grid is
                // updated when the controls are next read back into the row.
                _boletoSelecionado.TipoTransfEnum = escolha;

                // Changing the type reloads the payment forms, since the available forms depend on
                // the transfer type.
                MontaComboFormaPagamentoBanco();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Runs when the account combo changes, including when DefineEscolhasDasContas selects the
        /// row's account.
        /// </summary>
        private void ContaBancariaCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var comboSender = (ComboBoxSimple)sender;

                if (comboSender == null)
                    return;

                if (comboSender.Properties.Items.Count == 0)
                    return;

                // Returns the selected item as a ContaBancariaDoParceiro, or null when there is no
                // selection.
                var contaBancaria = comboSender.ObterSelecionadoGenerico<ContaBancariaDoParceiro>();

                if (contaBancaria == null)
                    return;

                // Choosing another account rebuilds the transfer types. That in turn rebuilds the
                // payment forms, because both depend on the account's bank.
                MontaComboTipoDeTransferencia(contaBancaria);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Clears the combo and its value first so a type from the previous account cannot stay
        /// selected.
        /// </summary>
        private void MontaComboTipoDeTransferencia(ContaBancariaDoParceiro contaBancaria)
        {
            tipoDeTransferenciaCombo.Properties.Items.Clear();
            tipoDeTransferenciaCombo.EditValue = null;

            // The list depends on the account's bank, not on the row's current type. The row's
            // type may therefore be missing from it.
            var listaDeTiposDeTransferenciaAtual = ObterListaDeTiposDeTransferenciaParaContaBancaria(contaBancaria);

            // Each item holds the type code and shows its description.
            tipoDeTransferenciaCombo.PreencherComboCom(listaDeTiposDeTransferenciaAtual,
                                                       x => x.Codigo, x => x.Descricao);

            // Looks for the row's current type among the offered items and selects it when found.
            foreach (ItemComboBox item in tipoDeTransferenciaCombo.Properties.Items)
            {
                var escolha = item;

                // Both sides are converted to int before comparing. Boxed ints of equal value are
                // equal under EqualityComparer<object>, so codes stored as another numeric type
                // still match.
                if (!EqualityComparer<object>.Default.Equals(escolha.Codigo.To<int>(), _boletoSelecionado.TipoTransf.To<int>()))
                    continue;

                tipoDeTransferenciaCombo.SelectedItem = item;
                break;
            }

            // When the row's type is not offered for this account, the first offered type is shown
            // instead. The row itself is not changed here.
            if (tipoDeTransferenciaCombo.SelectedIndex < 0 && listaDeTiposDeTransferenciaAtual.Count > 0)
            {
                tipoDeTransferenciaCombo.EditValue = listaDeTiposDeTransferenciaAtual.FirstOrDefault()?.Descricao;
                tipoDeTransferenciaCombo.SelectedIndex = 0;
            }

            // With one option or none, the combo is disabled because there is nothing to choose.
            tipoDeTransferenciaCombo.Enabled = listaDeTiposDeTransferenciaAtual.Count > 1;

            // The form combo depends on the type, so it is rebuilt after each type list rebuild.
            MontaComboFormaPagamentoBanco();
        }

        /// <summary>
        /// Builds the transfer types allowed for an account from its bank. When the account's bank
        /// matches the contract's bank, the choices are TEDPixInterno and Transferencia. For any
        /// other bank, including a null contract, the choices are TEDPixExterno, DOC and TED.
        /// </summary>
        private List<TiposDeTransferencia> ObterListaDeTiposDeTransferenciaParaContaBancaria(ContaBancariaDoParceiro contaBancaria)
        {
            // Default set for an account at the contract's own bank. The branch below replaces it
            // for any other bank.
            var listaDeTiposDeTransf = new List<TiposDeTransferenciaEnum>
            {
                   TiposDeTransferenciaEnum.TEDPixInterno,
                   TiposDeTransferenciaEnum.Transferencia
            };

            if (contaBancaria.CodigoDoBanco != _contratoBancario?.CodigoDoBanco)
            {
                listaDeTiposDeTransf.Clear();
                listaDeTiposDeTransf.Add(TiposDeTransferenciaEnum.TEDPixExterno);
                listaDeTiposDeTransf.Add(TiposDeTransferenciaEnum.DOC);
                listaDeTiposDeTransf.Add(TiposDeTransferenciaEnum.TED);
            }

            // Only types that also exist in the stored type table are returned, so a type missing
            // from that table never appears even if it is listed above.
            var listaDeTiposDeTransfAtual = _todosTipoDeTransferencia.ObterTodos().Where(x => listaDeTiposDeTransf.Contains((TiposDeTransferenciaEnum)(int)x.Codigo)).ToList();

            // GerarTodosComoPix reverses the order by code. That changes which type comes first,
            // and so which one FirstOrDefault and the combo fallback choose as the default.
            return _parametroDaTransferenciaEmLote.GerarTodosComoPix
                    ? listaDeTiposDeTransfAtual.OrderByDescending(x => x.Codigo).ToList()
                    : listaDeTiposDeTransfAtual;
        }

        /// <summary>
        /// Leaves _listaDePrevisao untouched, so the caller's list still has every row it passed
        /// in.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Hands the selected rows back through _listaDePrevisao with DialogResult.OK. The
        /// observation text is applied to those rows here.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Confirming with no rows selected is allowed after a Yes. The caller then
                // receives an empty list with DialogResult.OK.
                if (!(gridViewTransferencias.SelectedRowsCount > 0))
                {
                    // The form's MessageBox returns the user's answer as a DialogResult.
                    var retornoMensagem = MessageBox("Não foi selecionada nenhuma transferência para ser gerada!\nDeseja continuar mesmo assim?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (retornoMensagem == DialogResult.No)
                    {
                        return;
                    }
                }

                // The caller's list is cleared in place and refilled with the selected rows only.
                // The grid is bound to a copy, so its rows survive the Clear.
                _listaDePrevisao.Clear();

                // Selected row handles refer to the grid's copy, but the Boleto objects are the
                // same instances the caller passed in.
                for (var i = 0; i < gridViewTransferencias.SelectedRowsCount; i++)
                {
                    // GetSelectedRows returns row handles. GetRow turns each handle into its
                    // Boleto, and anything that is not a Boleto is skipped.
                    var boleto = gridViewTransferencias.GetRow(gridViewTransferencias.GetSelectedRows()[i]) as Boleto;
                    if (boleto == null)
                        continue;

                    // A non-empty observation overwrites the observation on every selected row. An
                    // empty box leaves each row's own observation alone.
                    if (!oberservacoesEdit.Text.IsEmpty())
                        boleto.Observacao = oberservacoesEdit.Text;
                    // Rows are added in the order of the selected row handles.
                    _listaDePrevisao.Add(boleto);
                }

                // DialogResult is set before Close so the caller sees OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// The order matters here. The grid needs its data before DefineEscolhasDasContas and
        /// PreencherTela run for the first row. SelectAll comes last so SelectionChanged can drop
        /// the rows that cannot be sent and compute the total.
        /// </summary>
        private void PreencherDaddos()
        {
            // The form item combo gets its items before PreencherTela, so the row's
            // ItemDeFormulario can be selected in it.
            PreencherItensDeFormulario();

            // The grid gets a copy of the list, so ButtonOK_Click can clear _listaDePrevisao
            // without emptying the grid. Both lists hold the same Boleto objects.
            gridTransferencias.DataSource = _listaDePrevisao.ToList();
            // Columns are fitted once the data exists, so widths follow the actual contents.
            gridViewTransferencias.BestFitColumns();
            DefineEscolhasDasContas(_boletoSelecionado);
            PreencherTela();
            gridViewTransferencias.SelectAll();
        }

        /// <summary>
        /// Pushes the focused row into every bound control, then redoes the beneficiary combo,
        /// which depends on the row's partner and installments.
        /// </summary>
        public void PreencherTela()
        {
            _formularioControle.PreencherTela(_boletoSelecionado);
            PreencherBeneficiario();
        }

        /// <summary>
        /// Fills the form item combo, or hides it when form items are not in use.
        /// </summary>
        private void PreencherItensDeFormulario()
        {
            // A missing parameter or DefinirItemDeFormulario off hides the form item controls. The
            // binding in FormatarListaDeTransferencia still points at the hidden combo.
            if (_parametro == null || _parametro.DefinirItemDeFormulario == false)
            {
                itemDeFormulariotxt.Visible = false;
                itemDeFormularioCombo.Visible = false;
            }
            else
            {
                // The store's list is changed in place by the Insert below.
                var sboItensDeFormulario = _todosOsSboItensDeFormulario.ObterTodos();
                // The "Não Informado" entry at index 0 keeps Codigo at its default, giving the
                // user a way to choose no form item.
                sboItensDeFormulario.Insert(0, new SboItensDeFormulario { Descricao = "Não Informado" });

                itemDeFormularioCombo.Properties.Items.Clear();
                // Items hold the form item code and show its description.
                itemDeFormularioCombo.PreencherComboCom(sboItensDeFormulario
                    , c => c.Codigo
                    , c => c.Descricao);

                // The batch's form item is preselected only when it is above zero.
                if (_parametroDaTransferenciaEmLote?.ItemDeFormulario > 0)
                    itemDeFormularioCombo.AtribuirElementoPorCodigo(_parametroDaTransferenciaEmLote.ItemDeFormulario);
            }
        }
        /// <summary>
        /// Fills the beneficiary combo for the focused row's partner. It picks either the default
        /// code from PreencherBeneficiario or the row's own beneficiary.
        /// </summary>
        private void PreencherBeneficiario()
        {
            // A null CardCode is passed on as an empty string.
            var codigoFornecedor = _boletoSelecionado.CardCode ?? "";
            int codigoBeneficiario;
            // The helper fills the label and combo for the supplier and returns a default
            // beneficiary code through the out parameter.
            ExtensoesDoBeneficiario
                .PreencherBeneficiario(lbBeneficiario, cbBeneficiario, _parametro, codigoFornecedor, out codigoBeneficiario);

            // The default beneficiary comes back from PreencherBeneficiario. A beneficiary already
            // set on the row, above zero, takes precedence over it.
            int? codigoBeneficiarioSelecionado = codigoBeneficiario;
            if (_boletoSelecionado.BeneficiarioDePagamento > 0)
                codigoBeneficiarioSelecionado = _boletoSelecionado.BeneficiarioDePagamento;
            // Selects by code. When the code is not among the items, nothing matching is selected.
            cbBeneficiario
                .AtribuirElementoPorCodigo(codigoBeneficiarioSelecionado);

            // Runs last, so under PermitirInformarPagamentoTerceiroDocumento it can replace the
            // choice made above.
            UsarBeneficiarioNotaSeNecessario();
        }
        /// <summary>
        /// Under PermitirInformarPagamentoTerceiroDocumento, the beneficiary comes from the row's
        /// installments. Installments with a beneficiary above zero are grouped so each code is
        /// looked up once.
        /// </summary>
        private void UsarBeneficiarioNotaSeNecessario()
        {
            if (_parametro == null || !_parametro.PermitirInformarPagamentoTerceiroDocumento)
                return;

            // Example: installments with beneficiaries 5, 5, 9 and 0 give the codes [5, 9]. The
            // zero is excluded and each code appears once.
            var codigoBeneficiarios = _boletoSelecionado.Parcelas
             .Where(x => x.BeneficiarioDePagamento > 0)
             .GroupBy(b => b.BeneficiarioDePagamento).Select(s => s.Key).ToList();

            // One lookup for all the codes instead of one per installment.
            var contatos = _todosOsParceiroContato
                .ObterPor(codigoBeneficiarios);

            // When none of those codes has a contact, the combo is reset to 0, the not-defined
            // entry, which overrides the choice made in PreencherBeneficiario.
            if (!contatos.Any())
            {
                var codigo_NaoDefinido = 0;
                cbBeneficiario
                    .AtribuirElementoPorCodigo(codigo_NaoDefinido);

                return;
            }

            // Only the first installment with a beneficiary is used to pick the contact.
            var parcelaComBeneficiario = _boletoSelecionado
                .Parcelas
                .FirstOrDefault(x => x.BeneficiarioDePagamento > 0);

            if (parcelaComBeneficiario == null)
                return;

            // The contact is matched by name against the first installment that has a beneficiary.
            // No match leaves the earlier choice in place.
            var parceiroContato = contatos
                .FirstOrDefault(p => p.NomeDoContato == (parcelaComBeneficiario.NomeBeneficiarioDePagamento ?? ""));

            if (parceiroContato == null)
            {
                return;
            }

            // The combo is reloaded for that installment's supplier before the contact is
            // selected, so the contact's code is among its items.
            cbBeneficiario.Properties.Items.Clear();

            int codigoBeneficiario;
            // The out value is not used. Here the helper only reloads the items for that
            // installment's supplier.
            ExtensoesDoBeneficiario
                .PreencherBeneficiario(lbBeneficiario, cbBeneficiario, _parametro, parcelaComBeneficiario.CodigoFornecedor,
                    out codigoBeneficiario);

            // The matched contact's code replaces any earlier choice.
            cbBeneficiario
                    .AtribuirElementoPorCodigo(parceiroContato.Codigo);
        }

        /// <summary>
        /// Rebuilds the control bindings and every grid column, including the lookups behind the
        /// combo columns. For that reason it is run again after a new account is created.
        /// </summary>
        private void FormatarListaDeTransferencia()
        {
            // Each pair binds a Boleto property to a control. PreencherTela and
            // PreencherPropriedades copy values along these pairs in opposite directions.
            _formularioControle = this.DefinirControlesPara<Boleto>()
                .Para(c => c.CodigoContaDoForn, contaBancariaCombo)
                .Para(c => c.TipoTransf, tipoDeTransferenciaCombo)
                .Para(c => c.FormaDePagamentoBanco, formaDePagamentoBancoCombo)
                .Para(c => c.ItemDeFormulario, itemDeFormularioCombo)
                .Para(c => c.BeneficiarioDePagamento, cbBeneficiario)
                .Para(c => c.IdentificacaoJudicial, identificacaoJudicialEdit)
                .Para(c => c.NaoValidarCredito, chkNaoValidarCredito);
            
            // The unfiltered list, so the grid column can name every form, not only the ones
            // offered for the focused row.
            var todosOsTiposDeFormasDePagamentoBanco = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();

            // ToDictionary throws if two transfer types share a code.
            var todosOsTiposDeTransferencia = _todosTipoDeTransferencia.ObterTodos().ToDictionary(c => c.Codigo.To<int>(), c => c.Descricao).ToList();

            // Covers every partner in the batch, so the account column can show any row's account
            // name.
            var contasDosParceiros = ObterDicionarioDeContasFormatadas();

            // Contract codes with their names, used as the lookup for the contract column.
            var contratosDePagamento = _servicoDoContrato.ObterDicionarioComTodosOsContratos();

            // Clearing first lets this method run again without duplicating columns.
            gridViewTransferencias.Columns.Clear();

            // ComoCombo columns store the code and show the matching description. The rows'
            // selection checkbox and footer sums are set up in this chain as well.
            gridViewTransferencias
                .DefinirColunasCom<Boleto>()
                .IncluirCampo(c => c.CardCode, "Codigo do Parceiro", false)
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.CardName, "Nome do Parceiro", false)
                .IncluirCampo(c => c.TipoContaFornecedor, "Tipo de Conta", false)
                .ComoCombo(_todosOsTiposDeContaBancaria, c => c.ID, c => c.Description)
                .IncluirCampo(c => c.CodigoContaDoForn, "Conta bancária do Parceiro", false)
                .ComoCombo(contasDosParceiros, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.DueDate, "Data da Transferência", false)
                .IncluirCampo(c => c.DataLancamento, "Data Lançamento", false)
                .ComoData()
                .IncluirCampo(c => c.DataVencimento, "Data Vencimento", false)
                .IncluirCampo(c => c.BoeSum, "Total da Transferência", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TotalDesconto, "Total Desconto", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TipoTransf, "Tipo de Transferência", false)
                .ComoCombo(todosOsTiposDeTransferencia, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.FormaDePagamentoBanco, "Forma de Pagamento banco", false)
                .ComoCombo(todosOsTiposDeFormasDePagamentoBanco, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.CodigoDoContrato, "Contrato de Pagamento", false)
                .ComoCombo(contratosDePagamento, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.TipoChavePix, "Tipo de Chave Pix", false)
                .ComoCombo(_todosOsTiposDeChavePix, c => c.ID, c => c.Description)
                .IncluirCampo(c => c.ChavePix, "Chave Pix", false)
                .IncluirCampo(c => c.LogValidacao, "Log de Validação", false)
                .IncluirCampo(c => c.ItemDeFormulario, "Item de formulário", false)
                .MultiSelecaoComCheckBox()
                .ExibirRodape();
            // Handlers are attached on every call of this method.
            gridViewTransferencias.CreateMenuExport();

            // A focus change moves _boletoSelecionado and refills the side controls.
            gridViewTransferencias.FocusedRowChanged += GridViewTransferencias_FocusedRowChanged;
            gridViewTransferencias.CustomDrawCell += GridViewTransferencias_CustomDrawCell;
            // The selection filter and total run on every selection change, including the
            // SelectAll at the end of PreencherDaddos.
            gridViewTransferencias.SelectionChanged += GridViewTransferencias_SelectionChanged;
            // Handles edits to the transfer date, the only column made editable by
            // PermitirEdicaoDataPagamentoBoletoCasoNecessario.
            gridViewTransferencias.CellValueChanged += GridViewTransferencias_CellValueChanged;
            gridViewTransferencias.BestFitColumns();
            // Shows row numbers in the grid.
            gridViewTransferencias.ImprimirNumeroDeLinhas();
            // Runs after the columns are recreated, since the editable setting lives on the column
            // objects.
            PermitirEdicaoDataPagamentoBoletoCasoNecessario();
        }

        /// <summary>
        /// Recalculates discount and total for the edited row when the transfer date changes.
        /// </summary>
        private void GridViewTransferencias_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // Only transfer date edits are handled. The discount is recomputed for the new
                // date, and the total is rebuilt from the installments and pushed to the payment
                // means so they stay in step.
                if (e.Column.FieldName != "DueDate")
                    return;

                var gridView = sender as GridView;
                if (gridView == null)
                    return;

                // The focused row is the one being edited, since edits happen in the focused cell.
                var boleto = gridView.GetFocusedRow() as Boleto;

                if (boleto == null)
                    return;

                // The discount is computed by the installment service from the row's installments
                // and the new date.
                boleto.TotalDesconto = _servicoDeParcela.ObterTotalDeDescontoCondicaoDePagamento(boleto.Parcelas, boleto.DueDate);
                // Example: installments with TotalDoPagamento 100.00 and 50.00 give a BoeSum of
                // 150.00.
                boleto.BoeSum = boleto.Parcelas.Sum(c => c.TotalDoPagamento);
                // The payment means total follows BoeSum so the amount sent matches the grid.
                boleto.MeioDePagamento.TotalDoPagamento = boleto.BoeSum;

                // Redraws the row so the new discount and total appear, along with the footer
                // sums.
                gridView.RefreshData();
            }
            catch (Exception exception)
            {
                // Errors here go to the status bar instead of a dialog, so a failing edit does not
                // interrupt the user with a message box.
                this.SetTextOnStatusBar($"{exception.Message}", BoMessageTime.tSoundError, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Any selection change re-filters the whole selection. Rows without an account (code 0),
        /// rows that are not valid, and rows that are not a Boleto are unselected. Only the rows
        /// kept count toward the total.
        /// </summary>
        private void GridViewTransferencias_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                var gridView = sender as GridView;
                var listaDeLinhasSelecionadas = gridView?.GetSelectedRows();

                if (listaDeLinhasSelecionadas == null)
                    return;

                // Example: two valid selected rows of 100.00 and 250.50 show 350.50. A selected
                // third row without an account is unselected and adds nothing.
                var total = Convert.ToDecimal(0);
                foreach (int rowHandle in listaDeLinhasSelecionadas)
                {
                    var boleto = gridView.GetRow(rowHandle) as Boleto;
                    // A null row makes this comparison false. That row is then unselected by the
                    // check below.
                    if (boleto?.CodigoContaDoForn == 0)
                    {
                        gridViewTransferencias.UnselectRow(rowHandle);
                        continue;
                    }

                    // Matches only a non-null Boleto whose BoletoEhValido is true. Null rows and
                    // invalid rows are unselected.
                    if (boleto is not { BoletoEhValido: true })
                    {
                        gridViewTransferencias.UnselectRow(rowHandle);
                        continue;
                    }

                    // Only rows kept in the selection reach this sum.
                    total += boleto.BoeSum;
                }

                // Shows the sum of the kept rows. When nothing is kept the total is 0.
                totalSelecionadoEdit.Value = total;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Called for every visible cell, so it only reads the row and sets the cell's background
        /// colour.
        /// </summary>
        private void GridViewTransferencias_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                var gridView = sender as GridView;
                // Handles for non-data rows, such as the footer, are skipped before GetRow is
                // called.
                if (gridView != null && !gridView.IsValidRowHandle(e.RowHandle))
                    return;

                var boleto = gridView?.GetRow(e.RowHandle) as Boleto;
                e.Appearance.BackColor = boleto?.CodigoContaDoForn != 0
                    ? Color.LightGreen
                    : Color.OrangeRed;

                e.Appearance.BackColor = !string.IsNullOrEmpty(boleto?.LogValidacao)
                    ? Color.OrangeRed
                    : Color.LightGreen;

            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }


        /// <summary>
        /// Builds the account lookup for the grid's account column, covering every partner in the
        /// batch in one query.
        /// </summary>
        private List<KeyValuePair<int, string>> ObterDicionarioDeContasFormatadas()
        {
            // Distinct partner codes in the batch, so each partner's accounts are fetched once.
            var codigosDosParceiros = _listaDePrevisao.GroupBy(p => p.CardCode).Select(x => x.Key).ToList();

            var todasAsContasBancariasDeTodosOsParceiros = _todasAsContasBancariasDoParceiro.ObterPor(codigosDosParceiros);
            // The returned list is extended in place by the Add below.
            var todosOsBancosCadastrados = _todosOsBancos.ObterTodos();

            // A placeholder bank with code "000" is added so accounts with that code get a name
            // without a per-account lookup.
            todosOsBancosCadastrados.Add(new Banco { Codigo = "000", Nome = "<SEM NOME>" });
            // ToDictionary throws if two accounts share a code.
            var dicionarioDeContas = todasAsContasBancariasDeTodosOsParceiros.ToDictionary(c => c.Codigo, c => ObterDescricaoDaConta(c, todosOsBancosCadastrados)).ToList();

            // Pairs of account code and "bank name account name" text, used as the lookup for the
            // grid's account column.
            return dicionarioDeContas;
        }

        /// <summary>
        /// Refreshes the side controls whenever another row gets focus.
        /// </summary>
        private void GridViewTransferencias_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                var boleto = gridViewTransferencias.GetFocusedRow() as Boleto;

                if (boleto == null)
                    return;

                // Set before the calls below, because they all read _boletoSelecionado.
                _boletoSelecionado = boleto;
                DefineEscolhasDasContas(boleto);
                PreencherBeneficiario();
                PreencherTela();
            }
            catch (Exception exception)
            {
                // As with cell edits, failures during row focus go to the status bar.
                this.SetTextOnStatusBar($"{exception.Message}", BoMessageTime.tSoundError, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Reloads the account combo for the given row with the partner's default account listed
        /// first, then cascades into the transfer types and payment forms.
        /// </summary>
        private void DefineEscolhasDasContas(Boleto boleto)
        {
            // The combo and its value are cleared so an account from the previous row cannot stay
            // selected.
            contaBancariaCombo.Properties.Items.Clear();
            contaBancariaCombo.EditValue = null;

            var contasBancariasDoParceiro = _todasAsContasBancariasDoParceiro
                .ObterPor(boleto.CardCode)
                .OrderByDescending(c => c.ContaPadrao)
                .ToList();

            // An empty bank list makes ObterDescricaoDaConta look up each account's bank through
            // _todosOsBancos.
            contaBancariaCombo.PreencherComboCom(
                contasBancariasDoParceiro,
                c => c.Codigo,
                c => ObterDescricaoDaConta(c, new List<Banco>())
            );

            foreach (ItemComboBox item in contaBancariaCombo.Properties.Items)
            {
                var escolha = item;

                // The match uses _boletoSelecionado, not the parameter. Every caller sets the two
                // to the same row before calling.
                if (!EqualityComparer<object>.Default.Equals(escolha.Codigo, _boletoSelecionado.CodigoContaDoForn))
                    continue;

                contaBancariaCombo.SelectedItem = item;
                break;
            }

            // The no-account label shows only when the partner has no accounts at all.
            naoHaContaCadastradaStatic.Visible = !contasBancariasDoParceiro.Any();
            // Without accounts, the dependent combos are emptied so no type or form from the
            // previous row stays visible.
            if (contaBancariaCombo.Properties.Items.Count == 0)
            {
                tipoDeTransferenciaCombo.Properties.Items.Clear();
                tipoDeTransferenciaCombo.EditValue = null;

                formaDePagamentoBancoCombo.Properties.Items.Clear();
                formaDePagamentoBancoCombo.EditValue = null;

                return;
            }

            // When the row's account is not among the partner's accounts, nothing is selected and
            // the method stops here without rebuilding the type combo.
            var contaBancaria = contaBancariaCombo.ObterSelecionadoGenerico<ContaBancariaDoParceiro>();

            if (contaBancaria == null)
                return;


            // Cascades into the transfer type combo and, through it, the payment form combo.
            MontaComboTipoDeTransferencia(contaBancaria);
        }

        /// <summary>
        /// The bank is looked up first in the given list, then in the store, and finally falls back
        /// to "Banco não encontrado". The description is the bank name followed by the account
        /// name.
        /// </summary>
        private string ObterDescricaoDaConta(ContaBancariaDoParceiro contaBancariaDoParceiro, List<Banco> bancos)
        {
            // The first bank in the list whose code matches wins. An empty list goes straight to
            // the store.
            var banco = bancos?.FirstOrDefault(x => x.Codigo == contaBancariaDoParceiro?.CodigoDoBanco) ??
                        _todosOsBancos.ObterPor(contaBancariaDoParceiro.CodigoDoBanco) ??
                        new Banco { Nome = "Banco não encontrado" };

            // Example: bank name "Banco X" and account name "Corrente" give "Banco X Corrente".
            return $"{banco.Nome} {contaBancariaDoParceiro.NomeDaConta}";
        }

        /// <summary>
        /// Lists the payment forms linked to the row's transfer type, selects the row's current
        /// form when it is offered, and otherwise shows the first one.
        /// </summary>
        private void MontaComboFormaPagamentoBanco()
        {
            // Uses the row's enum type, which TipoDeTransferenciaCombo_EditValueChanged sets just
            // before calling.
            var tiposDeFormaDePagamentoDaTransferencia =
                ObterTiposDeFormaDePagamentoDaTransferencia(_boletoSelecionado.TipoTransfEnum);

            formaDePagamentoBancoCombo.Properties.Items.Clear();
            formaDePagamentoBancoCombo.PreencherComboCom(tiposDeFormaDePagamentoDaTransferencia, c => c.Key,
                                                         c => c.Value);

            foreach (ItemComboBox item in formaDePagamentoBancoCombo.Properties.Items)
            {
                var escolha = item;

                // Codigo holds the int key and FormaDePagamentoBanco is an int. The boxed values
                // are equal when the numbers match.
                if (!EqualityComparer<object>.Default.Equals(escolha.Codigo, _boletoSelecionado.FormaDePagamentoBanco))
                    continue;

                formaDePagamentoBancoCombo.SelectedItem = item;
                break;
            }

            if (formaDePagamentoBancoCombo.SelectedIndex < 0 && tiposDeFormaDePagamentoDaTransferencia.Count > 0)
            {
                // Shows the first offered form's description when the row's form is not offered.
                // The row itself is not changed.
                formaDePagamentoBancoCombo.EditValue = tiposDeFormaDePagamentoDaTransferencia.FirstOrDefault().Value;
                formaDePagamentoBancoCombo.SelectedIndex = 0;
            }

            // With one form or none the combo is disabled, because there is nothing to choose.
            formaDePagamentoBancoCombo.Enabled = tiposDeFormaDePagamentoDaTransferencia.Count > 1;
        }

        /// <summary>
        /// Returns the bank payment forms that have a link for the filters, ordered by key. NONE
        /// makes the filter take the type from the combo instead.
        /// </summary>
        private List<KeyValuePair<int, string>> ObterTiposDeFormaDePagamentoDaTransferencia(
            TiposDeTransferenciaEnum tipoDeTransferencia = TiposDeTransferenciaEnum.NONE)
        {
            // With the default NONE, the transfer type filter takes its value from
            // ObterTipoDeTransferencia instead.
            var filtros = ContruaListaDeFiltro(tipoDeTransferencia);

            // ToDictionary throws if two links share a payment form.
            var vinculoFormaPagtoBancoMeioPagto = _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento.ObterPor(filtros)
                .ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);

            // Example: links for forms 3 and 1 return the forms with keys 1 and 3, in that order.
            var formasDePagamentoDoBanco = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos()
                .Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key)).OrderBy(c => c.Key).ToList();

            return formasDePagamentoDoBanco;
        }

        /// <summary>
        /// Builds one filter per kind: payment means, boleto segment and transfer type. The payment
        /// means is Cheque, or Outros for Pix types, so the forms offered match the means set in
        /// CmdAtualizar_Click.
        /// </summary>
        private IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro(TiposDeTransferenciaEnum tipoDeTransferencia = TiposDeTransferenciaEnum.NONE)
        {
            // Starts empty, so each AdicionaFiltroVinculoFormaPagtoBanco call below adds a new
            // filter.
            var filtros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>();

            var filtroPorMeioDePagamento = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>(filtros);
            // Cheque is the default payment means, and the Pix types below switch it to Outros.
            filtroPorMeioDePagamento.MeioDePagamento = TiposDeMeioPagamento.Cheque;

            if (tipoDeTransferencia == TiposDeTransferenciaEnum.TEDPixExterno
                || tipoDeTransferencia == TiposDeTransferenciaEnum.TEDPixInterno)
            {
                filtroPorMeioDePagamento.MeioDePagamento = TiposDeMeioPagamento.Outros;
            }

            var filtroPorSegmentoDoBoleto = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>(filtros);
            filtroPorSegmentoDoBoleto.SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.Todos;

            var filtroPorTipoDeTransferencia = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia>(filtros);
            // The transfer type filter takes the explicit type or, for NONE, the one found by
            // ObterTipoDeTransferencia.
            filtroPorTipoDeTransferencia.TipoDeTransferencia = ObterTipoDeTransferencia(tipoDeTransferencia);


            // The result holds one filter of each kind: payment means, segment and transfer type.
            return filtros.ToArray();
        }

        /// <summary>
        /// An explicit type wins. With the combo empty or nothing selected, the row's type is used.
        /// A selected item that is not a TiposDeTransferencia gives NONE.
        /// </summary>
        private TiposDeTransferenciaEnum ObterTipoDeTransferencia(
            TiposDeTransferenciaEnum tipoDeTransferenciaEnum = TiposDeTransferenciaEnum.NONE)
        {
            // Any type other than NONE is returned as given, without looking at the combo.
            if (tipoDeTransferenciaEnum != TiposDeTransferenciaEnum.NONE)
                return tipoDeTransferenciaEnum;

            if (tipoDeTransferenciaCombo.Properties.Items.Count <= 0)
                return _boletoSelecionado.TipoTransfEnum;

            if (tipoDeTransferenciaCombo.SelectedIndex < 0)
                return _boletoSelecionado.TipoTransfEnum;

            // Reads the selected item as a TiposDeTransferencia. Any other item gives null.
            var itemSelecionado = tipoDeTransferenciaCombo.ObterSelecionadoGenerico<TiposDeTransferencia>();
            if (itemSelecionado == null)
                return TiposDeTransferenciaEnum.NONE;

            return (TiposDeTransferenciaEnum)itemSelecionado.Codigo;
        }


        /// <summary>
        /// Returns the filter of type TT already in the list, or resolves a new one and adds it.
        /// Each filter kind therefore appears at most once.
        /// </summary>
        private TT AdicionaFiltroVinculoFormaPagtoBanco<TT>(
            ICollection<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros)
            where TT : IFiltroFormaDePagamentoBancoComMeioDePagamento
        {
            // Matches by runtime type, so an existing filter of kind TT is reused.
            var filtroExistente = filtros.FirstOrDefault(c => c is TT);

            if (filtroExistente != null)
                return (TT)(object)filtroExistente;

            // A new filter is taken from the container only when the list has none of this kind
            // yet.
            var novofiltro = this.Resolve<TT>();
            filtros.Add(novofiltro);
            return novofiltro;
        }

        /// <summary>
        /// Disposes the designer container, when there is one, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.groupBox1 = new Obberel.UI.GroupBox();
            this.groupBox2 = new Obberel.UI.GroupBox();
            this.chkNaoValidarCredito = new Obberel.UI.CheckBox();
            this.identificacaoJudicialEdit = new Obberel.UI.EditText();
            this.identificacaoJudicialEditStatic = new Obberel.UI.StaticText();
            this.oberservacoesEdit = new Obberel.UI.EditMemo();
            this.lbObservacao = new Obberel.UI.StaticText();
            this.lbBeneficiario = new Obberel.UI.StaticText();
            this.cbBeneficiario = new Obberel.UI.ComboBoxSimple();
            this.itemDeFormularioCombo = new Obberel.UI.ComboBoxSimple();
            this.itemDeFormulariotxt = new Obberel.UI.StaticText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.totalSelecionadoEdit = new Obberel.UI.EditTextCalc();
            this.cmdAtualizar = new Obberel.UI.Button();
            this.naoHaContaCadastradaStatic = new System.Windows.Forms.Label();
            this.novaContaBancariaDoPaceiroButton = new Obberel.UI.Button();
            this.formaDePagamentoBancoCombo = new Obberel.UI.ComboBoxSimple();
            this.tipoDeTransferenciaCombo = new Obberel.UI.ComboBoxSimple();
            this.formaDePagamentoBancoStatic = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.contaBancariaCombo = new Obberel.UI.ComboBoxSimple();
            this.contaBancariaDoFornecedorStatic = new Obberel.UI.StaticText();
            this.gridTransferencias = new Obberel.UI.DataGrid();
            this.gridViewTransferencias = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonCancel = new Obberel.UI.Button();
            this.buttonOK = new Obberel.UI.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.identificacaoJudicialEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oberservacoesEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeneficiario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSelecionadoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formaDePagamentoBancoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipoDeTransferenciaCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaBancariaCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransferencias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTransferencias)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.gridTransferencias);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(781, 456);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Transferências preparadas";
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.chkNaoValidarCredito);
            this.groupBox2.Controls.Add(this.identificacaoJudicialEdit);
            this.groupBox2.Controls.Add(this.identificacaoJudicialEditStatic);
            this.groupBox2.Controls.Add(this.oberservacoesEdit);
            this.groupBox2.Controls.Add(this.lbObservacao);
            this.groupBox2.Controls.Add(this.lbBeneficiario);
            this.groupBox2.Controls.Add(this.cbBeneficiario);
            this.groupBox2.Controls.Add(this.itemDeFormularioCombo);
            this.groupBox2.Controls.Add(this.itemDeFormulariotxt);
            this.groupBox2.Controls.Add(this.staticText2);
            this.groupBox2.Controls.Add(this.totalSelecionadoEdit);
            this.groupBox2.Controls.Add(this.cmdAtualizar);
            this.groupBox2.Controls.Add(this.naoHaContaCadastradaStatic);
            this.groupBox2.Controls.Add(this.novaContaBancariaDoPaceiroButton);
            this.groupBox2.Controls.Add(this.formaDePagamentoBancoCombo);
            this.groupBox2.Controls.Add(this.tipoDeTransferenciaCombo);
            this.groupBox2.Controls.Add(this.formaDePagamentoBancoStatic);
            this.groupBox2.Controls.Add(this.staticText1);
            this.groupBox2.Controls.Add(this.contaBancariaCombo);
            this.groupBox2.Controls.Add(this.contaBancariaDoFornecedorStatic);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.groupBox2.Location = new System.Drawing.Point(3, 265);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(772, 191);
            this.groupBox2.TabIndex = 57;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Manutenção de Dados";
            // 
            // chkNaoValidarCredito
            // 
            this.chkNaoValidarCredito.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNaoValidarCredito.DataSourceInformation = null;
            this.chkNaoValidarCredito.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.chkNaoValidarCredito.Location = new System.Drawing.Point(528, 150);
            this.chkNaoValidarCredito.Name = "chkNaoValidarCredito";
            this.chkNaoValidarCredito.Size = new System.Drawing.Size(180, 17);
            this.chkNaoValidarCredito.TabIndex = 162;
            this.chkNaoValidarCredito.Text = "Não validar crédito";
            this.chkNaoValidarCredito.UseVisualStyleBackColor = true;
            // 
            // identificacaoJudicialEdit
            // 
            this.identificacaoJudicialEdit.DataSourceInformation = null;
            this.identificacaoJudicialEdit.Location = new System.Drawing.Point(180, 170);
            this.identificacaoJudicialEdit.Name = "identificacaoJudicialEdit";
            this.identificacaoJudicialEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.identificacaoJudicialEdit.Properties.Appearance.Options.UseFont = true;
            this.identificacaoJudicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.identificacaoJudicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.identificacaoJudicialEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.identificacaoJudicialEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.identificacaoJudicialEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.identificacaoJudicialEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.identificacaoJudicialEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.identificacaoJudicialEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.identificacaoJudicialEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.identificacaoJudicialEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.identificacaoJudicialEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.identificacaoJudicialEdit.Properties.AutoHeight = false;
            this.identificacaoJudicialEdit.Properties.DisplayFormat.FormatString = "n0";
            this.identificacaoJudicialEdit.Properties.EditFormat.FormatString = "n0";
            this.identificacaoJudicialEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.identificacaoJudicialEdit.Size = new System.Drawing.Size(342, 17);
            this.identificacaoJudicialEdit.TabIndex = 161;
            this.identificacaoJudicialEdit.Visible = false;
            // 
            // identificacaoJudicialEditStatic
            // 
            this.identificacaoJudicialEditStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.identificacaoJudicialEditStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.identificacaoJudicialEditStatic.LinkedTo = this.identificacaoJudicialEdit;
            this.identificacaoJudicialEditStatic.Location = new System.Drawing.Point(9, 170);
            this.identificacaoJudicialEditStatic.Name = "identificacaoJudicialEditStatic";
            this.identificacaoJudicialEditStatic.Size = new System.Drawing.Size(171, 17);
            this.identificacaoJudicialEditStatic.TabIndex = 160;
            this.identificacaoJudicialEditStatic.Text = "Identificação Judicial";
            this.identificacaoJudicialEditStatic.Visible = false;
            // 
            // oberservacoesEdit
            // 
            this.oberservacoesEdit.DataSourceInformation = null;
            this.oberservacoesEdit.Location = new System.Drawing.Point(180, 146);
            this.oberservacoesEdit.Name = "oberservacoesEdit";
            this.oberservacoesEdit.Size = new System.Drawing.Size(342, 22);
            this.oberservacoesEdit.TabIndex = 159;
            // 
            // lbObservacao
            // 
            this.lbObservacao.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lbObservacao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbObservacao.LinkedTo = this.oberservacoesEdit;
            this.lbObservacao.Location = new System.Drawing.Point(6, 146);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(174, 22);
            this.lbObservacao.TabIndex = 158;
            this.lbObservacao.Text = "Observações";
            // 
            // lbBeneficiario
            // 
            this.lbBeneficiario.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lbBeneficiario.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbBeneficiario.LinkedTo = this.cbBeneficiario;
            this.lbBeneficiario.Location = new System.Drawing.Point(6, 125);
            this.lbBeneficiario.Name = "lbBeneficiario";
            this.lbBeneficiario.Size = new System.Drawing.Size(174, 19);
            this.lbBeneficiario.TabIndex = 156;
            this.lbBeneficiario.Text = "Beneficiário";
            // 
            // cbBeneficiario
            // 
            this.cbBeneficiario.DataSourceInformation = null;
            this.cbBeneficiario.Location = new System.Drawing.Point(180, 125);
            this.cbBeneficiario.Name = "cbBeneficiario";
            this.cbBeneficiario.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbBeneficiario.Properties.Appearance.Options.UseFont = true;
            this.cbBeneficiario.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cbBeneficiario.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbBeneficiario.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cbBeneficiario.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cbBeneficiario.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cbBeneficiario.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cbBeneficiario.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cbBeneficiario.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbBeneficiario.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cbBeneficiario.Properties.AutoHeight = false;
            this.cbBeneficiario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBeneficiario.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbBeneficiario.Size = new System.Drawing.Size(467, 19);
            this.cbBeneficiario.TabIndex = 155;
            // 
            // itemDeFormularioCombo
            // 
            this.itemDeFormularioCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemDeFormularioCombo.DataSourceInformation = null;
            this.itemDeFormularioCombo.Location = new System.Drawing.Point(180, 105);
            this.itemDeFormularioCombo.Name = "itemDeFormularioCombo";
            this.itemDeFormularioCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.itemDeFormularioCombo.Properties.Appearance.Options.UseFont = true;
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AutoHeight = false;
            this.itemDeFormularioCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itemDeFormularioCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.itemDeFormularioCombo.Size = new System.Drawing.Size(467, 17);
            this.itemDeFormularioCombo.TabIndex = 6;
            // 
            // itemDeFormulariotxt
            // 
            this.itemDeFormulariotxt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.itemDeFormulariotxt.LinkedTo = this.itemDeFormularioCombo;
            this.itemDeFormulariotxt.Location = new System.Drawing.Point(6, 105);
            this.itemDeFormulariotxt.Name = "itemDeFormulariotxt";
            this.itemDeFormulariotxt.Size = new System.Drawing.Size(174, 17);
            this.itemDeFormulariotxt.TabIndex = 120;
            this.itemDeFormulariotxt.Text = "Item de Formulário";
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.staticText2.LinkedTo = this.totalSelecionadoEdit;
            this.staticText2.Location = new System.Drawing.Point(6, 21);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(174, 17);
            this.staticText2.TabIndex = 119;
            this.staticText2.Text = "Total Selec. p/ Transferência";
            // 
            // totalSelecionadoEdit
            // 
            this.totalSelecionadoEdit.DataSourceInformation = null;
            this.totalSelecionadoEdit.DataType = Obberel.UI.BoDataType.dt_Float;
            this.totalSelecionadoEdit.Location = new System.Drawing.Point(180, 21);
            this.totalSelecionadoEdit.Name = "totalSelecionadoEdit";
            this.totalSelecionadoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.totalSelecionadoEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseFont = true;
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.totalSelecionadoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.totalSelecionadoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AutoHeight = false;
            this.totalSelecionadoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.totalSelecionadoEdit.Properties.DisplayFormat.FormatString = "n2";
            this.totalSelecionadoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSelecionadoEdit.Properties.EditFormat.FormatString = "n2";
            this.totalSelecionadoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSelecionadoEdit.Properties.Mask.EditMask = "n2";
            this.totalSelecionadoEdit.Properties.ReadOnly = true;
            this.totalSelecionadoEdit.Size = new System.Drawing.Size(186, 17);
            this.totalSelecionadoEdit.TabIndex = 0;
            // 
            // cmdAtualizar
            // 
            this.cmdAtualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top)));
            this.cmdAtualizar.Location = new System.Drawing.Point(662, 61);
            this.cmdAtualizar.Name = "cmdAtualizar";
            this.cmdAtualizar.Size = new System.Drawing.Size(104, 23);
            this.cmdAtualizar.TabIndex = 8;
            this.cmdAtualizar.Text = "Atualizar";
            this.cmdAtualizar.ToolTip = "Atualizar Dados do Parceiro Selecionado";
            // 
            // naoHaContaCadastradaStatic
            // 
            this.naoHaContaCadastradaStatic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.naoHaContaCadastradaStatic.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.naoHaContaCadastradaStatic.ForeColor = System.Drawing.Color.Red;
            this.naoHaContaCadastradaStatic.Location = new System.Drawing.Point(247, 31);
            this.naoHaContaCadastradaStatic.Name = "naoHaContaCadastradaStatic";
            this.naoHaContaCadastradaStatic.Size = new System.Drawing.Size(275, 95);
            this.naoHaContaCadastradaStatic.TabIndex = 115;
            this.naoHaContaCadastradaStatic.Text = "Não há conta cadastrada para o Parceiro";
            this.naoHaContaCadastradaStatic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.naoHaContaCadastradaStatic.Visible = false;
            // 
            // novaContaBancariaDoPaceiroButton
            // 
            this.novaContaBancariaDoPaceiroButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top)));
            this.novaContaBancariaDoPaceiroButton.Location = new System.Drawing.Point(662, 27);
            this.novaContaBancariaDoPaceiroButton.Name = "novaContaBancariaDoPaceiroButton";
            this.novaContaBancariaDoPaceiroButton.Size = new System.Drawing.Size(104, 25);
            this.novaContaBancariaDoPaceiroButton.TabIndex = 7;
            this.novaContaBancariaDoPaceiroButton.Text = "Nova Conta";
            this.novaContaBancariaDoPaceiroButton.ToolTip = "Cadastrar uma nova conta bancária para o parceiro selecionado";
            // 
            // formaDePagamentoBancoCombo
            // 
            this.formaDePagamentoBancoCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formaDePagamentoBancoCombo.DataSourceInformation = null;
            this.formaDePagamentoBancoCombo.Location = new System.Drawing.Point(180, 85);
            this.formaDePagamentoBancoCombo.Name = "formaDePagamentoBancoCombo";
            this.formaDePagamentoBancoCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.formaDePagamentoBancoCombo.Properties.Appearance.Options.UseFont = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.formaDePagamentoBancoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.formaDePagamentoBancoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.formaDePagamentoBancoCombo.Properties.AutoHeight = false;
            this.formaDePagamentoBancoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.formaDePagamentoBancoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.formaDePagamentoBancoCombo.Size = new System.Drawing.Size(467, 17);
            this.formaDePagamentoBancoCombo.TabIndex = 5;
            // 
            // tipoDeTransferenciaCombo
            // 
            this.tipoDeTransferenciaCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tipoDeTransferenciaCombo.DataSourceInformation = null;
            this.tipoDeTransferenciaCombo.Location = new System.Drawing.Point(180, 65);
            this.tipoDeTransferenciaCombo.Name = "tipoDeTransferenciaCombo";
            this.tipoDeTransferenciaCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.tipoDeTransferenciaCombo.Properties.Appearance.Options.UseFont = true;
            this.tipoDeTransferenciaCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.tipoDeTransferenciaCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.tipoDeTransferenciaCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.tipoDeTransferenciaCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.tipoDeTransferenciaCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.tipoDeTransferenciaCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.tipoDeTransferenciaCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.tipoDeTransferenciaCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.tipoDeTransferenciaCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.tipoDeTransferenciaCombo.Properties.AutoHeight = false;
            this.tipoDeTransferenciaCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tipoDeTransferenciaCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tipoDeTransferenciaCombo.Size = new System.Drawing.Size(467, 17);
            this.tipoDeTransferenciaCombo.TabIndex = 4;
            // 
            // formaDePagamentoBancoStatic
            // 
            this.formaDePagamentoBancoStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.formaDePagamentoBancoStatic.ForeColor = System.Drawing.Color.Black;
            this.formaDePagamentoBancoStatic.LinkedTo = this.formaDePagamentoBancoCombo;
            this.formaDePagamentoBancoStatic.Location = new System.Drawing.Point(6, 85);
            this.formaDePagamentoBancoStatic.Name = "formaDePagamentoBancoStatic";
            this.formaDePagamentoBancoStatic.Size = new System.Drawing.Size(174, 17);
            this.formaDePagamentoBancoStatic.TabIndex = 112;
            this.formaDePagamentoBancoStatic.Text = "Forma de Pagamento banco";
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.staticText1.ForeColor = System.Drawing.Color.Black;
            this.staticText1.LinkedTo = this.tipoDeTransferenciaCombo;
            this.staticText1.Location = new System.Drawing.Point(6, 65);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(174, 17);
            this.staticText1.TabIndex = 112;
            this.staticText1.Text = "Tipo de Transferência";
            // 
            // contaBancariaCombo
            // 
            this.contaBancariaCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contaBancariaCombo.DataSourceInformation = null;
            this.contaBancariaCombo.Location = new System.Drawing.Point(180, 43);
            this.contaBancariaCombo.Name = "contaBancariaCombo";
            this.contaBancariaCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.contaBancariaCombo.Properties.Appearance.Options.UseFont = true;
            this.contaBancariaCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.contaBancariaCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contaBancariaCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contaBancariaCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.contaBancariaCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contaBancariaCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contaBancariaCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.contaBancariaCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contaBancariaCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contaBancariaCombo.Properties.AutoHeight = false;
            this.contaBancariaCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.contaBancariaCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.contaBancariaCombo.Size = new System.Drawing.Size(467, 17);
            this.contaBancariaCombo.TabIndex = 3;
            // 
            // contaBancariaDoFornecedorStatic
            // 
            this.contaBancariaDoFornecedorStatic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.contaBancariaDoFornecedorStatic.ForeColor = System.Drawing.Color.Black;
            this.contaBancariaDoFornecedorStatic.LinkedTo = this.contaBancariaCombo;
            this.contaBancariaDoFornecedorStatic.Location = new System.Drawing.Point(6, 43);
            this.contaBancariaDoFornecedorStatic.Name = "contaBancariaDoFornecedorStatic";
            this.contaBancariaDoFornecedorStatic.Size = new System.Drawing.Size(174, 17);
            this.contaBancariaDoFornecedorStatic.TabIndex = 112;
            this.contaBancariaDoFornecedorStatic.Text = "Conta Bancária do Parceiro";
            // 
            // gridTransferencias
            // 
            this.gridTransferencias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridTransferencias.DontSavePosition = false;
            this.gridTransferencias.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridTransferencias.Location = new System.Drawing.Point(3, 18);
            this.gridTransferencias.MainView = this.gridViewTransferencias;
            this.gridTransferencias.Name = "gridTransferencias";
            this.gridTransferencias.Size = new System.Drawing.Size(775, 241);
            this.gridTransferencias.TabIndex = 56;
            this.gridTransferencias.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTransferencias});
            // 
            // gridViewTransferencias
            // 
            this.gridViewTransferencias.GridControl = this.gridTransferencias;
            this.gridViewTransferencias.Name = "gridViewTransferencias";
            this.gridViewTransferencias.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewTransferencias.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewTransferencias.OptionsSelection.MultiSelect = true;
            this.gridViewTransferencias.OptionsView.ColumnAutoWidth = false;
            this.gridViewTransferencias.OptionsView.ShowGroupPanel = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(91, 468);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancelar";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.Location = new System.Drawing.Point(6, 468);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(69, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            // 
            // ConfirmacaoDeTransferenciaEmLoteForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 503);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.IconOptions.ShowIcon = false;
            this.Name = "ConfirmacaoDeTransferenciaEmLoteForm";
            this.Text = "Confirmar transferência em lote";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.identificacaoJudicialEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oberservacoesEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeneficiario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSelecionadoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formaDePagamentoBancoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipoDeTransferenciaCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaBancariaCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransferencias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTransferencias)).EndInit();
            this.ResumeLayout(false);

        }

        private Obberel.UI.GroupBox groupBox1;
        /// <summary>
        /// Grid control whose data source is the copy of the batch list.
        /// </summary>
        private DataGrid gridTransferencias;
        /// <summary>
        /// View that holds the column definitions, selection, drawing and edit handlers.
        /// </summary>
        private GridView gridViewTransferencias;
        private Obberel.UI.Button buttonCancel;
        private Obberel.UI.Button buttonOK;
        private Obberel.UI.GroupBox groupBox2;
        /// <summary>
        /// Bound to CodigoContaDoForn. Its change handler rebuilds the type combo.
        /// </summary>
        private ComboBoxSimple contaBancariaCombo;
        private StaticText contaBancariaDoFornecedorStatic;
        private Obberel.UI.Button novaContaBancariaDoPaceiroButton;
        /// <summary>
        /// Bound to FormaDePagamentoBanco. Its items are the forms linked to the row's transfer
        /// type.
        /// </summary>
        private ComboBoxSimple formaDePagamentoBancoCombo;
        /// <summary>
        /// Bound to TipoTransf. Its change handler sets TipoTransfEnum and rebuilds the form combo.
        /// </summary>
        private ComboBoxSimple tipoDeTransferenciaCombo;
        private StaticText formaDePagamentoBancoStatic;
        private StaticText staticText1;
        /// <summary>
        /// Shown in red when the focused row's partner has no registered accounts.
        /// </summary>
        private System.Windows.Forms.Label naoHaContaCadastradaStatic;
        private Obberel.UI.Button cmdAtualizar;
        private StaticText staticText2;
        /// <summary>
        /// Read-only total of the kept selected rows, written by the selection handler.
        /// </summary>
        private EditTextCalc totalSelecionadoEdit;
        /// <summary>
        /// Bound to ItemDeFormulario, and hidden when DefinirItemDeFormulario is off.
        /// </summary>
        private ComboBoxSimple itemDeFormularioCombo;
        private StaticText itemDeFormulariotxt;
        private StaticText lbBeneficiario;
        /// <summary>
        /// Bound to BeneficiarioDePagamento, and reloaded for each focused row.
        /// </summary>
        private ComboBoxSimple cbBeneficiario;
        private StaticText lbObservacao;
        /// <summary>
        /// When not empty on OK, its text overwrites the observation of every selected row.
        /// </summary>
        private EditMemo oberservacoesEdit;
        /// <summary>
        /// Bound to IdentificacaoJudicial, and visible only for the judicial purpose code.
        /// </summary>
        private EditText identificacaoJudicialEdit;
        private StaticText identificacaoJudicialEditStatic;
        /// <summary>
        /// Bound to NaoValidarCredito. When ticked, a partner with credit does not make the row
        /// invalid on Atualizar.
        /// </summary>
        private Obberel.UI.CheckBox chkNaoValidarCredito;
    }
}
