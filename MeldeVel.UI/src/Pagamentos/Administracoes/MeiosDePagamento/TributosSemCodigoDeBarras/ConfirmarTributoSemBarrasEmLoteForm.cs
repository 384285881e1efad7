/*
 * Shows a batch of prepared Boleto tax payments without barcode in a grid, lets the user edit one
 * row through bound editors, and hands the selected rows back to the caller. The constructor
 * stores its services and loads the contributor identification types. Inside a waiting-status
 * wrapper it then runs PrepararTela, which sets labels, field visibility, combos, the editor
 * binding map and the grid columns, and PreencherDaddos, which binds the data and selects every
 * row. Focusing a row copies it into the editors. Atualizar copies the editors back into that row,
 * mirrors them into its payment-means object and first installment, and revalidates it. The
 * selection handler unselects rows that are not ready and totals the rest, and OK rewrites the
 * caller's list with the rows that remain selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TributosSemCodigoDeBarras
{
    public partial class ConfirmarTributoSemBarrasEmLoteForm : Obberel.UI.Form
    {
        /// <summary>
        /// The caller's own list, held by reference. The grid is bound to a copy of it, and OK
        /// clears and refills this same instance, so the caller reads the user's choice from it
        /// after the dialog closes.
        /// </summary>
        private readonly List<Boleto> _listaDePrevisao;
        private readonly ParametroDaTributoSemCodigoDeBarraEmLote _parametroDeTributoSemCodigodeBarraEmLote;
        /// <summary>
        /// Row currently shown in the editors. It starts as the first item of the list, or null
        /// when the list is empty, and it changes on every focused-row change. Atualizar writes the
        /// editor values into this object.
        /// </summary>
        private Boleto _boletoSelecionado;
        /// <summary>
        /// Never null, because the constructor falls back to a new Parametro when the repository
        /// returns null.
        /// </summary>
        private readonly Parametro _parametro;
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
        private readonly ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly IServicoDeParcela _servicoDeParcela;
        /// <summary>
        /// Maps Boleto properties to editors in both directions. It stays null until
        /// FormatarListaDeTributos runs, so nothing may call PreencherTela or PreencherPropriedades
        /// before PrepararTela.
        /// </summary>
        private IFormulario<Boleto> _formularioControle;
        /// <summary>
        /// Key/value pairs of contributor identification types. Both the identification combo and
        /// the grid's identification column read this list.
        /// </summary>
        private List<KeyValuePair<int, string>> _tidoDeIdentificacoesContribuite;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly IServicoDePagamento _servicoDePagamento;

        public ConfirmarTributoSemBarrasEmLoteForm(
            ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco,
            ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento,
            List<Boleto> listaDePrevisao,
            ParametroDaTributoSemCodigoDeBarraEmLote parametroDeTributoSemCodigodeBarraEmLote,
            IServicoDoContrato servicoDoContrato,
            ITodasAsFiliais todasAsFiliais,
            IServicoDeParcela servicoDeParcela,
            ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario,
            ITodosOsParametros todosOsParametros,
            IServicoDeFilial servicoDeFilial)
        {
            // Must run first, because every later step touches the designer-created controls.
            InitializeComponent();
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento = todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
            _listaDePrevisao = listaDePrevisao;
            _parametroDeTributoSemCodigodeBarraEmLote = parametroDeTributoSemCodigodeBarraEmLote;
            _servicoDoContrato = servicoDoContrato;
            _todasAsFiliais = todasAsFiliais;
            _servicoDeParcela = servicoDeParcela;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _servicoDeFilial = servicoDeFilial;
            // FirstOrDefault makes this null when the batch is empty.
            _boletoSelecionado = listaDePrevisao.FirstOrDefault();
            _parametro = todosOsParametros.Obter() ?? new Parametro();
            _servicoDePagamento = this.Resolve<IServicoDePagamento>();

            // Has to run before PrepararTela, because PreencherTipoIdentificacao and the grid's
            // identification column both read the list it loads.
            CarregarDadosAuxiliares();

            // A failure anywhere in preparation is shown as an error message and is not rethrown.
            // The form still opens, possibly with only some of its controls filled.
            WaitingStatusHelper.WaintigFor(() =>
            {
                try
                {
                    PrepararTela();
                    PreencherDaddos();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex, false);
                }
            }, "[MeldeVel] Continuando a preparação das parcelas selecionadas para os Tributos...");

            // The button handlers are attached here, after preparation. The grid handlers are
            // attached inside FormatarListaDeTributos instead.
            buttonOK.Click += ButtonOK_Click;
            buttonCancel.Click += ButtonCancel_Click;
            cmdAtualizar.Click += CmdAtualizar_Click;

            // Runs after the editors have been filled, so the enabled state it sets is not
            // overwritten by the fill.
            DesabilitaarJurosEMultasSeNecessario();

            WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        /// <summary>
        /// When the parameter says fine and interest come from the user field on the installment,
        /// these two editors are locked. Atualizar then keeps the existing BoeSum instead of
        /// recomputing it.
        /// </summary>
        private void DesabilitaarJurosEMultasSeNecessario()
        {
            valorDeMultaEdit.Enabled = !_parametro.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto;
            valorDeJurosEdit.Enabled = !_parametro.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto;
        }

        private void CarregarDadosAuxiliares()
        {
            // Resolves its own instance of the payment service rather than using the field, which
            // is assigned at the same point in the constructor.
            var servicoDePagamento = this.Resolve<IServicoDePagamento>();
            _tidoDeIdentificacoesContribuite = servicoDePagamento.ObterTodasAsInscricaoContribuinte();
        }

        /// <summary>
        /// Pushes the edited values into the selected row and then revalidates it. The fine editor
        /// is not part of the binding map, so it is copied separately. If the row's payment means
        /// is not a MeioDePagamentoTributoSemCodigoDeBarra, the method returns immediately; in that
        /// case the grid refresh and editor refill at the end are skipped too.
        /// </summary>
        private void CmdAtualizar_Click(object sender, EventArgs e)
        {
            try
            {
                _formularioControle.PreencherPropriedades(_boletoSelecionado);
                PreencherValorMultaOuOutrasEntidade(_boletoSelecionado);

                var meioDePagamento = _boletoSelecionado.MeioDePagamento as MeioDePagamentoTributoSemCodigoDeBarra;
                if (meioDePagamento == null)
                    return;

                // Clears the previous validity flag and log before revalidating, so an earlier
                // failure does not stick to the row.
                _boletoSelecionado.BoletoEhValido = true;
                _boletoSelecionado.LogValidacao = string.Empty;

                var parcela = _boletoSelecionado.Parcelas.FirstOrDefault();

                // The total is the sum of the three parts. For example, principal 100.00, fine
                // 2.00 and interest 1.50 give 103.50. Under the installment-field parameter, the
                // BoeSum already on the row is kept unchanged.
                var totalDoPagamento = _boletoSelecionado.ValorPrincipal + _boletoSelecionado.ValorDeMulta + _boletoSelecionado.ValorDeJuros;
                if (_parametro.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto)
                    totalDoPagamento = _boletoSelecionado.BoeSum;

                _boletoSelecionado.BoeSum = totalDoPagamento;

                // Every edited field is mirrored into the payment-means object, and the payment
                // type is forced to tax without barcode.
                meioDePagamento.CodigoDaReceita = _boletoSelecionado.CodigoDaReceita;
                meioDePagamento.ValorPrincipal = _boletoSelecionado.ValorPrincipal;
                meioDePagamento.ValorMulta = _boletoSelecionado.ValorDeMulta;
                meioDePagamento.ValorOutraEntidade = _boletoSelecionado.ValorOutraEntidade;
                meioDePagamento.ValorJuro = _boletoSelecionado.ValorDeJuros;
                meioDePagamento.TotalDoPagamento = totalDoPagamento;
                // FormaDePagamentoBanco is stored on the boleto as an integer and cast to the enum
                // here.
                meioDePagamento.FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)_boletoSelecionado.FormaDePagamentoBanco;
                meioDePagamento.TipoDePagamentoBancoEnum = TipoDePagamentoBancoEnum.TributoSemCodigoDeBarras;
                meioDePagamento.DataReferencia = _boletoSelecionado.DataReferencia;
                meioDePagamento.NumeroDoDocumento = _boletoSelecionado.NumeroDoDocumento;
                meioDePagamento.TipoDeIdentificacaoContribuite = _boletoSelecionado.TipoIdentificacaoContribuite;
                meioDePagamento.DividaAtivaEtiqueta = _boletoSelecionado.DividaAtivaEtiqueta;
                meioDePagamento.NumeroParcelaNotificacao = _boletoSelecionado.NumeroParcelaNotificacao;

                // Only the first installment of the boleto is updated. Its fine and interest are
                // overwritten only when they are not taken from the installment's own user field.
                if (parcela != null)
                {
                    if (!_parametro.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto)
                    {
                        parcela.ValorMulta = _boletoSelecionado.ValorDeMulta;
                        parcela.ValorDoJurosMora = _boletoSelecionado.ValorDeJuros;
                        parcela.ValorTotalJurosMora = _boletoSelecionado.ValorDeJuros;
                    }

                    // Whenever there is an installment, its discount is always reset to zero.
                    parcela.ValorDoDesconto = decimal.Zero;
                }

                // Hands the first installment to the installment service, naming the ValorMulta
                // field, with an empty exchange-rate list and fixed flag arguments.
                _servicoDeParcela.ObtemNovaParcelaPeloCampo(parcela, "ValorMulta", new List<TaxaDeCambio>(), true, 0, false);

                // Validation runs only after all values are copied, so it sees the new data. The
                // default-contract check runs only when the batch parameter asks to pay on the
                // branch's default contract and the row has no contract (code 0).
                _servicoDePagamento.ValidarEPreencherLogParaTributoSemCodigoDeBarras(_boletoSelecionado);
                if (_parametroDeTributoSemCodigodeBarraEmLote.PagarNoContratoPadraoDaFilial && _boletoSelecionado.CodigoDoContrato == 0)
                    _servicoDePagamento.ValidarEPreencherLogParaContratoPadraoFilial(_parametroDeTributoSemCodigodeBarraEmLote.PagarNoContratoPadraoDaFilial, _boletoSelecionado);
            }
            catch (Exception)
            {
                // Any exception in the update is swallowed, but the same validations still run, so
                // the row is still given a log.
                _servicoDePagamento.ValidarEPreencherLogParaTributoSemCodigoDeBarras(_boletoSelecionado);
                if (_parametroDeTributoSemCodigodeBarraEmLote.PagarNoContratoPadraoDaFilial && _boletoSelecionado.CodigoDoContrato == 0)
                    _servicoDePagamento.ValidarEPreencherLogParaContratoPadraoFilial(_parametroDeTributoSemCodigodeBarraEmLote.PagarNoContratoPadraoDaFilial, _boletoSelecionado);
            }

            // The grid is refreshed so its colours and log column show the new state. The editors
            // are then refilled from the boleto, so they show the values it actually holds.
            gridViewTransferencias.RefreshData();
            _formularioControle.PreencherTela(_boletoSelecionado);
            PreencherValorMulraOutraEntidadeTela(_boletoSelecionado);
        }

        /// <summary>
        /// For GPS, the fine editor is labelled as the other-entities value, so its number goes to
        /// ValorOutraEntidade. For every other type it goes to ValorDeMulta.
        /// PreencherValorMulraOutraEntidadeTela performs the reverse mapping.
        /// </summary>
        private void PreencherValorMultaOuOutrasEntidade(Boleto boletoSelecionado)
        {
            if (_parametroDeTributoSemCodigodeBarraEmLote.TiposDeFormaDePagamentoBancoEnum == TiposDeFormaDePagamentoBancoEnum.TributoGps)
            {
                boletoSelecionado.ValorOutraEntidade = valorDeMultaEdit.EditValue.To<decimal>();
                return;
            }

            boletoSelecionado.ValorDeMulta = valorDeMultaEdit.EditValue.To<decimal>();
        }

        /// <summary>
        /// FormatarListaDeTributos is the step that creates _formularioControle, so
        /// PreencherDaddos, which the constructor calls next, depends on this method having reached
        /// it.
        /// </summary>
        private void PrepararTela()
        {
            PreencherLabelDeAcordoComTributo();
            MostraCamposDeAcordoComTributo();
            PreencherItensDeFormulario();
            PreencherTipoIdentificacao();
            FormatarListaDeTributos();
            MontaComboFormaPagamentoBanco();
        }

        private void MostraCamposDeAcordoComTributo()
        {
            // The GARE-SP types and GPS all show the debt-label, parcel/notification,
            // state-registration and CNPJ/CPF fields.
            var ehTributoGare = EhTributoGare();

            staticDividaAtivaEtiqueta.Visible = dividaAtivaEtiquetaEdit.Visible = ehTributoGare;
            staticNumeroParcelaNotificacao.Visible = numeroParcelaNotificacaoEdit.Visible = ehTributoGare;
            staticInscricaoEstadual.Visible = inscricaoEstadualEdit.Visible = ehTributoGare;
            // The state-registration and CNPJ/CPF editors are disabled in the designer. This code
            // fills them only for the GARE-SP types, through PreencherDadosEntidadeBancaria.
            staticCnpjCpf.Visible = CnpjCpfedit.Visible = ehTributoGare;

            var tributosComIdentificador = new List<TiposDeFormaDePagamentoBancoEnum>
            {
                TiposDeFormaDePagamentoBancoEnum.TributoDarfNormal,
                TiposDeFormaDePagamentoBancoEnum.TributoGps
            };

            // DARF normal also needs the parcel/notification field, which it labels Identificador.
            // For example, DARF normal is not a GARE type, so the field is hidden by the lines
            // above and then shown again here.
            if (!numeroParcelaNotificacaoEdit.Visible && tributosComIdentificador.Contains(_parametroDeTributoSemCodigodeBarraEmLote.TiposDeFormaDePagamentoBancoEnum))
                staticNumeroParcelaNotificacao.Visible = numeroParcelaNotificacaoEdit.Visible = true;
        }

        private void PreencherTipoIdentificacao()
        {
            // Clears the items first so that repeated fills do not duplicate entries.
            cboTipoIdentificacao.Properties.Items.Clear();
            cboTipoIdentificacao.PreencherComboCom(_tidoDeIdentificacoesContribuite, c => c.Key, c => c.Value);
            // Preselects the entry whose key is -2.
            cboTipoIdentificacao.AtribuirElementoPorCodigo(-2);
        }

        /// <summary>
        /// Any type not listed keeps the DARF texts set in the designer.
        /// </summary>
        private void PreencherLabelDeAcordoComTributo()
        {
            switch (_parametroDeTributoSemCodigodeBarraEmLote.TiposDeFormaDePagamentoBancoEnum)
            {
                case TiposDeFormaDePagamentoBancoEnum.TributoDarfNormal:
                    PreencherLabelTributoDarfNormal();
                    break;
                case TiposDeFormaDePagamentoBancoEnum.TributoGps:
                    PreencherLabelTributoGps();
                    break;
                case TiposDeFormaDePagamentoBancoEnum.TributoGareSpIcms:
                case TiposDeFormaDePagamentoBancoEnum.TributoGareSpDr:
                case TiposDeFormaDePagamentoBancoEnum.TributoGareSpItcmd:
                    PreencherLabelTributosGare();
                    break;
            }
        }

        private void PreencherLabelTributoDarfNormal()
        {
            staticNumeroParcelaNotificacao.Text = "Identificador";
        }

        private void PreencherLabelTributosGare()
        {
            // Replaces the DARF wording in the title, the group caption and the total label, and
            // then loads the branch data shown in the disabled fields.
            Text = "Confirmar GARE sem Código de Barras";
            groupBox1.Text = "GARE sem Código de Barras preparadas";
            totalSelecionadoStatic.Text = "Total Selec. p/ GARE";
            PreencherDadosEntidadeBancaria();
        }

        private void PreencherDadosEntidadeBancaria()
        {
            // Looks up the branch data using the batch contract's branch code and CEI code.
            var contrato = _parametroDeTributoSemCodigodeBarraEmLote.Contrato;
            var entidadeBancaria = _servicoDeFilial.ObterEntidadeFilial(contrato.CodigoDaFilial, contrato.CodigoCei, false);
            inscricaoEstadualEdit.EditValue = entidadeBancaria.InscricaoEstadual;
            CnpjCpfedit.EditValue = entidadeBancaria.CnpjCpf;
        }

        /// <summary>
        /// Unlike the list in PreencherCnpjSeNecessario, this one includes GPS, so GPS shows the
        /// same extra fields as the GARE-SP types.
        /// </summary>
        private bool EhTributoGare()
        {
            var tributosGare = new List<TiposDeFormaDePagamentoBancoEnum>
            {
                TiposDeFormaDePagamentoBancoEnum.TributoGareSpIcms,
                TiposDeFormaDePagamentoBancoEnum.TributoGareSpItcmd,
                TiposDeFormaDePagamentoBancoEnum.TributoGareSpDr,
                TiposDeFormaDePagamentoBancoEnum.TributoGps
            };

            return tributosGare.Exists(formaPagamento => formaPagamento == _parametroDeTributoSemCodigodeBarraEmLote.TiposDeFormaDePagamentoBancoEnum);
        }

        private void PreencherLabelTributoGps()
        {
            // For GPS, the fine and interest editors are relabelled as other-entities value and
            // monetary update, and the reference date is relabelled as the competence period.
            Text = "Confirmar GPS sem Código de Barras";
            groupBox1.Text = "GPS sem Código de Barras preparadas";
            lbDataReferencia.Text = "Competência";
            valorDeMultaStatic.Text = "Valor Outras Entidades";
            valorDeJurosStatic.Text = "Atualização Monetária";
            totalSelecionadoStatic.Text = "Total Selec. p/ GPS";
            staticNumeroParcelaNotificacao.Text = "Identificador";
        }

        private void PreencherItensDeFormulario()
        {
            // When the parameter does not ask for a form item, both the label and the combo are
            // hidden and no items are loaded.
            if (_parametro == null || !_parametro.DefinirItemDeFormulario)
            {
                itemDeFormulariotxt.Visible = false;
                itemDeFormularioCombo.Visible = false;
            }
            else
            {
                var itensDeFormulario = _todosOsSboItensDeFormulario.ObterTodos();
                // A "Não Informado" entry with a default code is inserted at the top, so the combo
                // offers a blank choice.
                itensDeFormulario.Insert(0, new SboItensDeFormulario { Descricao = "Não Informado" });

                itemDeFormularioCombo.Properties.Items.Clear();
                itemDeFormularioCombo.PreencherComboCom(itensDeFormulario, c => c.Codigo, c => c.Descricao);

                // The batch's form item is preselected only when it is a positive code. Zero or a
                // negative value leaves the combo without a selection.
                if (_parametroDeTributoSemCodigodeBarraEmLote.ItemDeFormulario > 0)
                    itemDeFormularioCombo.AtribuirElementoPorCodigo(_parametroDeTributoSemCodigodeBarraEmLote.ItemDeFormulario);
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Sets Cancel before closing, so the caller's list is left untouched.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // When no row is selected, the user is asked whether to continue. Answering Yes
                // returns OK with an empty list.
                if (gridViewTransferencias.SelectedRowsCount <= 0)
                {
                    if (base.MessageBox("Não foram selecionados nenhuma DARFs para ser gerada!\nDeseja continuar mesmo assim?",
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        return;
                }

                // Clearing is safe for the grid, because the grid is bound to the ToList copy, not
                // to this list.
                _listaDePrevisao.Clear();

                for (var i = 0; i < gridViewTransferencias.SelectedRowsCount; i++)
                {
                    // Selected row handles are mapped back to row objects. Anything that is not a
                    // Boleto is skipped.
                    if (gridViewTransferencias.GetRow(gridViewTransferencias.GetSelectedRows()[i]) is Boleto boleto)
                        _listaDePrevisao.Add(boleto);
                }

                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void PreencherDaddos()
        {
            // Binds a copy, so the caller's list and the grid's data are separate objects from
            // here on.
            gridTransferencias.DataSource = _listaDePrevisao.ToList();
            gridViewTransferencias.BestFitColumns();

            _formularioControle.PreencherTela(_boletoSelecionado);
            PreencherValorMulraOutraEntidadeTela(_boletoSelecionado);

            // An unset date (DateTime.MinValue) is shown as an empty editor rather than as the
            // minimum date. The ?. keeps an empty batch from failing here.
            if (_boletoSelecionado?.DataReferencia == DateTime.MinValue)
                dataReferenciaEdit.EditValue = null;

            // Selecting every row makes the SelectionChanged handler drop the rows that are not
            // ready and compute the initial total.
            gridViewTransferencias.SelectAll();
        }

        private void PreencherValorMulraOutraEntidadeTela(Boleto boletoSelecionado)
        {
            if (_parametroDeTributoSemCodigodeBarraEmLote.TiposDeFormaDePagamentoBancoEnum == TiposDeFormaDePagamentoBancoEnum.TributoGps)
            {
                // For GPS, the shared editor shows ValorOutraEntidade. For every other type it
                // shows ValorDeMulta.
                valorDeMultaEdit.EditValue = boletoSelecionado.ValorOutraEntidade;
                return;
            }

            valorDeMultaEdit.EditValue = boletoSelecionado.ValorDeMulta;
        }

        private void FormatarListaDeTributos()
        {
            // The fine value is deliberately left out of this map, because its target property
            // depends on the tax type. The paired Multa/OutraEntidade methods handle it instead.
            _formularioControle = this.DefinirControlesPara<Boleto>()
                .Para(c => c.ValorPrincipal, valorPrincipalEdit)
                .Para(c => c.ValorDeJuros, valorDeJurosEdit)
                .Para(c => c.BoeSum, valorAPagarEdit)
                .Para(c => c.CodigoDaReceita, codigoDaReceitaEdit)
                .Para(c => c.FormaDePagamentoBanco, formaDePagamentoBancoCombo)
                .Para(c => c.ItemDeFormulario, itemDeFormularioCombo)
                .Para(c => c.DataReferencia, dataReferenciaEdit)
                .Para(c => c.NumeroDoDocumento, numeroReferenciaEdit)
                .Para(c => c.TipoIdentificacaoContribuite, cboTipoIdentificacao)
                .Para(c => c.DividaAtivaEtiqueta, dividaAtivaEtiquetaEdit)
                .Para(c => c.NumeroParcelaNotificacao, numeroParcelaNotificacaoEdit);

            // The lookup data for the combo columns is loaded once, when the columns are built.
            var tiposDeFormasDePagamentoBanco = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
            var filiais = _todasAsFiliais.ObterTodas(null);
            var contratos = _servicoDoContrato.ObterDicionarioComTodosOsContratos();

            // Existing columns are cleared before the column definitions below are applied.
            gridViewTransferencias.Columns.Clear();

            gridViewTransferencias.DefinirColunasCom<Boleto>()
                .IncluirCampo(c => c.CardCode, "Codigo do Parceiro", false)
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.CardName, "Nome do Parceiro", false)
                .IncluirCampo(c => c.NumeroDoDocumento, "Nº Referência", false)
                .ComSetaLaranja(AoClicarSetaDeDocumento, false)
                .IncluirCampo(c => c.DataReferencia, "Data de Referência", false)
                .IncluirCampo(c => c.DueDate, "Data de Pagamento", false)
                .IncluirCampo(c => c.DataVencimento, "Data de Vencimento", false)
                .IncluirCampo(c => c.CodigoDaReceita, "Código da Receita", false)
                .IncluirCampo(c => c.ValorPrincipal, "Valor Principal", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.ValorDeMulta, "Valor de Multa", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.ValorDeJuros, "Valor de Juros / Encargos", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.BoeSum, "Total do Pagamento", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.FormaDePagamentoBanco, "Forma de Pagamento banco", false)
                .ComoCombo(tiposDeFormasDePagamentoBanco, c => c.Key, c => c.Value, null)
                .IncluirCampo(c => c.CodigoDoContrato, "Contrato de Pagamento", false)
                .ComoCombo(contratos, c => c.Key, c => c.Value, null)
                .IncluirCampo(c => c.CodigoDaFilial, "Filial", false)
                .ComoCombo(filiais, f => f.Codigo, c => string.Format("{0} - {1}", c.Codigo, c.NomeDaEmpresa), null)
                .IncluirCampo(c => c.TipoIdentificacaoContribuite, "Tipo de Identificação", false)
                .ComoCombo(_tidoDeIdentificacoesContribuite, c => c.Key, c => string.Format("{0} - {1}", c.Key, c.Value), null)
                .IncluirCampo(c => c.LogValidacao, "Log de Validação", false)
                .IncluirCampo(c => c.ItemDeFormulario, "Item de Formulário", false)
                .MultiSelecaoComCheckBox()
                .ExibirRodape();

            // The grid handlers are attached here. PrepararTela is called only once, from the
            // constructor, so each handler is attached once.
            gridViewTransferencias.CreateMenuExport();
            gridViewTransferencias.FocusedRowChanged += GridViewTransferencias_FocusedRowChanged;
            gridViewTransferencias.CustomDrawCell += GridViewTransferencias_CustomDrawCell;
            gridViewTransferencias.SelectionChanged += GridViewTransferencias_SelectionChanged;
            gridViewTransferencias.BestFitColumns();
            gridViewTransferencias.ImprimirNumeroDeLinhas();
        }

        private void AoClicarSetaDeDocumento(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The sender is the button editor inside a grid cell. Its parent grid's first view is
            // the one used to find the focused row.
            var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
            var gridView = gridControl?.Views[0] as GridView;

            try
            {
                ExibirTelaDeDocumento(gridView);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void ExibirTelaDeDocumento(GridView gridViewBase)
        {
            // Nothing happens when the focused handle is not a valid data row or does not hold a
            // Boleto.
            if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle))
                return;

            var boleto = gridViewBase.GetFocusedRow() as Boleto;
            if (boleto == null)
                return;

            // The document type is made positive with Math.Abs before the cast to BoLinkedObject,
            // so -n and n open the same object type. The document id is converted to int.
            var linkedButtonEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = (BoLinkedObject)Math.Abs(boleto.TipoDeDocumento),
                Values = new List<object> { boleto.DocumentoId.To<int>() }
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }

        /// <summary>
        /// A row stays selected only if it has a revenue code, a reference date other than
        /// DateTime.MinValue, and is valid. Its BoeSum is added to the total. For example,
        /// selecting rows of 100.00 (valid) and 50.00 (no revenue code) unselects the second row
        /// and shows 100.00.
        /// </summary>
        private void GridViewTransferencias_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                var gridView = sender as GridView;
                var linhasSelecionadas = gridView?.GetSelectedRows();
                if (linhasSelecionadas == null)
                    return;

                var totalSelecionado = default(decimal);

                foreach (var linha in linhasSelecionadas)
                {
                    var boleto = gridView.GetRow(linha) as Boleto;

                    // A row that is not a Boleto gives null here. IsNullOrEmpty then returns true
                    // for it, so the row is unselected.
                    if (string.IsNullOrEmpty(boleto?.CodigoDaReceita) || boleto.DataReferencia == DateTime.MinValue || !boleto.BoletoEhValido)
                        gridViewTransferencias.UnselectRow(linha);
                    else
                        totalSelecionado += boleto.BoeSum;
                }

                totalSelecionadoEdit.EditValue = totalSelecionado;
                // Removing the handler before adding it keeps exactly one subscription, even
                // though this method runs on every selection change.
                cboTipoIdentificacao.SelectedValueChanged -= PreencherCnpjSeNecessario;
                cboTipoIdentificacao.SelectedValueChanged += PreencherCnpjSeNecessario;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void PreencherCnpjSeNecessario(object sender, EventArgs e)
        {
            // Every change of identification type clears the parcel/notification field first.
            numeroParcelaNotificacaoEdit.EditValue = string.Empty;

            var tipoDeIdentificacao = ((ComboBoxSimple)sender).ObterCodigo<int>(0);
            // Only identification code 1 goes on to fill the field. Every other code leaves it
            // empty.
            if (tipoDeIdentificacao != 1)
                return;

            var tributosGare = new List<TiposDeFormaDePagamentoBancoEnum>
            {
                TiposDeFormaDePagamentoBancoEnum.TributoGareSpIcms,
                TiposDeFormaDePagamentoBancoEnum.TributoGareSpItcmd,
                TiposDeFormaDePagamentoBancoEnum.TributoGareSpDr
            };

            // GARE-SP types stop here. GPS and DARF normal continue, and get the CNPJ of the
            // selected row's branch.
            if (tributosGare.Contains(_parametroDeTributoSemCodigodeBarraEmLote.TiposDeFormaDePagamentoBancoEnum))
                return;

            var filial = _servicoDeFilial.ObterPor(_boletoSelecionado.CodigoDaFilial);
            numeroParcelaNotificacaoEdit.EditValue = filial.Cnpj;
        }

        private void GridViewTransferencias_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                var gridView = sender as GridView;
                if (gridView != null && !gridView.IsValidRowHandle(e.RowHandle))
                    return;

                var boleto = gridView?.GetRow(e.RowHandle) as Boleto;

                // The cell is green under the same three conditions the selection handler checks,
                // so the orange-red rows are exactly the ones that cannot stay selected.
                e.Appearance.BackColor = !string.IsNullOrEmpty(boleto?.CodigoDaReceita)
                                         && boleto.DataReferencia != DateTime.MinValue
                                         && boleto.BoletoEhValido
                    ? System.Drawing.Color.LightGreen
                    : System.Drawing.Color.OrangeRed;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Moving the focus loads the row into the editors. An error here goes only to the status
        /// bar instead of a message box.
        /// </summary>
        private void GridViewTransferencias_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                var boleto = gridViewTransferencias.GetFocusedRow() as Boleto;
                if (boleto == null)
                    return;

                _boletoSelecionado = boleto;
                _formularioControle.PreencherTela(_boletoSelecionado);
                PreencherValorMulraOutraEntidadeTela(_boletoSelecionado);
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        private void MontaComboFormaPagamentoBanco()
        {
            // Only the bank payment forms linked to tax without barcode are offered.
            var tiposDeFormaDePagamento = ObterTiposDeFormaDePagamentoParaTributosSemCodigoDeBarras();

            formaDePagamentoBancoCombo.Properties.Items.Clear();
            formaDePagamentoBancoCombo.PreencherComboCom(tiposDeFormaDePagamento, c => c.Key, c => c.Value);

            // When nothing ends up selected and at least one option exists, the first option is
            // shown and selected.
            if (formaDePagamentoBancoCombo.SelectedIndex < 0 && tiposDeFormaDePagamento.Count > 0)
            {
                formaDePagamentoBancoCombo.EditValue = tiposDeFormaDePagamento.FirstOrDefault().Value;
                formaDePagamentoBancoCombo.SelectedIndex = 0;
            }

            // The combo is always read-only for the user, and it is hidden together with its label
            // when no linked form exists.
            formaDePagamentoBancoCombo.Enabled = false;
            formaDePagamentoBancoCombo.Visible = tiposDeFormaDePagamento.Count > 0;
            formaDePagamentoBancoStatic.Visible = tiposDeFormaDePagamento.Count > 0;
        }

        private List<KeyValuePair<int, string>> ObterTiposDeFormaDePagamentoParaTributosSemCodigoDeBarras()
        {
            var filtros = ContruaListaDeFiltro();

            // Links are keyed by bank payment form code. ToDictionary throws if two links share
            // the same form code.
            var vinculoFormaPagtoBancoMeioPagto = _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento
                .ObterPor(filtros)
                .ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);

            // Keeps only the payment-form types that have a link returned by the filters.
            return _todosOsTiposDeFormasDePagamentoBanco.ObterTodos()
                .Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key))
                .ToList();
        }

        /// <summary>
        /// Three filters are combined: payment means set to tax without barcode, boleto segment set
        /// to Nenhum, and transfer type set to Nenhum.
        /// </summary>
        private IFiltroFormaDePagamentoBancoComMeioDePagamento[] ContruaListaDeFiltro()
        {
            var filtros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>();

            var filtroPorMeioDePagamento = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>(filtros);
            filtroPorMeioDePagamento.MeioDePagamento = TiposDeMeioPagamento.TributoSemCodigoDeBarras;

            var filtroPorSegmentoDoBoleto = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>(filtros);
            filtroPorSegmentoDoBoleto.SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.Nenhum;

            var filtroPorTipoDeTransferencia = AdicionaFiltroVinculoFormaPagtoBanco<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia>(filtros);
            filtroPorTipoDeTransferencia.TipoDeTransferencia = TiposDeTransferenciaEnum.Nenhum;

            return filtros.ToArray();
        }

        /// <summary>
        /// Returns the filter of type TT already in the collection if there is one. Otherwise it
        /// resolves a new one and adds it. ContruaListaDeFiltro asks for each type once, so every
        /// call there creates a new filter.
        /// </summary>
        private TT AdicionaFiltroVinculoFormaPagtoBanco<TT>(ICollection<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros)
            where TT : IFiltroFormaDePagamentoBancoComMeioDePagamento
        {
            var filtroExistente = filtros.FirstOrDefault(c => c is TT);
            if (filtroExistente != null)
                return (TT)filtroExistente;

            var novoFiltro = this.Resolve<TT>();
            filtros.Add(novoFiltro);
            return novoFiltro;
        }
    }
}
