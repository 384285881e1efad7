/*
 * Reviews a batch of prepared Pix QR-code payment documents (Boleto objects) in a multi-select
 * grid, lets the user correct the focused row in an edit panel, validates it, and hands the chosen
 * rows back to the caller. The constructor stores the repositories, PrepararTela binds the
 * controls and builds the grid columns and events, and PreencherDaddos loads the rows and selects
 * them all. Moving the focus sets _boletoSelecionado and redraws the panel. Pressing Enter in the
 * QR box, or clicking Atualizar, parses the QR payload into that document, and Atualizar also
 * validates it into BoletoEhValido and LogValidacao. The selection handler drops invalid rows and
 * keeps the running total, and OK rewrites the caller's list with the rows still selected.
 */
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using Boleto = MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Boleto;
using MeldeVel.UI.Pagamentos.Bancos;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.PixQrCodes
{
    public partial class ConfirmaPixQrCodeEmLoteForm : Obberel.UI.Form
    {
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
        /// <summary>
        /// The caller's own list object. ButtonOK_Click clears it and refills it with the selected
        /// rows, so the caller reads the result from the same reference it passed in.
        /// </summary>
        private readonly List<Boleto> _listaDePrevisao;
        private readonly ParametroParaPixQrCodeEmLote _parametroParaPixQrCodeEmLote;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        private readonly IServicoDePagamento _servicoDePagamento;
        private readonly ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        /// <summary>
        /// The document shown in the edit panel. Every panel handler reads or writes this object,
        /// and the grid rows hold the same instances, so a change here appears in the grid after
        /// RefreshData.
        /// </summary>
        private Boleto _boletoSelecionado;
        /// <summary>
        /// Two-way binding between Boleto properties and panel controls. It is null until
        /// FormatarControlesDoFormulario runs, so PreencherTela must not be called before
        /// PrepararTela.
        /// </summary>
        private IFormulario<Boleto> _formularioControle;
        private readonly Parametro _parametro;

        /// <summary>
        /// Receives every repository and service the screen uses, plus the prepared list and the
        /// batch parameters that drive date and contract defaults.
        /// </summary>
        public ConfirmaPixQrCodeEmLoteForm(ITodosOsBancos todosOsBancos,
            ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco, List<Boleto> listaDePrevisao,
            ParametroParaPixQrCodeEmLote parametroParaPixQrCodeEmLote,
            IServicoDoContrato servicoDoContrato,
            ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario,
            ITodosOsParametros todosOsParametros,
            IServicoDePagamento servicoDePagamento,
            ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento,
            ITodosOsParceiroContato todosOsParceiroContato)
        {
            // The designer controls must exist before PrepararTela binds them and attaches the
            // grid events.
            InitializeComponent();

            _todosOsBancos = todosOsBancos;
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            _listaDePrevisao = listaDePrevisao;
            _parametroParaPixQrCodeEmLote = parametroParaPixQrCodeEmLote;
            _servicoDoContrato = servicoDoContrato;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _servicoDePagamento = servicoDePagamento;
            _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento = todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
            _todosOsParceiroContato = todosOsParceiroContato;
            // Provisional selection. PreencherDaddos assigns it again after the grid is bound.
            _boletoSelecionado = listaDePrevisao?.FirstOrDefault();
            // Falls back to a default Parametro when none is stored, so the parameter checks below
            // always have an object to read.
            _parametro = todosOsParametros.Obter() ?? new Parametro();
            // PrepararTela runs before PreencherDaddos because it creates _formularioControle and
            // attaches the SelectionChanged handler that the later SelectAll relies on.
            PrepararTela();
            PreencherDaddos();

            buttonOK.Click += ButtonOK_Click;
            buttonCancel.Click += ButtonCancel_Click;
            cmdAtualizar.Click += CmdAtualizar_Click;

            WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        /// <summary>
        /// Rechecks the focused document: it copies the panel values into the document, reparses
        /// the QR code, builds the Pix payment record, validates it, and stores the outcome in
        /// BoletoEhValido and LogValidacao for the grid to show.
        /// </summary>
        private void CmdAtualizar_Click(object sender, EventArgs e)
        {
            // The row handle is saved so the same row can be refocused after the grid data is
            // refreshed in either branch.
            var indexAtual = gridViewBoletos.FocusedRowHandle;
            try
            {
                // Pulls the current panel values into the document first, so edits such as the
                // observation or the multa/juros flag count in the checks below.
                _formularioControle.PreencherPropriedades(_boletoSelecionado);

                if (string.IsNullOrEmpty(qrCodeEdit.EditValue?.ToString()))
                    throw new Exception("QrCode do Pix Inválido!");

                // Reparsing overwrites the bank, link, TxId and, when the QR carries them, the due
                // date, payment date and amount.
                ValidarEPreencherDadosPix(qrCodeEdit.EditValue?.ToString());
                // Returns without validating or refreshing the grid when the document's payment
                // method is not a Pix QR-code record. The panel values copied above stay in the
                // document.
                if (_boletoSelecionado.MeioDePagamento is not MeioDePagamentoPixQrCode meioDePagamentoParaConciliacaoManual) return;
                // When fines or interest may be paid, the total becomes the sum of the
                // installments' payment totals. For example, installments of 100.00 and 2.35 give
                // a total of 102.35, replacing any amount taken from the QR code.
                if (_boletoSelecionado.PermitirPagaBoletoMultaJuros)
                    _boletoSelecionado.BoeSum = _boletoSelecionado.Parcelas.Sum(c => c.TotalDoPagamento);
                    
                // Copies the document's fields onto the payment record, which is the object that
                // ValidateAndThrow checks.
                meioDePagamentoParaConciliacaoManual.CodigoDoBanco = _boletoSelecionado.BPBankCod;
                meioDePagamentoParaConciliacaoManual.Vencimento = _boletoSelecionado.DueDate;
                meioDePagamentoParaConciliacaoManual.DataDePagamento = _boletoSelecionado.PmntDate;
                meioDePagamentoParaConciliacaoManual.SegmentoDoBoleto =
                    (TipoSegmentoDeBoletoEnum)_boletoSelecionado.SegmentoDoBoleto;
                meioDePagamentoParaConciliacaoManual.FormaDePagamentoBanco =
                    (TiposDeFormaDePagamentoBancoEnum)_boletoSelecionado.FormaDePagamentoBanco;
                meioDePagamentoParaConciliacaoManual.CodigoDoContrato = _boletoSelecionado.CodigoDoContrato;
                meioDePagamentoParaConciliacaoManual.CodigoDaReceita = _boletoSelecionado.CodigoDaReceita;
                meioDePagamentoParaConciliacaoManual.DescontoPorInstrucao = _boletoSelecionado.DescontoPorInstrucao;
                meioDePagamentoParaConciliacaoManual.QrCodePix = _boletoSelecionado.QrCodePix; 
                // Uses the Pix link when present and otherwise the receiver key, the same fallback
                // ValidarEPreencherDadosPix applies.
                meioDePagamentoParaConciliacaoManual.LinkUrlPix = !string.IsNullOrEmpty(_boletoSelecionado.LinkUrlPix) ? _boletoSelecionado.LinkUrlPix : _boletoSelecionado.ChavePix;
                meioDePagamentoParaConciliacaoManual.TxId = _boletoSelecionado.TxIdPix;
                meioDePagamentoParaConciliacaoManual.ItemDeFormulario = _boletoSelecionado.ItemDeFormulario;
                meioDePagamentoParaConciliacaoManual.Observacao = _boletoSelecionado.Observacao;
                meioDePagamentoParaConciliacaoManual.TipoDePagamento = _boletoSelecionado.TipoMeioPagamentoEnum;
                meioDePagamentoParaConciliacaoManual.TotalDoPagamento = _boletoSelecionado.BoeSum;
                meioDePagamentoParaConciliacaoManual.BeneficiarioDePagamento = _boletoSelecionado.BeneficiarioDePagamento;
                meioDePagamentoParaConciliacaoManual.PermitirPagaBoletoMultaJuros = _boletoSelecionado.PermitirPagaBoletoMultaJuros;

                // Checks the installment values against the record's total. A mismatch throws, and
                // the catch block records it.
                _servicoDePagamento.ValidarValorDasParcelasDoPixQrCode(_boletoSelecionado.Parcelas, meioDePagamentoParaConciliacaoManual);

                // Throws on rule failures. The message prefix "Validation failed: " is stripped in
                // the catch block.
                meioDePagamentoParaConciliacaoManual.ValidateAndThrow();
                // Marked valid only after every check above has passed. The credit rule below can
                // still reverse it.
                _boletoSelecionado.BoletoEhValido = true;
                _boletoSelecionado.LogValidacao = ""; 

                // A partner with credit makes the row invalid unless the user ticked "Não validar
                // crédito". The log then carries the credit message.
                if(_boletoSelecionado.ParceiroTemCredito && !_boletoSelecionado.NaoValidarCredito)
                {
                    _boletoSelecionado.BoletoEhValido = false;
                    _boletoSelecionado.LogValidacao = _boletoSelecionado.ParceiroTemCreditoMensagem;
                }

                // Documents without a contract (code 0) are checked against the branch's default
                // contract when the batch parameters ask for it. The service fills the log itself.
                if (_parametroParaPixQrCodeEmLote.PagarNoContratoPadraoDaFilial && _boletoSelecionado.CodigoDoContrato == 0)
                {
                    _servicoDePagamento.ValidarEPreencherLogParaContratoPadraoFilial(_parametroParaPixQrCodeEmLote.PagarNoContratoPadraoDaFilial, _boletoSelecionado);    
                }

                gridViewBoletos.RefreshData();
                gridViewBoletos.FocusedRowHandle = indexAtual;
            }
            catch (Exception ex)
            {
                _boletoSelecionado.BoletoEhValido = false;
                // Cleans the message for a single grid cell. For example, "Validation failed: \n
                // -- Valor" becomes "  -- Valor".
                _boletoSelecionado.LogValidacao = ex.Message.Replace("Validation failed: ", "").Replace("\n", " ").Replace("\r", " ");

                if (_boletoSelecionado.ParceiroTemCredito && !_boletoSelecionado.NaoValidarCredito)
                {
                    // Appends the credit message after a comma, so both reasons appear in the log.
                    _boletoSelecionado.LogValidacao = _boletoSelecionado.LogValidacao + ", " + _boletoSelecionado.ParceiroTemCreditoMensagem;
                }

                if (_parametroParaPixQrCodeEmLote.PagarNoContratoPadraoDaFilial && _boletoSelecionado.CodigoDoContrato == 0)
                {
                    _servicoDePagamento.ValidarEPreencherLogParaContratoPadraoFilial(_parametroParaPixQrCodeEmLote.PagarNoContratoPadraoDaFilial, _boletoSelecionado);
                }

                gridViewBoletos.RefreshData();
                gridViewBoletos.FocusedRowHandle = indexAtual;
                // The grid is refreshed before the error dialog opens, so the row already shows as
                // invalid while the message is displayed.
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Builds the screen once. The item combo is filled, and the bindings, grid columns and
        /// grid events are set up.
        /// </summary>
        private void PrepararTela()
        {
            bancosCombo.Properties.ReadOnly = true;
            // The credit-skip checkbox is offered only when the parameter that blocks payments to
            // suppliers with credit is on.
            chkNaoValidarCredito.Visible = _parametro.NaoGerarPagamentoParaFornecedorComCredito;

            // Removes the input mask so the QR payload can be pasted as free text. The designer
            // gives this memo a numeric f0 format.
            qrCodeEdit.Properties.Mask.MaskType = MaskType.None;
            qrCodeEdit.Properties.Mask.IgnoreMaskBlank = false;
            qrCodeEdit.Properties.Mask.ShowPlaceHolders = false;

            PreencherItensDeFormulario();

            FormatarControlesDoFormulario();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Writes the selected rows back into the caller's list and closes with OK. With nothing
        /// selected, the user must confirm before an empty list is returned.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {

                if (gridViewBoletos.SelectedRowsCount <= 0)
                {
                    // Answering Yes continues, so the list below is cleared and the form closes
                    // with OK and no rows.
                    if (MessageBox("Não foi selecionada nenhuma previsão de pagamento para ser gerada!\nDeseja continuar mesmo assim?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                // Clearing is safe for the grid because the grid's DataSource is a copy made with
                // ToList. The Boleto objects are shared, but the list is not.
                _listaDePrevisao.Clear();
                for (var i = 0; i < gridViewBoletos.SelectedRowsCount; i++)
                {
                    // Non-Boleto rows are skipped. Invalid rows are normally already unselected by
                    // the selection handler.
                    if (gridViewBoletos.GetRow(gridViewBoletos.GetSelectedRows()[i]) is Boleto row)
                    {
                        _listaDePrevisao.Add(row);
                    }
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Loads the rows into the grid, focuses the first document in the panel, and selects every
        /// row.
        /// </summary>
        private void PreencherDaddos()
        {
            PreencherItensDeFormulario();

            // ToList gives the grid its own list instance, so ButtonOK_Click can clear
            // _listaDePrevisao without emptying the grid.
            gridBoletos.DataSource = _listaDePrevisao.ToList();
            gridViewBoletos.BestFitColumns();

            _boletoSelecionado = _listaDePrevisao.FirstOrDefault();

            PreencherTela();
            // Selecting all passes through the SelectionChanged handler, which unselects rows not
            // yet marked valid and sets the total.
            gridViewBoletos.SelectAll();
        }

        /// <summary>
        /// Pushes the focused document into the bound controls and then rebuilds the beneficiary
        /// combo for it.
        /// </summary>
        public void PreencherTela()
        {
            _formularioControle.PreencherTela(_boletoSelecionado);
            PreencherBeneficiario();
        }

        /// <summary>
        /// Shows the form-item combo only when the parameter enables it. The list starts with a
        /// "Não Informado" entry that has a default code.
        /// </summary>
        private void PreencherItensDeFormulario()
        {
            if (_parametro == null || _parametro.DefinirItemDeFormulario == false)
            {
                itemDeFormulariotxt.Visible = false;
                ItemFormularioCombo.Visible = false;
            }
            else
            {
                var todosOsItens = _todosOsSboItensDeFormulario.ObterTodos();
                todosOsItens.Insert(0, new SboItensDeFormulario() { Descricao = "Não Informado" });
                ItemFormularioCombo.Properties.Items.Clear();
                ItemFormularioCombo.PreencherComboCom(todosOsItens, c => c.Codigo, c => c.Descricao);
                // The batch's item is preselected only when it is a positive code. Otherwise the
                // combo keeps whatever the binding later sets.
                if ((_parametroParaPixQrCodeEmLote?.ItemDeFormulario ?? 0) > 0)
                    ItemFormularioCombo.AtribuirElementoPorCodigo(_parametroParaPixQrCodeEmLote.ItemDeFormulario);
            }
        }

        /// <summary>
        /// Fills the beneficiary combo for the document's partner. The document's own beneficiary
        /// is used when it is positive, otherwise the helper's default. For example, a default of
        /// 15 and a document value of 42 selects 42.
        /// </summary>
        private void PreencherBeneficiario()
        {
            // A missing partner code is passed as an empty string.
            string cardCode = _boletoSelecionado.CardCode ?? "";
            int beneficiario;
            ExtensoesDoBeneficiario.PreencherBeneficiario(lbBeneficiario, cbBeneficiario, _parametro, cardCode, out beneficiario);
            var parceiroSelecionado = beneficiario;
            if (_boletoSelecionado.BeneficiarioDePagamento > 0)
                parceiroSelecionado = _boletoSelecionado.BeneficiarioDePagamento;
            cbBeneficiario.AtribuirElementoPorCodigo(parceiroSelecionado);

            // May override the choice just made when third-party payment on documents is allowed.
            UsarBeneficiarioNotaSeNecessario();
        }

        /// <summary>
        /// When installments name a third-party beneficiary, the combo is refilled for the first
        /// such installment's supplier and that contact is selected.
        /// </summary>
        private void UsarBeneficiarioNotaSeNecessario()
        {
            if (_parametro == null || _parametro.PermitirInformarPagamentoTerceiroDocumento == false) return;
            // Collects the distinct positive beneficiary codes of the installments. For example,
            // codes 7, 7, 0 and 9 give 7 and 9.
            var codigosDosBeneficiarios = _boletoSelecionado.Parcelas
                .Where(x => x.BeneficiarioDePagamento > 0)
                .GroupBy(b => b.BeneficiarioDePagamento)
                .Select(s => s.Key).ToList();

            List<ParceiroContato> parceiroDosBeneficiarios = _todosOsParceiroContato.ObterPor(codigosDosBeneficiarios, null);

            // No matching contacts resets the combo to code 0, which discards the selection made
            // by PreencherBeneficiario.
            if (!parceiroDosBeneficiarios.Any())
            {
                int beneficiario = 0;
                cbBeneficiario.AtribuirElementoPorCodigo(beneficiario);
            }
            else
            {
                var parcelaComBeneficiario = _boletoSelecionado.Parcelas.FirstOrDefault(x => x.BeneficiarioDePagamento > 0);
                if (parcelaComBeneficiario != null)
                {
                    // The contact is matched by name against the first installment with a
                    // beneficiary, and a null name compares as empty. If no contact matches, the
                    // earlier selection stays.
                    var contatoDoTerceiro = parceiroDosBeneficiarios.FirstOrDefault(p => p.NomeDoContato == (parcelaComBeneficiario.NomeBeneficiarioDePagamento ?? ""));
                    if (contatoDoTerceiro != null)
                    {
                        cbBeneficiario.Properties.Items.Clear();
                        var codigoFornecedor = parcelaComBeneficiario.CodigoFornecedor;
                        // Reloads the combo with the supplier's contacts so the contact code
                        // chosen below exists among its items.
                        ExtensoesDoBeneficiario.PreencherBeneficiario(lbBeneficiario, cbBeneficiario, _parametro, codigoFornecedor, out _);
                        cbBeneficiario.AtribuirElementoPorCodigo(contatoDoTerceiro.Codigo);
                    }
                }
            }
        }

        /// <summary>
        /// Declares which Boleto property each panel control reads and writes, fills the bank and
        /// contract combos, defines the grid columns, and attaches the grid events. It is called
        /// once, from PrepararTela, so the handlers are attached only once.
        /// </summary>
        private void FormatarControlesDoFormulario()
        {
            _formularioControle = this
            .DefinirControlesPara<Boleto>()
            .Para(c => c.QrCodePix, qrCodeEdit)
            .Para(c => c.CodigoBanco, bancosCombo)
            .Para(c => c.DueDate, vencimentoEdit)
            .Para(c => c.CodigoDoContrato, contratoCombo)
            .Para(c => c.Observacao, observacoesEdit)
            .Para(c => c.PmntDate, dataDoPagamentoEdit)
            .Para(c => c.BoeSum, valorDoBoletoEdit)
            .Para(c => c.ItemDeFormulario, ItemFormularioCombo)
            .Para(c => c.DescontoPorInstrucao, ckbDescontoPorInstrucao)
            .Para(c => c.PermitirPagaBoletoMultaJuros, chkPermitirPagaBoletoMultaJuros)
            .Para(c => c.FormaDePagamentoBanco, formaDePagamentoBancoCombo)
            .Para(c => c.BeneficiarioDePagamento, cbBeneficiario)
            .Para(c => c.NaoValidarCredito, chkNaoValidarCredito)
            ;

            // Loaded once here for the combo-style grid columns. Contracts are shown as "code -
            // name".
            var todosTiposDeFormasDePagamentoBanco = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
            var todosOsContratos = _servicoDoContrato.ObterDicionarioComTodosOsContratos();

            contratoCombo.PreencherComboDeContratos();

            var todosOsBancos = _todosOsBancos.ObterTodos();
            // Adds a bank with code "0" at the top, so a document whose bank code is "0" still
            // matches a combo entry.
            todosOsBancos.Insert(0, new Banco(){ Codigo="0", Nome="Banco não cadastrado"} );

            bancosCombo.PreencherComboCom(todosOsBancos, b => b.Codigo, b => $"{b.Codigo} - {b.Nome}");

            // Columns are defined by hand. The designer turned AutoPopulateColumns off.
            gridViewBoletos.Columns.Clear();
            gridViewBoletos.DefinirColunasCom<Boleto>()
                .IncluirCampo(c => c.CardCode, "Codigo do Parceiro").ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.CardName, "Nome do Parceiro")
                .IncluirCampo(c => c.LinkUrlPix, "Link Url do Pix")
                .IncluirCampo(c => c.TxIdPix, "Nr.Referencia Pix (TxId)")
                .IncluirCampo(c => c.BoeSum, "Total do Boleto").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.DueDate, "Data de Vencimento")
                .IncluirCampo(c => c.PmntDate, "Data de Pagamento")
                .IncluirCampo(c => c.FormaDePagamentoBanco, "Forma de Pagamento banco").ComoCombo(todosTiposDeFormasDePagamentoBanco, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.CodigoDoContrato, "Contrato de Pagamento").ComoCombo(todosOsContratos, c => c.Key, c => $"{c.Key} - {c.Value}")
                .IncluirCampo(c => c.BoletoEhValido, "Pix QrCode é Válido")
                .IncluirCampo(c => c.LogValidacao, "Log de Validação").ColorirFundoDaCelula(Color.Gray)
                .IncluirCampo(c => c.ItemDeFormulario, "Item de Formulário")
                .MultiSelecaoComCheckBox()
                .ExibirRodape();

            gridViewBoletos.CreateMenuExport();
            gridViewBoletos.FocusedRowChanged += GridViewTransferencias_FocusedRowChanged;
            gridViewBoletos.CustomDrawCell += GridViewTransferencias_CustomDrawCell;
            gridViewBoletos.SelectionChanged += GridViewTransferencias_SelectionChanged;
            gridViewBoletos.BestFitColumns();

            gridViewBoletos.ImprimirNumeroDeLinhas();
        }

        /// <summary>
        /// Keeps the selection limited to valid rows and shows the sum of their totals. For
        /// example, selected rows of 100.00 (valid), 50.00 (invalid) and 25.50 (valid) give 125.50,
        /// and the 50.00 row is unselected.
        /// </summary>
        private void GridViewTransferencias_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                var gridViewTransferencia = sender as GridView;
                var rows = gridViewTransferencia?.GetSelectedRows();
                // A sender that is not a GridView leaves the total unchanged.
                if (rows == null) return;

                decimal totalSelecionado = Convert.ToDecimal(0.00);
                foreach (var rowIndex in rows)
                {
                    if (!(gridViewTransferencia.GetRow(rowIndex) is Boleto boleto)) 
                    {
                        continue;
                    }
                    if (boleto.BoletoEhValido == false)
                    {
                        gridViewBoletos.UnselectRow(rowIndex);
                    }
                    else
                        totalSelecionado += boleto.BoeSum;
                }
                totalSelecionadoEdit.Value = totalSelecionado;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Paints every cell of a valid row light green and every other row orange-red, including
        /// rows whose object is not a Boleto.
        /// </summary>
        private void GridViewTransferencias_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                var gridView = sender as GridView;
                // Handles that are not valid rows keep their default appearance.
                if (gridView != null && !gridView.IsValidRowHandle(e.RowHandle)) return;

                var appearance = e.Appearance;
                var row = gridView?.GetRow(e.RowHandle) as Boleto;
                appearance.BackColor = row != null && row.BoletoEhValido
                    ? Color.LightGreen
                    : Color.OrangeRed;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Shows the newly focused document in the panel. The Boleto fields are shown only when its
        /// stored QR code parses as valid.
        /// </summary>
        private void GridViewTransferencias_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                var gridView = sender as GridView;

                if (gridView == null || !gridView.IsValidRowHandle(e.FocusedRowHandle)) return;
                // The document is read from the grid row, so sorting or filtering does not change it.
                _boletoSelecionado = gridView.GetRow(e.FocusedRowHandle) as Boleto;
                // Fields start hidden, so a row without a QR code or with an invalid one shows
                // only the QR box and the controls this method does not toggle.
                OcultarControlesDeBoleto();

                if (!string.IsNullOrEmpty(_boletoSelecionado.QrCodePix))
                {
                    PixQrCode pixQrCode = new PixQrCode(_boletoSelecionado.QrCodePix);
                    pixQrCode.PreencherPix();

                    if (pixQrCode.EhValido)
                    {
                        ExibirControlesDoBoleto();
                    }

                    // The amount can be edited only when the QR code carries no amount.
                    valorDoBoletoEdit.Properties.ReadOnly = pixQrCode.PixTemValor;
                    PreparaControlesBoleto(pixQrCode);
                }
                PreencherTela();
            }
            catch (Exception ex)
            {
                // Errors here go to the status bar rather than a message box, since this runs on
                // every focus change.
                SetTextOnStatusBar(ex.Message);
            }
        }

        /// <summary>
        /// Enter in the QR memo parses the payload into the focused document. Other keys behave
        /// normally.
        /// </summary>
        private void qrCodeEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Enter) return;
                // Prevents Enter from inserting a line break into the memo.
                e.SuppressKeyPress = true;
                var qrCode = ((MemoEdit) sender).EditValue.ToString();
                if (string.IsNullOrEmpty(qrCode)) return;
                ValidarEPreencherDadosPix(qrCode);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Parses a QR payload and writes the bank, link, TxId, QR text and, when present, the due
        /// date, payment date and amount into the focused document and the panel. It then sets the
        /// payment form and redraws the panel.
        /// </summary>
        private void ValidarEPreencherDadosPix(string qrCodePix)
        {
            // Line breaks from pasted multi-line text are removed before parsing. Windows pairs
            // are removed first, then lone line feeds.
            qrCodePix = qrCodePix.Replace("\r\n", "");
            qrCodePix = qrCodePix.Replace("\n", "");
            var pixQrCode = new PixQrCode(qrCodePix);
            pixQrCode.PreencherPix();

            // Clears the fields the QR code may fill, so values from a previous code do not
            // remain.
            observacoesEdit.EditValue = string.Empty;
            
            vencimentoEdit.EditValue = null;
            vencimentoEdit.EditValue = null;
            dataDoPagamentoEdit.EditValue = null;
            valorDoBoletoEdit.EditValue = null;

            // An invalid code hides the Boleto fields and reports the error.
            if (!pixQrCode.EhValido)
            {
                OcultarControlesDeBoleto(); 
                ShowMessageError(new Exception("O QrCode do PIX é invalido!"), false);
            }
            // Vencimento
            vencimentoEdit.Properties.ReadOnly = pixQrCode.TemVencimento;
            // Uses the receiver key as the link when the QR code has no link URL.
            _boletoSelecionado.CodigoBanco = pixQrCode.CodigoDoBanco;
            _boletoSelecionado.LinkUrlPix = !string.IsNullOrEmpty(pixQrCode.LinkUrlPix)? pixQrCode.LinkUrlPix : pixQrCode.RecebedorChavePix;
            _boletoSelecionado.TxIdPix = pixQrCode.TxId;
            _boletoSelecionado.QrCodePix = pixQrCode.QrCode; 

            // With a due date, the payment date is either that due date or the batch's payment
            // date, depending on SugerirVencimentoComoDataDePagamento. Both are copied into the
            // document.
            if (pixQrCode.TemVencimento)
            {
                vencimentoEdit.EditValue = pixQrCode.DataDeVencimento;
                dataDoPagamentoEdit.EditValue = _parametroParaPixQrCodeEmLote.SugerirVencimentoComoDataDePagamento
                    ? pixQrCode.DataDeVencimento
                    : _parametroParaPixQrCodeEmLote.DataDoPagamento;
                _boletoSelecionado.DueDate = Convert.ToDateTime(vencimentoEdit.EditValue);
                _boletoSelecionado.PmntDate = Convert.ToDateTime(dataDoPagamentoEdit.EditValue);
            } 
            
            // Valor
            valorDoBoletoEdit.Properties.ReadOnly = pixQrCode.PixTemValor;
            // A QR code with an amount fixes the document total to that amount.
            if (pixQrCode.PixTemValor)
            {
                valorDoBoletoEdit.EditValue = pixQrCode.Valor;
                _boletoSelecionado.BoeSum = pixQrCode.Valor;
            }

            // The document starts as static Pix while its payment record starts as internal Pix.
            // Both become static when the QR bank differs from the batch contract's bank.
            _boletoSelecionado.FormaDePagamentoBanco = (int)TiposDeFormaDePagamentoBancoEnum.PixQrCodeEstatico;
            _boletoSelecionado.MeioDePagamento.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.PixQrCodeInterno;
            // The bank-form combo locks when the QR bank code still has content after leading
            // zeros and spaces are trimmed. For example, "0012" locks it and "000" leaves it
            // editable.
            formaDePagamentoBancoCombo.Properties.ReadOnly = !string.IsNullOrEmpty(pixQrCode.CodigoDoBanco?.TrimStart('0').Trim());
            if (pixQrCode.CodigoDoBanco != _parametroParaPixQrCodeEmLote.Contrato.CodigoDoBanco)
            {
                _boletoSelecionado.FormaDePagamentoBanco = (int)TiposDeFormaDePagamentoBancoEnum.PixQrCodeEstatico;
                _boletoSelecionado.MeioDePagamento.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.PixQrCodeEstatico;
            }

            PreparaControlesBoleto(pixQrCode);
            ExibirControlesDoBoleto();

            // Empties the memo after the payload has been stored in the document.
            qrCodeEdit.Lines = new string[0];

            PreencherTela();
        }

        /// <summary>
        /// Restricts the bank-form combo to forms linked to the TED payment method with segment
        /// Outros, then picks the form that matches the QR bank.
        /// </summary>
        private void PreparaControlesBoleto(PixQrCode pixQrCode)
        {
            //Filtro da Forma de Pagamento
            var filtros = ContruaListaDeFiltro(TiposDeMeioPagamento.Ted, TipoSegmentoDeBoletoEnum.Outros);
            // Maps each linked form's number to its link code. ToDictionary throws if two links
            // share a form.
            var vinculoFormaPagtoBancoMeioPagto = _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento
                .ObterPor(filtros)
                .ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);

            // Keeps only the bank payment types that have a link in the map above.
            var todosOsTiposDeFormaDePagamento = _todosOsTiposDeFormasDePagamentoBanco
                .ObterTodos().Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key)).ToList();

            PreecherFormaDePagamentoBanco(todosOsTiposDeFormaDePagamento, _boletoSelecionado, pixQrCode);

            formaDePagamentoBancoCombo.Properties.ReadOnly = !string.IsNullOrEmpty(pixQrCode?.CodigoDoBanco?.TrimStart('0').Trim());
            // The payment date shown comes from the payment record.
            dataDoPagamentoEdit.EditValue = _boletoSelecionado.MeioDePagamento.DataDePagamento;
        }

        private void ExibirControlesDoBoleto()
        {
            ExibirOuOcultarControles(true);
        }

        private void OcultarControlesDeBoleto()
        {
            ExibirOuOcultarControles(false);
        }

        /// <summary>
        /// Fills the bank-form combo and picks internal Pix when the QR bank matches the document's
        /// partner bank, static Pix when they differ, and otherwise the first option.
        /// </summary>
        private void PreecherFormaDePagamentoBanco(List<KeyValuePair<int, string>> todosOsTiposDeFormaDePagamento, Boleto boletoSelecionado, PixQrCode pixQrCode)
        {
            formaDePagamentoBancoCombo.Properties.Items.Clear();
            formaDePagamentoBancoCombo.PreencherComboCom(todosOsTiposDeFormaDePagamento, c => c.Key, c => c.Value);
            // Buscar pelo codigo do banco das parcelas
            if (boletoSelecionado != null && boletoSelecionado.BPBankCod == (pixQrCode?.CodigoDoBanco  ?? boletoSelecionado.BPBankCod))
            {
                // Also reached when the QR code or its bank code is null, because the comparison
                // then falls back to the document's own bank code. If internal Pix is not in the
                // list, the default pair gives a null value and IndexOf returns -1.
                formaDePagamentoBancoCombo.EditValue = todosOsTiposDeFormaDePagamento.FirstOrDefault(x => x.Key == TiposDeFormaDePagamentoBancoEnum.PixQrCodeInterno.To<int>()).Value;
                var indexFormaDePagamento = todosOsTiposDeFormaDePagamento.IndexOf(todosOsTiposDeFormaDePagamento.FirstOrDefault(x => x.Key == TiposDeFormaDePagamentoBancoEnum.PixQrCodeInterno.To<int>()));
                formaDePagamentoBancoCombo.SelectedIndex = indexFormaDePagamento;
                boletoSelecionado.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.PixQrCodeInterno.To<int>();
                formaDePagamentoBancoCombo.Enabled = false;
            }
            else if (boletoSelecionado != null && (!string.IsNullOrEmpty(pixQrCode?.CodigoDoBanco) && boletoSelecionado.BPBankCod != pixQrCode.CodigoDoBanco))
            {
                // Reached only for a non-empty QR bank code different from the partner's bank. The
                // combo is locked on static Pix.
                formaDePagamentoBancoCombo.EditValue = todosOsTiposDeFormaDePagamento.FirstOrDefault(x => x.Key == TiposDeFormaDePagamentoBancoEnum.PixQrCodeEstatico.To<int>()).Value;
                var indexFormaDePagamento = todosOsTiposDeFormaDePagamento.IndexOf(todosOsTiposDeFormaDePagamento.FirstOrDefault(x => x.Key == TiposDeFormaDePagamentoBancoEnum.PixQrCodeEstatico.To<int>()));
                formaDePagamentoBancoCombo.SelectedIndex = indexFormaDePagamento;
                formaDePagamentoBancoCombo.Enabled = false;
                boletoSelecionado.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.PixQrCodeEstatico.To<int>();
            }
            else
            {
                // Covers a null document or an empty QR bank code that differs. The first option
                // is selected, and the combo stays editable only when there is more than one
                // choice.
                var primeiroTipoDePagtoBanco = todosOsTiposDeFormaDePagamento.FirstOrDefault().Value;
                formaDePagamentoBancoCombo.EditValue = primeiroTipoDePagtoBanco;
                formaDePagamentoBancoCombo.SelectedIndex = 0;
                formaDePagamentoBancoCombo.Enabled = todosOsTiposDeFormaDePagamento.Count > 1;
            }
        }

        /// <summary>
        /// Builds the filter set used to query bank-form links: one filter by payment method and
        /// one by Boleto segment.
        /// </summary>
        private IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro(TiposDeMeioPagamento tipoMeioPagamento, TipoSegmentoDeBoletoEnum tipoSegmentoDeBoleto)
        {
            var filtros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>();
            var filtroPorMeioDePagamento = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>(filtros);
            filtroPorMeioDePagamento.MeioDePagamento = tipoMeioPagamento;
            var filtroPorSegmentoDoBoleto = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>(filtros);
            filtroPorSegmentoDoBoleto.SegmentoDoBoleto = tipoSegmentoDeBoleto;
            return filtros.ToArray();
        }

        /// <summary>
        /// Returns the filter of type TT already in the collection, or resolves a new one and adds
        /// it. Each filter type therefore appears at most once.
        /// </summary>
        private TT AdicionaFiltroVinculoFormaPagtoBanco<TT>(ICollection<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros) where TT : IFiltroFormaDePagamentoBancoComMeioDePagamento
        {
            var filtro = filtros.FirstOrDefault(c => c is TT);
            if (filtro is not null) return (TT)filtro;
            var novoFiltro = this.Resolve<TT>();
            filtros.Add(novoFiltro);
            return novoFiltro;
        }

        /// <summary>
        /// Sets every Boleto field and its label to the same visibility in a single chained
        /// assignment. The QR box, item and beneficiary combos and the credit checkbox are not
        /// changed here.
        /// </summary>
        private void ExibirOuOcultarControles(bool exibir)
        {
            bancoLabel.Visible = bancosCombo.Visible =
            contratoStatic.Visible = contratoCombo.Visible =
            obervacoesLabel.Visible = observacoesEdit.Visible =
            vencimentoEdit.Visible = vencimentoStatic.Visible =
            dataPagamentoLavel.Visible = dataDoPagamentoEdit.Visible =
            formaDePagamentoBancoStatic.Visible = formaDePagamentoBancoCombo.Visible =
            valorBoletoLabel.Visible = valorDoBoletoEdit.Visible =
            ckbDescontoPorInstrucao.Visible =
            chkPermitirPagaBoletoMultaJuros.Visible = exibir;
        }
    }
}
