/*
 * Shows installments that can be renegotiated, filtered by due-date and document-date ranges, and
 * hands the checked rows back to the caller. Construction resolves services, picks the local
 * company that matches the logged-in database, loads the lookup lists shown by the grid's combo
 * columns, builds the columns and then runs a first listing. Each listing copies the four date
 * editors into the caller's filter object and rebinds the grid to the service result. Selection
 * changes recompute the count and total in the bottom label. The link buttons on the partner,
 * document and serial columns open records through the application's linked-button handling.
 */
using System.Drawing;

namespace MeldeVel.UI.CobrancaEletronica.Renegociacoes
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Dominio;
    using Dominio.CobrancaBancaria.ContratrosBancario;
    using Dominio.CobrancaBancaria.Empresa;
    using Dominio.CobrancaBancaria.Renegociacoes;
    using Dominio.CobrancaBancaria.Renegociacoes.Filtros;
    using Dominio.Comum.Enumeradores;
    using Dominio.DetalhesDaEmpresas;
    using Dominio.Filiais;
    using Dominio.FormasDePagamento;
    using Dominio.Sbo.Vendedores;
    using Infra.Tipos.Extensoes;
    using Obberel.UI.Helpers.Extentions;
    using Pagamentos.Extensoes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

    /// <summary>
    /// Dialog that lists installments eligible for renegotiation for the company resolved at
    /// startup. On confirm it returns DialogResult.OK with the chosen rows in RenegociacaoParcelas.
    /// Cancel leaves that property untouched.
    /// </summary>
    public class FormRenegociacaoParcelasLista : Obberel.UI.Form
    {
        /// <summary>
        /// Assigned only by the Selecionar button, after at least one row has been collected. It
        /// holds the view's row objects in GetSelectedRows order.
        /// </summary>
        public List<RenegociacaoParcela> RenegociacaoParcelas { get; set; }
        /// <summary>
        /// The reference is readonly, but the object's date fields are overwritten on each listing.
        /// Its FilialId picks the company when multiple branches are enabled.
        /// </summary>
        private readonly FiltroRenegociacaoParcela _filtroRenegociacaoParcela;
        private IServicoRenegociacao _servicoRenegociacao;
        private ITodosOsContratoBancario _todosOsContratoBancario;
        /// <summary>
        /// Supplies the database name used to choose the company, to load branches and to gate the
        /// document links.
        /// </summary>
        private IEmpresaLocalLogada _empresaLocalLogada;
        private DetalheDaEmpresa _detalhesDaEmpresa;
        private List<EmpresaLocal> _empresasLocals;
        /// <summary>
        /// Assigned only in CarregarDadosAuxiliares, which throws when no company matches, so it is
        /// non-null once construction succeeds. It scopes both the installment query and the seller
        /// list.
        /// </summary>
        private EmpresaLocal _empresaLocalSelecionada;
        /// <summary>
        /// These lookup lists are loaded once at startup and bound as combo sources. Listing again
        /// does not reload them.
        /// </summary>
        private List<ContratoBancario> _todosOsContratos;
        private ITodasAsFormasDePagamento _todasAsFormasDepagamento;
        private List<FormaDePagamento> _formasDePagamento;
        /// <summary>
        /// Key is the stored document type code and Value is the text shown in the Tipo Documento
        /// column.
        /// </summary>
        private List<KeyValuePair<int, string>> _tiposDeDocumento;
        private List<Filial> _listaDeFilial;
        private List<VendedorSap> _vendedoresLista;

        private Obberel.UI.SpliContainer spliContainer1;
        private Obberel.UI.Button cmdSeleionar;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.DataGrid gridParcelas;
        /// <summary>
        /// Main view of the grid. Column setup, selection reads and row lookups all go through it.
        /// </summary>
        private GridView viewParcelas;
        private GridView gridView1;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.Button cmdLimpar;
        private Obberel.UI.Button cmdListar;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.StaticText staticText6;
        private Obberel.UI.StaticText staticText5;
        private Obberel.UI.EditDateTime dataDocumentoAte;
        private Obberel.UI.EditDateTime dataDocumentoDe;
        private Obberel.UI.EditDateTime dataVencimentoDe;
        private Obberel.UI.EditDateTime dataVencimentoAte;
        /// <summary>
        /// The first call to AtualizarLabelParcelasSelecionadas during construction replaces the
        /// designer text.
        /// </summary>
        private Obberel.UI.StaticText lblSumRenTotal;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because InicializarFormulario reads the editors and
        /// the view it creates. Any exception from loading, such as no matching company, propagates
        /// out of the constructor.
        /// </summary>
        public FormRenegociacaoParcelasLista(
            FiltroRenegociacaoParcela filtroRenegociacaoParcela)
        {
            _filtroRenegociacaoParcela = filtroRenegociacaoParcela;
            InitializeComponent();
            InicializarFormulario();
        }

        private void InicializarFormulario()
        {
            // Order matters here. The combo columns in FormatarGrid read the lists loaded here,
            // and the first fill needs the selected company and the service.
            CarregarDadosAuxiliares();
            FormatarGrid();
            PreencherGridParcelas();
            // The fill has already reset the label. This call writes count 0 with the default
            // total of zero formatted as N2.
            AtualizarLabelParcelasSelecionadas(0.To<int>());

        }
        /// <summary>
        /// Used both at startup and by the Listar button.
        /// </summary>
        private void PreencherGridParcelas()
        {
            // The filter instance belongs to the caller and is changed in place, so the caller
            // sees the last dates used. The date editors are copied on every listing, including
            // the one done at startup.
            _filtroRenegociacaoParcela.DataVencientoDe = this.dataVencimentoDe.DateTime;
            _filtroRenegociacaoParcela.DataVencimentoAte = this.dataVencimentoAte.DateTime;
            _filtroRenegociacaoParcela.DataDocumentoDe = this.dataDocumentoDe.DateTime;
            _filtroRenegociacaoParcela.DataDocumentoAte = this.dataDocumentoAte.DateTime;

            // Clearing first makes the grid drop the previous list before the new result is bound,
            // even when the service returns the same instance.
            this.gridParcelas.DataSource = null;
            this.gridParcelas.DataSource =
                _servicoRenegociacao.ObterParcelaParaRenegociarPor(this._empresaLocalSelecionada, _filtroRenegociacaoParcela);
            // A freshly bound list starts with no selection, so the counter is reset to match.
            AtualizarLabelParcelasSelecionadas(0.To<int>());

        }

        /// <summary>
        /// Recounts from the view's current selection on every call instead of tracking single
        /// changes, so the result does not depend on what the triggering event added or removed.
        /// </summary>
        private void SomarTotalizador()
        {
            List<RenegociacaoParcela> parcelasSelecionadas = new List<RenegociacaoParcela>();
            // SelectedRowsCount and GetSelectedRows come from the same view, so the index stays
            // inside the returned array.
            for (int i = 0; i < this.viewParcelas.SelectedRowsCount; i++)
                if (this.viewParcelas.GetRow(this.viewParcelas.GetSelectedRows()[i]) is RenegociacaoParcela parcela)
                    parcelasSelecionadas.Add(parcela);

            // Distinct keeps one entry per equal row object, so a row reached through two selected
            // handles is counted and summed once. For example, 10.00 and 5.50 selected, plus a
            // repeat of the 10.00 row, gives a count of 2 and a total of 15.50.
            var valorTotal = parcelasSelecionadas.Distinct().Sum(x => x.ValorTotalParcela);

            // Distinct runs again over the same list, so the count and the total cover the same
            // set of rows.
            AtualizarLabelParcelasSelecionadas(parcelasSelecionadas.Distinct().Count(), valorTotal);
        }

        /// <summary>
        /// sumTotal defaults to zero, so reset calls pass only the count. N2 prints two decimals
        /// using the current culture's separators, for example 15.5 becomes 15.50 or 15,50.
        /// </summary>
        private void AtualizarLabelParcelasSelecionadas(int totalParcSel, decimal sumTotal = 0)
        {
            this.lblSumRenTotal.Text = $"Total Parcelas Selecionadas: {totalParcSel} Total R$ :  {sumTotal:N2} ";
        }

        private void FormatarGrid()
        {
            FormatarGridParcelas();
        }

        /// <summary>
        /// Each IncluirCampo opens a column, and the calls chained after it configure that column.
        /// Combo columns map the stored code to display text from the preloaded lists, so those
        /// lists must be filled before this runs. ValorTotalParcela, ValorImpostoRetido,
        /// FormaDePagamento, TipoDocumento, NossoNumero, CodigoVendedor and MoedaCodigo are added
        /// without NaoPermitirEdicao. The DocumentoId and SerialDaNf links share one handler.
        /// </summary>
        private void FormatarGridParcelas()
        {
            this.viewParcelas.DefinirColunasCom<RenegociacaoParcela>()
                .IncluirCampo(c => c.CodigoParceiro, "Código Parceiro")
                .NaoPermitirEdicao()
                .ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.NomeParceiro, "Nome Parceiro")
                .NaoPermitirEdicao()
                .IncluirCampo(c => c.BeneficiarioFinalNome, "Nome do PN Documento")
                .NaoPermitirEdicao()
                .IncluirCampo(c => c.ContratoId, "Contrato")
                .NaoPermitirEdicao()
                .ComoCombo(_todosOsContratos, t => t.Codigo, t => t.Codigo + " - " + t.Descricao)
                .IncluirCampo(c => c.ValorParcela, "Valor Parcela")
                .NaoPermitirEdicao()
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorTotalParcela, "Valor Total Parcela")
                .ComoDecimal(2)
                .IncluirCampo(c => c.ValorImpostoRetido, "Valor Imposto Retido no Pagamento")
                .ComoDecimal(2)
                .IncluirCampo(c => c.DataDocumento, "Data Documento")
                .ComoData()
                .NaoPermitirEdicao()
                .IncluirCampo(c => c.DocumentoId, "Documento")
                .NaoPermitirEdicao()
                .ComSetaLaranja(new ButtonPressedEventHandler(ViewParcelaNegociadaDocumentoIdLinkedClick))
                .IncluirCampo(c => c.ParcelaId, "Nº parcela")
                .ComoNumerico()
                .NaoPermitirEdicao()
                .IncluirCampo(c => c.DataVencimento, "Data Vencimento")
                .ComoData()
                .NaoPermitirEdicao()
                .IncluirCampo(c => c.EmpresaId, "Empresa")
                .NaoPermitirEdicao()
                .ComoCombo(this._empresasLocals, t => t.Codigo, t => t.NomeDaEmpresa)
                .IncluirCampo(c => c.FilialId, "Filial")
                .NaoPermitirEdicao()
                .ComoCombo(_listaDeFilial, t => t.Codigo, t => t.NomeDaEmpresa)
                .IncluirCampo(c => c.FormaDePagamento, "Forma de Pagamento")
                .ComoCombo(_formasDePagamento, t => t.Codigo, t => t.Descricao)
                .IncluirCampo(c => c.TipoDocumento, "Tipo Documento")
                .ComoCombo(_tiposDeDocumento, t => t.Key, t => t.Value)
                .IncluirCampo(c => c.NossoNumero, "Nosso Número")
                .IncluirCampo(c => c.SerialDaNf, "Serial Documento")
                .NaoPermitirEdicao()
                .ComSetaLaranja(new ButtonPressedEventHandler(ViewParcelaNegociadaDocumentoIdLinkedClick))
                .IncluirCampo(c => c.CodigoVendedor, "Vendedor")
                .ComoCombo(this._vendedoresLista, t => t.Codigo, t => t.Nome)
                .IncluirCampo(c => c.MoedaCodigo, "Moeda");

            // These handlers are attached once, because FormatarGrid is only called from
            // InicializarFormulario. A second call would double the totals work and the drawing
            // work.
            viewParcelas.SelectionChanged += ViewParcelas_SelectionChanged;
            viewParcelas.CustomDrawCell += ViewParcelas_CustomDrawCell;
            // Checkbox multi-selection is what feeds SomarTotalizador and
            // ObterParcelasSelecionadas through GetSelectedRows.
            this.viewParcelas.MultiSelecaoComCheckoBox();
            // This runs before the first listing binds any rows, so only the headers are there to
            // measure. ColumnAutoWidth is off in the designer, so columns keep these widths
            // instead of being stretched to the grid.
            this.viewParcelas.BestFitColumns();
            this.viewParcelas.CreateMenuExport();
        }

        /// <summary>
        /// The colour is set per cell, so a whole row turns yellow because every cell in it passes
        /// the same test.
        /// </summary>
        private void ViewParcelas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                // The sender is checked instead of using viewParcelas, so the handler acts only
                // when a GridView raises it.
                if (!(sender is GridView view)) return;

                // Handles whose row is not a RenegociacaoParcela are drawn unchanged.
                if (!(view.GetRow(e.RowHandle) is RenegociacaoParcela parcelaNegociacao)) return;

                // A yellow background marks installments that carry a final beneficiary name
                // different from the partner columns.
                if (!string.IsNullOrEmpty(parcelaNegociacao.BeneficiarioFinalNome))
                {
                    e.Appearance.BackColor = Color.Yellow;
                }
            }
            catch (Exception ex)
            {
                // This handler runs once per painted cell. Errors go to the status bar instead of
                // a message box, so a failing row cannot flood the user with dialogs.
                SetTextOnStatusBar(ex.Message);
            }
        }

        /// <summary>
        /// Each selection change recomputes the totals. A failure is shown as a message box, unlike
        /// the drawing handler.
        /// </summary>
        private void ViewParcelas_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                SomarTotalizador();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }
        /// <summary>
        /// Shared by the Documento and Serial Documento links. Both read DocumentoId and
        /// TipoDocumento from the focused row, not from the button's sender.
        /// </summary>
        private void ViewParcelaNegociadaDocumentoIdLinkedClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // This check runs before any row is read. Documents are only opened when the
                // selected company lives in the database the user is logged into.
                if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente!");

                // An invalid focused handle, for example in an empty grid, exits quietly with no
                // message.
                if (!viewParcelas.IsValidRowHandle(viewParcelas.FocusedRowHandle)) return;

                if (!(viewParcelas.GetRow(viewParcelas.FocusedRowHandle) is RenegociacaoParcela parcelaNegociacao)) return;

                var documentoId = parcelaNegociacao.DocumentoId;
                var tipoDocumento = parcelaNegociacao.TipoDocumento;

                // TipoDocumento is made non-negative before the cast, so -13 and 13 both give
                // linked-object type 13. The document id is passed as the only value.
                var eventoArgs = new Obberel.UI.LinkedButtonEventArgs
                {
                    LinkedObjectType = (Obberel.UI.BoLinkedObject)Math.Abs(tipoDocumento),
                    Values = new List<object> { documentoId }
                };

                // Hands the request to the application's linked-button handling, with this form as
                // the source.
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, eventoArgs);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Later steps depend on the company check. Payment methods are scoped to the company's
        /// database and sellers to the company itself, while branches come from the logged-in
        /// database. Contracts and document types are loaded without a company scope.
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            this._servicoRenegociacao = this.Resolve<IServicoRenegociacao>();
            this._todosOsContratoBancario = this.Resolve<ITodosOsContratoBancario>();
            this._empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();

            _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            _empresasLocals = servicoDeEmpresaLocal.ObterTodas();

            // With multiple branches enabled, the company must match both the logged-in database
            // and the filter's FilialId, and the lowest Codigo wins on ties. Otherwise the first
            // company on the same database is taken. If nothing matches, the null check below
            // aborts construction.
            _empresaLocalSelecionada = _detalhesDaEmpresa.MultiplasFiliaisAtivada
                ? _empresasLocals.OrderBy(x => x.Codigo).FirstOrDefault(x =>
                    x.BancoDeDados == _empresaLocalLogada.BancoDeDados &&
                    x.CodigoDaFilial == _filtroRenegociacaoParcela.FilialId)
                : _empresasLocals.FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);

            if (_empresaLocalSelecionada == null)
                throw new Exception("Não existe empresa configurada para o banco [" + _empresaLocalLogada.BancoDeDados + "]");


            this._todosOsContratos = _todosOsContratoBancario.ObterTodos();
            this._todasAsFormasDepagamento = this.Resolve<ITodasAsFormasDePagamento>();
            // Only payment methods matching TiposDaFormaDePagamento.Recebimento and
            // MeiosDaFormaDePagamento.Boleto are offered in the Forma de Pagamento combo.
            _formasDePagamento = this._todasAsFormasDepagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento, MeiosDaFormaDePagamento.Boleto, _empresaLocalSelecionada?.BancoDeDados);
            this._tiposDeDocumento = this._servicoRenegociacao.ObterTiposDocumento();
            var todasAsFiliais = this.Resolve<ITodasAsFiliais>();
            // The company was matched on the logged-in database, so branches and sellers here both
            // come from the same database.
            _listaDeFilial = todasAsFiliais.ObterTodas(_empresaLocalLogada.BancoDeDados);
            var serTodosOsVendedoresSap = this.Resolve<ITodosOsVendedoresSap>();
            _vendedoresLista = serTodosOsVendedoresSap.ObterTodos(_empresaLocalSelecionada);
        }

        /// <summary>
        /// Re-queries with the current editor values. Checked rows are lost because the grid is
        /// rebound and the counter is reset.
        /// </summary>
        private void cmdListar_Click(object sender, EventArgs e)
        {
            PreencherGridParcelas();
        }

        /// <summary>
        /// Clearing unbinds the grid without querying. The next listing sends the emptied date
        /// editors into the filter.
        /// </summary>
        private void cmdLimpar_Click(object sender, EventArgs e)
        {
            gridParcelas.DataSource = null;
            dataVencimentoAte.EditValue = null;
            dataVencimentoDe.EditValue = null;
            dataDocumentoAte.EditValue = null;
            dataDocumentoDe.EditValue = null;
            AtualizarLabelParcelasSelecionadas(0.To<int>());
        }

        /// <summary>
        /// Cancel does not assign RenegociacaoParcelas, so the caller keeps whatever value it had
        /// before.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmdSeleionar_Click(object sender, EventArgs e)
        {
            try
            {
                // The property is assigned before DialogResult, so a caller that sees OK after
                // ShowDialog finds the list filled.
                RenegociacaoParcelas = ObterParcelasSelecionadas();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Unlike SomarTotalizador it does not apply Distinct, so the result follows exactly what
        /// GetSelectedRows returns.
        /// </summary>
        private List<RenegociacaoParcela> ObterParcelasSelecionadas()
        {
            List<RenegociacaoParcela> parcelasSelecionadas = new List<RenegociacaoParcela>();


            var parcels = viewParcelas.GetSelectedRows();
            foreach (var parcelaId in parcels)
            {
                // Handles whose row is not an installment are skipped and do not fail the
                // selection.
                if (!(this.viewParcelas.GetRow(parcelaId) is RenegociacaoParcela parcela)) { continue; }
                parcelasSelecionadas.Add(parcela);
            }

            // Throwing keeps the dialog open. The click handler shows the message and does not set
            // DialogResult.
            if (!parcelasSelecionadas.Any())
                throw new Exception("Selecione ao menos uma Parcela!");

            // The counter is reset only after a non-empty selection has been collected.
            AtualizarLabelParcelasSelecionadas(0.To<int>());

            return parcelasSelecionadas;
        }

        /// <summary>
        /// Releases the designer components when disposing explicitly, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a split container with the date filters on top and the grid below, and puts the
        /// Selecionar and Cancelar buttons and the totals label at the bottom. It wires the Listar,
        /// Limpar, Selecionar and Cancelar clicks. The grid events are attached later, in
        /// FormatarGridParcelas.
        /// </summary>
        private void InitializeComponent()
        {
            this.spliContainer1 = new Obberel.UI.SpliContainer();
            this.dataDocumentoAte = new Obberel.UI.EditDateTime();
            this.dataDocumentoDe = new Obberel.UI.EditDateTime();
            this.dataVencimentoDe = new Obberel.UI.EditDateTime();
            this.dataVencimentoAte = new Obberel.UI.EditDateTime();
            this.staticText6 = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.cmdLimpar = new Obberel.UI.Button();
            this.cmdListar = new Obberel.UI.Button();
            this.staticText1 = new Obberel.UI.StaticText();
            this.staticText5 = new Obberel.UI.StaticText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.staticText4 = new Obberel.UI.StaticText();
            this.gridParcelas = new Obberel.UI.DataGrid();
            this.viewParcelas = new GridView();
            this.gridView1 = new GridView();
            this.cmdSeleionar = new Obberel.UI.Button();
            this.cmdCancelar = new Obberel.UI.Button();
            this.lblSumRenTotal = new Obberel.UI.StaticText();
            ((ISupportInitialize)(this.spliContainer1)).BeginInit();
            ((ISupportInitialize)(this.spliContainer1.Panel1)).BeginInit();
            this.spliContainer1.Panel1.SuspendLayout();
            ((ISupportInitialize)(this.spliContainer1.Panel2)).BeginInit();
            this.spliContainer1.Panel2.SuspendLayout();
            this.spliContainer1.SuspendLayout();
            ((ISupportInitialize)(this.dataDocumentoAte.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dataDocumentoAte.Properties)).BeginInit();
            ((ISupportInitialize)(this.dataDocumentoDe.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dataDocumentoDe.Properties)).BeginInit();
            ((ISupportInitialize)(this.dataVencimentoDe.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dataVencimentoDe.Properties)).BeginInit();
            ((ISupportInitialize)(this.dataVencimentoAte.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dataVencimentoAte.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridParcelas)).BeginInit();
            ((ISupportInitialize)(this.viewParcelas)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // spliContainer1
            // 
            this.spliContainer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.spliContainer1.CollapsePanel = SplitCollapsePanel.Panel1;
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new Point(12, 12);
            this.spliContainer1.Name = "spliContainer1";
            this.spliContainer1.Panel1.Controls.Add(this.dataDocumentoAte);
            this.spliContainer1.Panel1.Controls.Add(this.dataDocumentoDe);
            this.spliContainer1.Panel1.Controls.Add(this.dataVencimentoDe);
            this.spliContainer1.Panel1.Controls.Add(this.dataVencimentoAte);
            this.spliContainer1.Panel1.Controls.Add(this.staticText6);
            this.spliContainer1.Panel1.Controls.Add(this.staticText3);
            this.spliContainer1.Panel1.Controls.Add(this.cmdLimpar);
            this.spliContainer1.Panel1.Controls.Add(this.cmdListar);
            this.spliContainer1.Panel1.Controls.Add(this.staticText1);
            this.spliContainer1.Panel1.Controls.Add(this.staticText5);
            this.spliContainer1.Panel1.Controls.Add(this.staticText2);
            this.spliContainer1.Panel1.Text = "Panel1";
            this.spliContainer1.Panel2.Controls.Add(this.staticText4);
            this.spliContainer1.Panel2.Controls.Add(this.gridParcelas);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new Size(776, 386);
            this.spliContainer1.SplitterPosition = 60;
            this.spliContainer1.TabIndex = 0;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // dataDocumentoAte
            // 
            this.dataDocumentoAte.DataSourceInformation = null;
            this.dataDocumentoAte.EditValue = null;
            this.dataDocumentoAte.Location = new Point(208, 24);
            this.dataDocumentoAte.Name = "dataDocumentoAte";
            this.dataDocumentoAte.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDocumentoAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDocumentoAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDocumentoAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDocumentoAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDocumentoAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDocumentoAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDocumentoAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDocumentoAte.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataDocumentoAte.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataDocumentoAte.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDocumentoAte.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDocumentoAte.Properties.Mask.ShowPlaceHolders = false;
            this.dataDocumentoAte.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDocumentoAte.Size = new Size(96, 20);
            this.dataDocumentoAte.TabIndex = 4;
            // 
            // dataDocumentoDe
            // 
            this.dataDocumentoDe.DataSourceInformation = null;
            this.dataDocumentoDe.EditValue = null;
            this.dataDocumentoDe.Location = new Point(71, 23);
            this.dataDocumentoDe.Name = "dataDocumentoDe";
            this.dataDocumentoDe.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDocumentoDe.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDocumentoDe.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDocumentoDe.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDocumentoDe.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDocumentoDe.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDocumentoDe.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDocumentoDe.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDocumentoDe.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataDocumentoDe.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataDocumentoDe.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDocumentoDe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDocumentoDe.Properties.Mask.ShowPlaceHolders = false;
            this.dataDocumentoDe.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDocumentoDe.Size = new Size(96, 20);
            this.dataDocumentoDe.TabIndex = 3;
            // 
            // dataVencimentoDe
            // 
            this.dataVencimentoDe.DataSourceInformation = null;
            this.dataVencimentoDe.EditValue = null;
            this.dataVencimentoDe.Location = new Point(71, 3);
            this.dataVencimentoDe.Name = "dataVencimentoDe";
            this.dataVencimentoDe.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoDe.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoDe.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoDe.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoDe.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataVencimentoDe.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoDe.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataVencimentoDe.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoDe.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataVencimentoDe.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataVencimentoDe.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataVencimentoDe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataVencimentoDe.Properties.Mask.ShowPlaceHolders = false;
            this.dataVencimentoDe.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataVencimentoDe.Size = new Size(96, 20);
            this.dataVencimentoDe.TabIndex = 0;
            // 
            // dataVencimentoAte
            // 
            this.dataVencimentoAte.DataSourceInformation = null;
            this.dataVencimentoAte.EditValue = null;
            this.dataVencimentoAte.Location = new Point(208, 3);
            this.dataVencimentoAte.Name = "dataVencimentoAte";
            this.dataVencimentoAte.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataVencimentoAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataVencimentoAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAte.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataVencimentoAte.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataVencimentoAte.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataVencimentoAte.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataVencimentoAte.Properties.Mask.ShowPlaceHolders = false;
            this.dataVencimentoAte.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataVencimentoAte.Size = new Size(96, 20);
            this.dataVencimentoAte.TabIndex = 2;
            // 
            // staticText6
            // 
            this.staticText6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.staticText6.LinkedTo = this.dataDocumentoAte;
            this.staticText6.Location = new Point(173, 24);
            this.staticText6.Name = "staticText6";
            this.staticText6.Size = new Size(35, 20);
            this.staticText6.TabIndex = 107;
            this.staticText6.Text = "Até";
            // 
            // staticText3
            // 
            this.staticText3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.staticText3.LinkedTo = this.dataVencimentoAte;
            this.staticText3.Location = new Point(173, 3);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new Size(35, 20);
            this.staticText3.TabIndex = 107;
            this.staticText3.Text = "Até";
            // 
            // cmdLimpar
            // 
            this.cmdLimpar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmdLimpar.Location = new Point(698, 29);
            this.cmdLimpar.Name = "cmdLimpar";
            this.cmdLimpar.Size = new Size(75, 23);
            this.cmdLimpar.TabIndex = 6;
            this.cmdLimpar.Text = "Limpar";
            this.cmdLimpar.Click += new EventHandler(this.cmdLimpar_Click);
            // 
            // cmdListar
            // 
            this.cmdListar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmdListar.Location = new Point(698, 0);
            this.cmdListar.Name = "cmdListar";
            this.cmdListar.Size = new Size(75, 23);
            this.cmdListar.TabIndex = 5;
            this.cmdListar.Text = "Listar";
            this.cmdListar.Click += new EventHandler(this.cmdListar_Click);
            // 
            // staticText1
            // 
            this.staticText1.Font = new Font("Tahoma", 6.6F, FontStyle.Regular, GraphicsUnit.Point);
            this.staticText1.ForeColor = Color.FromArgb(40, 40, 40);
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new Point(223, 4);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new Size(0, 17);
            this.staticText1.TabIndex = 1;
            this.staticText1.Text = "Vencimento de";
            // 
            // staticText5
            // 
            this.staticText5.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.staticText5.ForeColor = Color.FromArgb(40, 40, 40);
            this.staticText5.LinkedTo = this.dataDocumentoDe;
            this.staticText5.Location = new Point(3, 23);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new Size(68, 20);
            this.staticText5.TabIndex = 103;
            this.staticText5.Text = "Documento";
            // 
            // staticText2
            // 
            this.staticText2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.staticText2.ForeColor = Color.FromArgb(40, 40, 40);
            this.staticText2.LinkedTo = this.dataVencimentoDe;
            this.staticText2.Location = new Point(3, 3);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new Size(68, 20);
            this.staticText2.TabIndex = 103;
            this.staticText2.Text = "Vencimento";
            // 
            // staticText4
            // 
            this.staticText4.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.staticText4.LinkedTo = null;
            this.staticText4.Location = new Point(6, 1);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new Size(150, 13);
            this.staticText4.TabIndex = 2;
            this.staticText4.Text = "Parcelas para Renegociar";
            // 
            // gridParcelas
            // 
            this.gridParcelas.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.gridParcelas.DontSavePosition = false;
            this.gridParcelas.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.gridParcelas.Location = new Point(0, 20);
            this.gridParcelas.MainView = this.viewParcelas;
            this.gridParcelas.Name = "gridParcelas";
            this.gridParcelas.Size = new Size(776, 309);
            this.gridParcelas.TabIndex = 0;
            this.gridParcelas.ViewCollection.AddRange(new BaseView[] {
            this.viewParcelas,
            this.gridView1});
            // 
            // viewParcelas
            // 
            this.viewParcelas.GridControl = this.gridParcelas;
            this.viewParcelas.Name = "viewParcelas";
            this.viewParcelas.OptionsBehavior.AutoPopulateColumns = false;
            this.viewParcelas.OptionsDetail.EnableMasterViewMode = false;
            this.viewParcelas.OptionsDetail.SmartDetailExpand = false;
            this.viewParcelas.OptionsView.ColumnAutoWidth = false;
            this.viewParcelas.OptionsView.ShowGroupPanel = false;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridParcelas;
            this.gridView1.Name = "gridView1";
            // 
            // cmdSeleionar
            // 
            this.cmdSeleionar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cmdSeleionar.Location = new Point(12, 412);
            this.cmdSeleionar.Name = "cmdSeleionar";
            this.cmdSeleionar.Size = new Size(75, 23);
            this.cmdSeleionar.TabIndex = 0;
            this.cmdSeleionar.Text = "Selecionar";
            this.cmdSeleionar.Click += new EventHandler(this.cmdSeleionar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cmdCancelar.Location = new Point(93, 412);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new Size(75, 23);
            this.cmdCancelar.TabIndex = 1;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new EventHandler(this.cmdCancelar_Click);
            // 
            // lblSumRenTotal
            // 
            this.lblSumRenTotal.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblSumRenTotal.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.lblSumRenTotal.ForeColor = Color.FromArgb(40, 40, 40);
            this.lblSumRenTotal.LinkedTo = null;
            this.lblSumRenTotal.Location = new Point(338, 418);
            this.lblSumRenTotal.Name = "lblSumRenTotal";
            this.lblSumRenTotal.Size = new Size(447, 17);
            this.lblSumRenTotal.TabIndex = 128;
            this.lblSumRenTotal.Text = "Total Parcelas Selecionadas: 0 Total R$ :";
            this.lblSumRenTotal.TextAlign = ContentAlignment.TopRight;
            // 
            // FormRenegociacaoParcelasLista
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 447);
            this.Controls.Add(this.lblSumRenTotal);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdSeleionar);
            this.Controls.Add(this.spliContainer1);
            this.IconOptions.ShowIcon = false;
            this.Margin = new Padding(4);
            this.Name = "FormRenegociacaoParcelasLista";
            this.Text = "Renegociacão Parcelas Lista";
            ((ISupportInitialize)(this.spliContainer1.Panel1)).EndInit();
            this.spliContainer1.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.spliContainer1.Panel2)).EndInit();
            this.spliContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.dataDocumentoAte.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dataDocumentoAte.Properties)).EndInit();
            ((ISupportInitialize)(this.dataDocumentoDe.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dataDocumentoDe.Properties)).EndInit();
            ((ISupportInitialize)(this.dataVencimentoDe.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dataVencimentoDe.Properties)).EndInit();
            ((ISupportInitialize)(this.dataVencimentoAte.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dataVencimentoAte.Properties)).EndInit();
            ((ISupportInitialize)(this.gridParcelas)).EndInit();
            ((ISupportInitialize)(this.viewParcelas)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
