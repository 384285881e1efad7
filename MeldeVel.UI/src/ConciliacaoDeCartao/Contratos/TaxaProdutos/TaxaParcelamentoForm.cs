/*
 * A dialog for editing installment rates and a single debit percentage for a list of contract
 * products. The constructor resolves services and lookup lists, defines both grids, binds the
 * products and loads the first product's rates. Focusing another product row fetches that product
 * again and rebinds the rate grid and the percentage editor. Gerar appends rows from a child
 * dialog and Remover deletes the selected rows. OK copies the percentage and rates on screen onto
 * every listed product, saves them in one call and reloads, and the form mode set on cmdOK decides
 * whether the next click saves or closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;
using MeldeVel.Dominio.Sbo.CartoesDeCredito;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using Button = Obberel.UI.Button;
using DataGrid = Obberel.UI.DataGrid;
using Form = Obberel.UI.Form;
using GroupBox = Obberel.UI.GroupBox;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos.TaxaProdutos;

public class TaxaParcelamentoForm : Form
{
    /// <summary>
    /// Card lookup for the product grid's combo column. It is not readonly because a code-0
    /// placeholder is appended after loading.
    /// </summary>
    private List<SboCartaoDeCredito> _cartoesDeCredito;
    private List<SboMetodoPagamentoCartao> _metodoDePagamento;
    /// <summary>
    /// The caller's list, bound as-is to the product grid. Saving sets the percentage and rates on
    /// these same objects, so the caller sees those changes.
    /// </summary>
    private readonly List<ProdutoDoContrato> _produtoDoContratos;
    /// <summary>
    /// The product whose rates are on screen. It is replaced on focus change, by
    /// PreencherGridParcelamento and by PreencherPropriedades. After a save loop it briefly holds
    /// the last listed product until the reload resets it to the first.
    /// </summary>
    private ProdutoDoContrato _produtoDoContratoSelecionado;
    private IServicoProdutoDoContrato _servicoProdutoContrato;
    private GroupBox gbExtratoAdquirente;
    private Button btRemover;
    private DataGrid grdTaxaparcelamento;
    private GridView viewTaxaParcelamento;
    private Button cmdOK;
    private GroupBox groupBox2;
    private EditText percentualTaxaDebitoEdit;
    private StaticText staticText12;
    private Button btGerar;
    private DataGrid gridProdutoContrato;
    private GridView viewProdutoContrato;
    private Button btCancelar;
    private IContainer components = null;

    /// <summary>
    /// Order matters: controls must exist before use, and the lookup lists must be loaded before
    /// PreparaTela because FormatarGridProdutoContrato hands them to the combo columns.
    /// </summary>
    public TaxaParcelamentoForm(List<ProdutoDoContrato> produtoDoContratos)
    {
        InitializeComponent();
        _produtoDoContratos = produtoDoContratos;
        CarregarDadosAuxiliares();
        PreparaTela();
    }

    private void CarregarDadosAuxiliares()
    {
        _servicoProdutoContrato = this.Resolve<IServicoProdutoDoContrato>();
        _cartoesDeCredito = this.Resolve<ITodosOsSboCartaoDeCredito>().ObterTodos();
        _metodoDePagamento = this.Resolve<ITodosOsSboMetodoPagamentoCartao>().ObterTodos();
        // Each lookup list gets an extra entry with code 0 so the grid combos can show a label for
        // products whose card id is 0.
        _cartoesDeCredito.Add(new SboCartaoDeCredito {Codigo = 0, Descricao = "Não Informado"});
        _metodoDePagamento.Add(new SboMetodoPagamentoCartao {Codigo = 0, Descricao = "Não Informado"});
    }

    private void PreparaTela()
    {
        // Columns are defined before data is bound. Event handlers are attached last so that
        // filling the controls does not trigger a mode change.
        FormataControles();
        PreencherControles();
        AtualizarStatusFormulario();
        AssinarEventoControles();
    }

    /// <summary>
    /// The form opens in update mode, so the first OK click saves rather than just closing.
    /// </summary>
    private void AtualizarStatusFormulario() => UpdateFormMode(cmdOK, BoFormMode.fm_UPDATE_MODE);

    private void PreencherControles()
    {
        PreencherGridProduto();
        PreencherGridParcelamento();
    }

    /// <summary>
    /// Only the percentage editor is subscribed here. Unlike the grid and button handlers, its
    /// change switches to update mode whatever the current mode is.
    /// </summary>
    private void AssinarEventoControles()
    {
        percentualTaxaDebitoEdit.EditValueChanged += PercentualTaxaDebitoEdit_EditValueChanged;
    }

    private void PercentualTaxaDebitoEdit_EditValueChanged(object sender, EventArgs e)
    {
        UpdateFormMode(cmdOK, BoFormMode.fm_UPDATE_MODE);
    }

    private void PreencherGridParcelamento()
    {
        // The first product is the one shown until the user focuses another row. Its rates are
        // loaded from the service here, because the list passed in may not carry them.
        _produtoDoContratoSelecionado = _produtoDoContratos.FirstOrDefault();

        // With an empty product list, the rate grid stays unbound and the percentage editor keeps
        // its value.
        if (_produtoDoContratoSelecionado is null) return;
        
        // Rates are looked up by contract code plus product code and replace whatever list the
        // product carried.
        _produtoDoContratoSelecionado.TaxasParcelamento = _servicoProdutoContrato.ObterTaxaParcelamentoPor(
            _produtoDoContratoSelecionado.CodigoDoContrato, _produtoDoContratoSelecionado.Codigo);

        PreencherTelaTaxaParcelamento(_produtoDoContratoSelecionado);
    }

    private void PreencherGridProduto()
    {
        // Clearing the source first forces the grid to rebind even when the same list instance is
        // assigned again.
        gridProdutoContrato.DataSource = null;
        gridProdutoContrato.DataSource = _produtoDoContratos;
    }

    private void FormataControles() => FormataGrid();

    private void FormataGrid()
    {
        FormatarGridProdutoContrato();
        FormataGridTaxaParcelamento();
    }

    private void FormatarGridProdutoContrato()
    {
        viewProdutoContrato
            .DefinirColunasCom<ProdutoDoContrato>()
            .IncluirCampo(c => c.Codigo, "Código", false).PermitirEdicao()
            .IncluirCampo(c => c.Descricao, "Descrição", false).PermitirEdicao()
            .IncluirCampo(c => c.ContaDeProvisao, "Conta de Provisão", false).PermitirEdicao().ComSetaLaranja(BoLinkedObject.lf_GLAccounts)
            .IncluirCampo(c => c.ContaDeProvisaoDescricao, "Descrição da Conta de Provisão", false).PermitirEdicao()
            .IncluirCampo(c => c.ContaDoBanco, "Conta do Banco", false).PermitirEdicao().ComSetaLaranja(BoLinkedObject.lf_GLAccounts)
            .IncluirCampo(c => c.ContaCorrenteDescricao, "Descrição da Conta do Banco", false).PermitirEdicao()
            .IncluirCampo(c => c.ContaDeComissao, "Conta para Comissão", false).PermitirEdicao().ComSetaLaranja(BoLinkedObject.lf_GLAccounts)
            .IncluirCampo(c => c.ContaDeComissaoDescricao, "Descrição da Conta para Comissão", false).PermitirEdicao()
            .IncluirCampo(c => c.ContaDeAntecipacao, "Conta de Antecipação", false).PermitirEdicao().ComSetaLaranja(BoLinkedObject.lf_GLAccounts)
            .IncluirCampo(c => c.ContaDeAntecipacaoDescricao, "Descrição da Conta de Antecipação", false).PermitirEdicao()
            .IncluirCampo(c => c.ContaDeCancelamento, "Conta para Cancelamento", false).PermitirEdicao().ComSetaLaranja(BoLinkedObject.lf_GLAccounts)
            .IncluirCampo(c => c.ContaDeCancelamentoDescricao, "Descrição da Conta para Cancelamento", false).PermitirEdicao()
            .IncluirCampo(c => c.PrazoDePagamentoEmDias, "Vencimento em Dias", false).PermitirEdicao()
            .IncluirCampo(c => c.TaxaDeAdministracao, "Taxa de Admin. Rotativo", false).PermitirEdicao().ComoDecimal(2)
            .IncluirCampo(c => c.TaxaDeAdministracaoDoParcelado, "Taxa de Admin Parcelado", false).PermitirEdicao().ComoDecimal(2)
            .IncluirCampo(c => c.TaxaDeAntecipacao, "Taxa de Admin. Antecipação", false).PermitirEdicao().ComoDecimal(2)
            .IncluirCampo(c => c.ContaDeCompensacao, "Conta de Compensação", false).PermitirEdicao().ComSetaLaranja(BoLinkedObject.lf_GLAccounts)
            .IncluirCampo(c => c.ContaDeCompensacaoDescricao, "Descrição da Conta de Compensação", false).PermitirEdicao()
            .IncluirCampo(c => c.CartaoCreditoId, "Cartão", false).PermitirEdicao().ComoCombo(_cartoesDeCredito, c => c.Codigo, c => c.Descricao, null)
            .IncluirCampo(c => c.MetodoDePagamentoCartaoId, "Forma de Pagamento", false).PermitirEdicao().ComoCombo(_metodoDePagamento, s => s.Codigo, s => s.Descricao, null);
        
        // The focus handler is attached here, during formatting, rather than in
        // AssinarEventoControles.
        viewProdutoContrato.FocusedRowChanged += (s, e) =>
        {
            if (s is not GridView grid) return;

            // A handle with no ProdutoDoContrato behind it leaves the selection and the rate grid
            // unchanged.
            if (grid.GetRow(e.FocusedRowHandle) is not ProdutoDoContrato currentRow) return;

            // The product is fetched again from the service when the focused row changes. The rate
            // grid is then rebound to that fetched copy, so rate edits made for the previous row
            // that were not saved are dropped from the grid.
            _produtoDoContratoSelecionado = _servicoProdutoContrato.ObterProdutoDoContratoPor(currentRow.Id, true);

            PreencherTelaTaxaParcelamento(_produtoDoContratoSelecionado);
        };
    }

    private void FormataGridTaxaParcelamento()
    {
        viewTaxaParcelamento.DefinirColunasCom<TaxaParcelamento>()
            .IncluirCampo(c => c.NumeroParcela, "Nº Parcela", false).PermitirEdicao()
            .IncluirCampo(c => c.Taxa, "% Taxa", false).ComoDecimal(2).PermitirEdicao()
            ;

        // The rows selected here are what btRemover_Click deletes.
        viewTaxaParcelamento.MultiSelecaoComCheckoBox();

        viewTaxaParcelamento.IncluirMenuDeExclusao();
        viewTaxaParcelamento.CreateMenuExport();

        // Any cell edit in the rate grid can mark the form as having pending changes.
        viewTaxaParcelamento.CellValueChanged += ViewPontoDeVenda_CellValueChanged;
    }
    
    /// <summary>
    /// Runs once per listed product on save. For example, with three products and 1.5 in the
    /// editor, each product gets 1.5. Each also gets its own new List from ToList, but all three
    /// lists hold the same TaxaParcelamento objects, so the products share rate instances.
    /// </summary>
    private void PreencherPropriedades(ProdutoDoContrato currentRow)
    {
        _produtoDoContratoSelecionado = currentRow;
        // A blank debit-percentage editor is stored as zero. On save this runs for every listed
        // product, so all of them receive the one percentage that is on screen.
        _produtoDoContratoSelecionado.PercemtualTaxaAvista = (percentualTaxaDebitoEdit.EditValue ?? decimal.Zero).To<decimal>();

        // The rate grid is always bound to a BindingList, either here or by the generate button.
        // When the grid has no source, the product keeps its current rate list.
        var taxa = (BindingList<TaxaParcelamento>)viewTaxaParcelamento.DataSource;
        if (taxa != null)
            currentRow.TaxasParcelamento = taxa.ToList();
    }

    /// <summary>
    /// Either the argument or the selected product must be non-null, since the product is
    /// dereferenced right after the fallback.
    /// </summary>
    private void PreencherTelaTaxaParcelamento(ProdutoDoContrato produtoDoContrato)
    {
        try
        {
            // Data and layout updates are suspended while the source and the editor value are
            // swapped, and they are resumed in the finally block even if binding throws. This
            // keeps the view from staying locked.
            viewTaxaParcelamento.BeginDataUpdate();
            viewTaxaParcelamento.BeginUpdate();

            // With no product given, the currently selected product is shown.
            if (produtoDoContrato is null) produtoDoContrato = _produtoDoContratoSelecionado;
            
            percentualTaxaDebitoEdit.EditValue = produtoDoContrato.PercemtualTaxaAvista;
            // The BindingList wraps the product's own TaxasParcelamento list rather than copying
            // it, so grid edits, added rows and deletions go straight into that product's list. A
            // null rate list would make this constructor throw.
            grdTaxaparcelamento.DataSource = new BindingList<TaxaParcelamento>(produtoDoContrato.TaxasParcelamento);

            // Columns are sized to the new content while updates are still suspended.
            viewTaxaParcelamento.BestFitColumns();
        }
        finally
        {
            viewTaxaParcelamento.EndDataUpdate();
            viewTaxaParcelamento.EndUpdate();
        }
    }

    private void ViewPontoDeVenda_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        try
        {
            // Editing a cell must not move the form out of add mode. In any other mode the edit
            // switches OK back to update so the next click saves.
            if (FormMode != BoFormMode.fm_ADD_MODE) UpdateFormMode(cmdOK, BoFormMode.fm_UPDATE_MODE);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            // In OK mode nothing is pending, so OK closes the dialog with an OK result instead of
            // saving again.
            if (FormMode == BoFormMode.fm_OK_MODE)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // This is the same instance as _produtoDoContratos, because PreencherGridProduto binds
            // that list directly.
            var produtoContrato = gridProdutoContrato.DataSource as List<ProdutoDoContrato>;

            // A confirmation is asked only when more than one product is listed. Saving overwrites
            // the rates of every listed product with the rates on screen.
            if (produtoContrato.Count > 1)
            {
                var result = MessageBox($"As taxa serão aplicadas para todos os produtos acima!\nDeseja continuar?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result != DialogResult.Yes) return;
            }

            // Every product is filled from the screen before anything is saved, so a failure in
            // the loop reaches the catch with nothing sent to the service.
            produtoContrato.ForEach(p => PreencherPropriedades(p));

            // All products go to the service in one call. If it throws, the form stays in its
            // current mode and the error is shown.
            _servicoProdutoContrato.SalvarTaxaParcelamento(produtoContrato);

            // The rates are reloaded from the service after saving, so the grid shows what was
            // stored. This also selects the first product again.
            PreencherGridParcelamento();
            ShowSucessfullMessage("Operação realizada com sucesso.");
            // Switching to OK mode makes the next OK click close the form.
            UpdateFormMode(cmdOK, BoFormMode.fm_OK_MODE);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void btRemover_Click(object sender, EventArgs e)
    {
        try
        {
            // The selection is captured before deleting, because afterwards it no longer reflects
            // what was removed. The form goes to update mode only when at least one row was
            // selected.
            var selecionados = viewTaxaParcelamento.GetSelectedRows();
            // Rows are removed from the bound BindingList. When that list was bound by
            // PreencherTelaTaxaParcelamento, the rows disappear from the product's own rate list
            // too.
            viewTaxaParcelamento.DeleteSelectedRows();

            if ((selecionados.Length > 0) && (FormMode != BoFormMode.fm_ADD_MODE))
                UpdateFormMode(cmdOK, BoFormMode.fm_UPDATE_MODE);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void btGerar_Click(object sender, EventArgs e)
    {
        try
        {
            // The child dialog comes from the container, and its TaxaParcelamentos are read only
            // after it returns OK.
            var gerarTaxaParcelamentoForm = this.Resolve<GerarTaxaParcelamentoForm>();

            // Any result other than OK leaves the rate grid untouched.
            if (!(gerarTaxaParcelamentoForm.ShowDialog(this) == DialogResult.OK)) return;

            // When no rate list is bound yet, the generated rates start from an empty list.
            if (grdTaxaparcelamento.DataSource is not BindingList<TaxaParcelamento> taxaParcelamento)
                taxaParcelamento = new BindingList<TaxaParcelamento>();

            // Copying into a new list means the grid is no longer bound to the product's
            // TaxasParcelamento. The generated rows reach the product only when
            // PreencherPropriedades copies the grid back on save.
            var taxas = taxaParcelamento.ToList();
            
            // Generated rates are appended to the existing ones, not used to replace them, so
            // generating twice can repeat installment numbers.
            taxas.AddRange(gerarTaxaParcelamentoForm.TaxaParcelamentos);
            // A new BindingList is bound so the grid picks up the combined rows.
            grdTaxaparcelamento.DataSource = new BindingList<TaxaParcelamento>(taxas);
            
            if (FormMode != BoFormMode.fm_ADD_MODE) UpdateFormMode(cmdOK, BoFormMode.fm_UPDATE_MODE);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void btCancelar_Click(object sender, EventArgs e)
    {
        try
        {
            // Cancel only closes the dialog. A save already done by OK stays stored, and the
            // passed-in products keep what that save set on them.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    /// <summary>
    /// Disposes the designer container when disposing, then lets the base form release its own
    /// resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The top group holds the product grid, whose view does not auto-populate columns, so only
    /// those defined in FormatarGridProdutoContrato appear. The bottom group holds the percentage
    /// editor (two-decimal numeric mask), the Gerar and Remover buttons and the rate grid. The rate
    /// grid allows new rows through a new-item row at the bottom, so rates can be typed in as well
    /// as generated.
    /// </summary>
    private void InitializeComponent()
    {
        gbExtratoAdquirente = new GroupBox();
        percentualTaxaDebitoEdit = new EditText();
        staticText12 = new StaticText();
        btGerar = new Button();
        btRemover = new Button();
        grdTaxaparcelamento = new DataGrid();
        viewTaxaParcelamento = new GridView();
        cmdOK = new Button();
        groupBox2 = new GroupBox();
        gridProdutoContrato = new DataGrid();
        viewProdutoContrato = new GridView();
        btCancelar = new Button();
        gbExtratoAdquirente.SuspendLayout();
        ((ISupportInitialize)percentualTaxaDebitoEdit.Properties).BeginInit();
        ((ISupportInitialize)grdTaxaparcelamento).BeginInit();
        ((ISupportInitialize)viewTaxaParcelamento).BeginInit();
        groupBox2.SuspendLayout();
        ((ISupportInitialize)gridProdutoContrato).BeginInit();
        ((ISupportInitialize)viewProdutoContrato).BeginInit();
        SuspendLayout();
        // 
        // gbExtratoAdquirente
        // 
        gbExtratoAdquirente.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gbExtratoAdquirente.Controls.Add(percentualTaxaDebitoEdit);
        gbExtratoAdquirente.Controls.Add(staticText12);
        gbExtratoAdquirente.Controls.Add(btGerar);
        gbExtratoAdquirente.Controls.Add(btRemover);
        gbExtratoAdquirente.Controls.Add(grdTaxaparcelamento);
        gbExtratoAdquirente.Location = new Point(12, 223);
        gbExtratoAdquirente.Name = "gbExtratoAdquirente";
        gbExtratoAdquirente.Size = new Size(819, 269);
        gbExtratoAdquirente.TabIndex = 9;
        gbExtratoAdquirente.TabStop = false;
        gbExtratoAdquirente.Text = "Taxas de Parcelamento Produto(s)";
        // 
        // percentualTaxaDebitoEdit
        // 
        percentualTaxaDebitoEdit.DataSourceInformation = null;
        percentualTaxaDebitoEdit.DataType = BoDataType.dt_PERCENT;
        percentualTaxaDebitoEdit.Location = new Point(103, 18);
        percentualTaxaDebitoEdit.Name = "percentualTaxaDebitoEdit";
        percentualTaxaDebitoEdit.Properties.AllowMouseWheel = false;
        percentualTaxaDebitoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
        percentualTaxaDebitoEdit.Properties.Appearance.Options.UseFont = true;
        percentualTaxaDebitoEdit.Properties.Appearance.Options.UseTextOptions = true;
        percentualTaxaDebitoEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        percentualTaxaDebitoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
        percentualTaxaDebitoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        percentualTaxaDebitoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        percentualTaxaDebitoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
        percentualTaxaDebitoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        percentualTaxaDebitoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        percentualTaxaDebitoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
        percentualTaxaDebitoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        percentualTaxaDebitoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        percentualTaxaDebitoEdit.Properties.AutoHeight = false;
        percentualTaxaDebitoEdit.Properties.DisplayFormat.FormatString = "n2";
        percentualTaxaDebitoEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        percentualTaxaDebitoEdit.Properties.EditFormat.FormatString = "n2";
        percentualTaxaDebitoEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
        percentualTaxaDebitoEdit.Properties.Mask.EditMask = "n2";
        percentualTaxaDebitoEdit.Properties.Mask.MaskType = MaskType.Numeric;
        percentualTaxaDebitoEdit.Size = new Size(190, 17);
        percentualTaxaDebitoEdit.TabIndex = 9;
        // 
        // staticText12
        // 
        staticText12.ForeColor = Color.FromArgb(40, 40, 40);
        staticText12.LinkedTo = percentualTaxaDebitoEdit;
        staticText12.Location = new Point(6, 18);
        staticText12.Name = "staticText12";
        staticText12.Size = new Size(97, 17);
        staticText12.TabIndex = 8;
        staticText12.Text = " % Taxa Débito";
        // 
        // btGerar
        // 
        btGerar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btGerar.Location = new Point(657, 239);
        btGerar.Name = "btGerar";
        btGerar.Size = new Size(75, 23);
        btGerar.TabIndex = 7;
        btGerar.Text = "Gerar";
        btGerar.Click += btGerar_Click;
        // 
        // btRemover
        // 
        btRemover.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btRemover.Location = new Point(738, 239);
        btRemover.Name = "btRemover";
        btRemover.Size = new Size(75, 23);
        btRemover.TabIndex = 7;
        btRemover.Text = "Remover";
        btRemover.Click += btRemover_Click;
        // 
        // grdTaxaparcelamento
        // 
        grdTaxaparcelamento.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        grdTaxaparcelamento.DontSavePosition = false;
        grdTaxaparcelamento.Font = new Font("Tahoma", 7.25F);
        grdTaxaparcelamento.Location = new Point(9, 38);
        grdTaxaparcelamento.MainView = viewTaxaParcelamento;
        grdTaxaparcelamento.Name = "grdTaxaparcelamento";
        grdTaxaparcelamento.Size = new Size(804, 195);
        grdTaxaparcelamento.TabIndex = 6;
        grdTaxaparcelamento.ViewCollection.AddRange(new BaseView[] {viewTaxaParcelamento});
        // 
        // viewTaxaParcelamento
        // 
        viewTaxaParcelamento.Appearance.FocusedCell.BackColor = Color.FromArgb(244, 231, 156);
        viewTaxaParcelamento.Appearance.FocusedCell.ForeColor = Color.Black;
        viewTaxaParcelamento.Appearance.FocusedRow.BackColor = Color.FromArgb(244, 231, 156);
        viewTaxaParcelamento.Appearance.FocusedRow.ForeColor = Color.Black;
        viewTaxaParcelamento.Appearance.HideSelectionRow.BackColor = Color.FromArgb(244, 231, 156);
        viewTaxaParcelamento.Appearance.HideSelectionRow.ForeColor = Color.Black;
        viewTaxaParcelamento.Appearance.SelectedRow.BackColor = Color.FromArgb(244, 231, 156);
        viewTaxaParcelamento.Appearance.SelectedRow.ForeColor = Color.Black;
        viewTaxaParcelamento.GridControl = grdTaxaparcelamento;
        viewTaxaParcelamento.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        viewTaxaParcelamento.Name = "viewTaxaParcelamento";
        viewTaxaParcelamento.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
        viewTaxaParcelamento.OptionsNavigation.AutoFocusNewRow = true;
        viewTaxaParcelamento.OptionsView.ColumnAutoWidth = false;
        viewTaxaParcelamento.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        viewTaxaParcelamento.OptionsView.ShowGroupPanel = false;
        // 
        // cmdOK
        // 
        cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cmdOK.Location = new Point(12, 498);
        cmdOK.Name = "cmdOK";
        cmdOK.Size = new Size(75, 23);
        cmdOK.TabIndex = 7;
        cmdOK.Text = "OK";
        cmdOK.Click += cmdOK_Click;
        // 
        // groupBox2
        // 
        groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupBox2.Controls.Add(gridProdutoContrato);
        groupBox2.Location = new Point(12, 5);
        groupBox2.Name = "groupBox2";
        groupBox2.Size = new Size(819, 212);
        groupBox2.TabIndex = 11;
        groupBox2.TabStop = false;
        groupBox2.Text = "Lista de Produdo(s) do Contrato";
        // 
        // gridProdutoContrato
        // 
        gridProdutoContrato.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gridProdutoContrato.DontSavePosition = false;
        gridProdutoContrato.Font = new Font("Tahoma", 7.25F);
        gridProdutoContrato.Location = new Point(9, 19);
        gridProdutoContrato.MainView = viewProdutoContrato;
        gridProdutoContrato.Name = "gridProdutoContrato";
        gridProdutoContrato.Size = new Size(804, 181);
        gridProdutoContrato.TabIndex = 12;
        gridProdutoContrato.ViewCollection.AddRange(new BaseView[] {viewProdutoContrato});
        // 
        // viewProdutoContrato
        // 
        viewProdutoContrato.GridControl = gridProdutoContrato;
        viewProdutoContrato.Name = "viewProdutoContrato";
        viewProdutoContrato.OptionsBehavior.AutoPopulateColumns = false;
        viewProdutoContrato.OptionsDetail.EnableMasterViewMode = false;
        viewProdutoContrato.OptionsDetail.SmartDetailExpand = false;
        viewProdutoContrato.OptionsView.ColumnAutoWidth = false;
        viewProdutoContrato.OptionsView.ShowGroupPanel = false;
        // 
        // btCancelar
        // 
        btCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btCancelar.Location = new Point(93, 498);
        btCancelar.Name = "btCancelar";
        btCancelar.Size = new Size(75, 23);
        btCancelar.TabIndex = 7;
        btCancelar.Text = "Cancelar";
        btCancelar.Click += btCancelar_Click;
        // 
        // TaxaParcelamentoForm
        // 
        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(843, 533);
        Controls.Add(groupBox2);
        Controls.Add(btCancelar);
        Controls.Add(cmdOK);
        Controls.Add(gbExtratoAdquirente);
        Name = "TaxaParcelamentoForm";
        Text = "Parametrização de Taxas";
        gbExtratoAdquirente.ResumeLayout(false);
        ((ISupportInitialize)percentualTaxaDebitoEdit.Properties).EndInit();
        ((ISupportInitialize)grdTaxaparcelamento).EndInit();
        ((ISupportInitialize)viewTaxaParcelamento).EndInit();
        groupBox2.ResumeLayout(false);
        ((ISupportInitialize)gridProdutoContrato).EndInit();
        ((ISupportInitialize)viewProdutoContrato).EndInit();
        ResumeLayout(false);
    }
}
