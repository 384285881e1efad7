/*
 * Edits the settings of one card consolidator in a dialog. Its scalar options are bound to
 * checkboxes and edit boxes, and its operators, brands and adjustment reasons are edited in three
 * grids. The constructor loads the operators, builds the control bindings and grid columns, then
 * fills the screen from the entity. Each grid's data source is one of the entity's own lists, so
 * cell edits and rows added by the ValidatingEditor handlers land in those lists directly. Any
 * change puts the Ok button in update mode. Ok then copies control values back, validates, reads
 * the grid lists, drops incomplete rows and hands the entity to the contract service.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FluentValidation;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MotivoDeAjuste;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeAjuste;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using BoFormMode = Obberel.UI.BoFormMode;
using Button = Obberel.UI.Button;
using CheckBox = Obberel.UI.CheckBox;
using DataGrid = Obberel.UI.DataGrid;
using EditText = Obberel.UI.EditText;
using Form = Obberel.UI.Form;
using StaticText = Obberel.UI.StaticText;
using TabControl = Obberel.UI.TabControl;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

#endregion

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos;

public partial class ConsolidadorDeCartaoForm : Form
{
    /// <summary>
    /// Loaded once in the constructor, sorted by Codigo converted to int. The same list is the data
    /// source of the operators grid and the combo source of the Operadora column in both the
    /// reasons grid and the brands grid, so it must exist before the grids are formatted.
    /// </summary>
    private readonly List<OperadoraDeCartao> _operadoras;
    private readonly IServicoDeContratoDeCartaoDeCredito _servicoDeContratoDeCartaoDeCredito;
    private readonly ITodasAsBandeiras _todasAsBandeiras;
    private readonly ITodosMotivosDeAjuste _todosMotivosDeAjuste;
    private readonly ITodosTiposDeAjuste _tiposDeAjuste;
    private readonly IEmpresaLogada _empresaLogada;
    private readonly IValidator<ConsolidadorDeCartao> _validatorConsolidadorCartao;
    private CheckBox chkEstornarTarifaNoAjusteDebito;
    private Button cmdOk;
    private StaticText staticText3;
    private EditText txtContract;
    private EditText txtContractDescription;
    /// <summary>
    /// Binding between entity properties and controls, created in FormatarControles. It is null
    /// until then, and both PreencherTela and PreencherPropriedades go through it.
    /// </summary>
    private IFormulario<ConsolidadorDeCartao> _consolidadorDeCartaoForm;
    private Button cmdCancel;
    private CheckBox chkNaoImportarDetalheDeVenda;
    private CheckBox chkPermitirAlterarMovimentoCartao;
    private CheckBox chkImportacaoPeloServico;
    private ChooseButton cmdSelecDir;
    /// <summary>
    /// The entity being edited. Its fields and lists are changed in place, and its list properties
    /// are reassigned when the screen is filled and again on save.
    /// </summary>
    private readonly ConsolidadorDeCartao _consolidadorDeCartao;
    private EditText diretorioRetornoEdit;
    private StaticText directorioRetornoStatic;
    private TabControl accountDeterminationTabControl;
    private DevExpress.XtraTab.XtraTabPage tabOperadoras;
    private DevExpress.XtraTab.XtraTabPage tabBandeiras;
    private DevExpress.XtraTab.XtraTabPage tabMotivoAjuste;
    private DataGrid grdMotivos;
    private GridView viewMotivos;
    private GridView gridView1;
    private DataGrid grdOperadora;
    private GridView viewOperadora;
    private DataGrid grdBandeira;
    private GridView viewBandeira;
    private Button cmdLog;
    private CheckBox chkConciliarPeloServico;
    private EditText diasParaConciliacaoAutomaticaEdit;
    private StaticText diasParaConciliacaoAutomaticaLabel;
    private CheckBox chkNaoValidarDataNaConciliacao;
    private CheckBox chkUsarContaContabilMotivoAjuste;
    private CheckBox chkAgruparParcelaLiquidada;

    public ConsolidadorDeCartaoForm(ConsolidadorDeCartao consolidadorDeCartao,
        BoFormMode formMode,
        ITodosTiposDeAjuste tiposDeAjuste,
        ITodosMotivosDeAjuste todosMotivosDeAjuste,
        ITodasAsOperadoras todasAsOperadoras,
        IServicoDeContratoDeCartaoDeCredito servicoDeContratoDeCartaoDeCredito,
        ITodasAsBandeiras todasAsBandeiras,
        IEmpresaLogada empresaLogada,
        IValidator<ConsolidadorDeCartao> validatorConsolidadorCartao
        )
    {
        _consolidadorDeCartao = consolidadorDeCartao;
        _tiposDeAjuste = tiposDeAjuste;
        _todosMotivosDeAjuste = todosMotivosDeAjuste;
        _servicoDeContratoDeCartaoDeCredito = servicoDeContratoDeCartaoDeCredito;
        _todasAsBandeiras = todasAsBandeiras;
        _empresaLogada = empresaLogada;
        _validatorConsolidadorCartao = validatorConsolidadorCartao;
        // The designer must create the controls before any handler is attached or any binding
        // refers to them.
        InitializeComponent();
        // Attached before PreencherControles, so a change to Checked made while the screen is
        // filled also shows or hides the days fields, which the designer leaves hidden.
        chkConciliarPeloServico.CheckedChanged += ChkConciliarPeloServico_CheckedChanged;
        UpdateFormMode(cmdOk, formMode);
        // This must run before FormatarControles, because the Operadora combo columns of the
        // reasons and brands grids take their items from this list.
        _operadoras = todasAsOperadoras.ObterTodasPor(_consolidadorDeCartao.Codigo).OrderBy(x => x.Codigo.To<int>())
            .ToList();
        // Bindings and columns must exist before PreencherControles, which fills the screen
        // through _consolidadorDeCartaoForm and assigns the grid data sources.
        FormatarControles();
        PreencherControles();
        cmdLog.Click += cmdLog_Click;
    }

    private void ChkConciliarPeloServico_CheckedChanged(object sender, EventArgs e)
    {
        // Any sender that is not the Obberel CheckBox is ignored.
        if (sender is not CheckBox control) return;

        // The chained assignment shows or hides the days edit and its label together, so the two
        // stay in step with the checkbox.
        diasParaConciliacaoAutomaticaEdit.Visible =
            diasParaConciliacaoAutomaticaLabel.Visible = control.Checked;
    }

    private void FormatarControles()
    {
        // Each Para call ties one ConsolidadorDeCartao property to a control. The chain's result
        // is kept so the screen can later be filled from the entity and read back into it.
        _consolidadorDeCartaoForm = this.DefinirControlesPara<ConsolidadorDeCartao>()
            .Para(c => c.Codigo, txtContract)
            .Para(c => c.Nome, txtContractDescription)
            .Para(c => c.NaoImportarDetalheDeVenda, chkNaoImportarDetalheDeVenda)
            .Para(c => c.PermitirAlterarMovimentoCartao, chkPermitirAlterarMovimentoCartao)
            .Para(c => c.ImportacaoPeloServico, chkImportacaoPeloServico)
            .Para(c => c.ConciliarPeloServico, chkConciliarPeloServico)
            .Para(c => c.DiasParaConciliacaoAutomatica, diasParaConciliacaoAutomaticaEdit)
            .Para(c => c.DiretorioParaRetorno, diretorioRetornoEdit)
            .Para(c => c.UsarContaContabilMotivoAjuste, chkUsarContaContabilMotivoAjuste)
            .Para(c => c.NaoValidarDataNaConciliacao, chkNaoValidarDataNaConciliacao)
            .Para(c => c.AgruparParcelaLiquidada, chkAgruparParcelaLiquidada)
            .Para(c => c.EstornarTarifaNoAjusteDebito, chkEstornarTarifaNoAjusteDebito);

        FormatarGridMotivos();
        FormatarGridOperadoras();
        FormatarGridBandeiras();
        // Any change in a bound control moves the form to update mode, so Ok saves instead of
        // simply closing.
        _consolidadorDeCartaoForm.AdicionarControleDeAlteracao((_, _) => AtualizarModoParaUpdate());
    }


    private void FormatarGridMotivos()
    {
        // The adjustment types offered in the Tipo de Ajuste combo are those returned for this
        // consolidator's code.
        var listaDeTipoDeAjuste = _tiposDeAjuste.ObterPor(_consolidadorDeCartao.Codigo);

        viewMotivos
            .DefinirColunasCom<MotivoDeAjusteDaOperadora>()
            .IncluirCampo(p => p.Codigo, "Código").PermitirEdicao()
            .IncluirCampo(p => p.Descricao, "Descrição").PermitirEdicao()
            .IncluirCampo(p => p.OperadoraCodigo, "Operadora").ComoCombo(_operadoras, c => c.Codigo, c => c.Nome)
            .PermitirEdicao()
            .IncluirCampo(p => p.TipoDeAjuste, "Tipo de Ajuste")
            .ComoCombo(listaDeTipoDeAjuste, x => x.Codigo, x => x.Descricao)
            .PermitirEdicao()
            .IncluirCampo(p => p.ContaContabil, "Conta Contábil")
            .PermitirEdicao()
            .IncluirCampo(p => p.ContaContabilNome, "Nome da Conta Contábil")
            .PermitirEdicao()
            .IncluirCampo(p => p.ContaContabilContraPartida, "Conta Contábil Contrapartida")
            .PermitirEdicao()
            .IncluirCampo(p => p.ContaContabilContraPartidaNome, "Nome da Conta Contábil Contrapartida")
            .PermitirEdicao();

        // Both columns of each pair open the same chart-of-accounts selection list. The pairs are
        // the account code with its name, and the offset account code with its name. Choosing from
        // either column of a pair writes both the code and the name.
        var listaContasContabeisSelecao = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();
        var listaContasContabeisParam = new ListaDeSelecaoParametroSboContaContabil(nameof(ContaContabilDoSap.Codigo));
        var listaContasContabeisParamNome =
            new ListaDeSelecaoParametroSboContaContabil(nameof(ContaContabilDoSap.Codigo));

        var colunaCodigoDoSap = viewMotivos.Columns[nameof(MotivoDeAjusteDaOperadora.ContaContabil)];
        colunaCodigoDoSap
            .CriarListaDeSelecaoPara(viewMotivos, this, listaContasContabeisSelecao, listaContasContabeisParam,
                aposSelecionar: AposSelecionarContaContabil);

        var colunaCodigoDoSapNome = viewMotivos.Columns[nameof(MotivoDeAjusteDaOperadora.ContaContabilNome)];
        colunaCodigoDoSapNome
            .CriarListaDeSelecaoPara(viewMotivos, this, listaContasContabeisSelecao, listaContasContabeisParamNome,
                aposSelecionar: AposSelecionarContaContabil);

        var colunaCodigoDoSapContraPartida =
            viewMotivos.Columns[nameof(MotivoDeAjusteDaOperadora.ContaContabilContraPartida)];
        colunaCodigoDoSapContraPartida
            .CriarListaDeSelecaoPara(viewMotivos, this, listaContasContabeisSelecao, listaContasContabeisParam,
                aposSelecionar: AposSelecionarContaContabilContraPartida);

        var colunaCodigoDoSapNomeContraPartida =
            viewMotivos.Columns[nameof(MotivoDeAjusteDaOperadora.ContaContabilContraPartidaNome)];
        colunaCodigoDoSapNomeContraPartida
            .CriarListaDeSelecaoPara(viewMotivos, this, listaContasContabeisSelecao, listaContasContabeisParamNome,
                aposSelecionar: AposSelecionarContaContabilContraPartida);

        // Deleting a row, editing a cell, or validating an editor all lead back to this grid. The
        // first two only switch to update mode. ValidatingEditor also turns a value typed into the
        // new-item row into a real row.
        viewMotivos.IncluirMenuDeExclusao((_, _) => AtualizarModoParaUpdate());
        viewMotivos.CellValueChanged += (_, _) => AtualizarModoParaUpdate();
        viewMotivos.ValidatingEditor += MotivoAjuste_EditValueChanged;
    }

    private void AposSelecionarContaContabilContraPartida(object arg1,
        ListaDeSelecaoEventArg<ContaContabilDoSap> contaContabilArg)
    {
        try
        {
            // Nothing is written when the selection list closes without a chosen account.
            if (contaContabilArg.ObjetoSelecionado is null) return;

            var contas = (MotivoDeAjusteDaOperadora)viewMotivos.GetFocusedRow();
            // When no row is focused, a new reason is created and added to the entity's list. That
            // list is the grid's data source after PreencherControles, so the new row shows up on
            // refresh.
            if (contas is null)
            {
                contas = new MotivoDeAjusteDaOperadora();
                _consolidadorDeCartao.MotivosAjustes.Add(contas);
            }

            // Code and name are written together, so the two columns always show the same account.
            contas.ContaContabilContraPartida = contaContabilArg.ObjetoSelecionado.Codigo;
            contas.ContaContabilContraPartidaNome = contaContabilArg.ObjetoSelecionado.Nome;
            viewMotivos.RefreshData();
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }

    private void FormatarGridOperadoras()
    {
        // Operator columns are all editable. The rows come from _operadoras, which is also the
        // combo source in the other two grids.
        viewOperadora
            .DefinirColunasCom<OperadoraDeCartao>()
            .IncluirCampo(p => p.Codigo, "Código").PermitirEdicao()
            .IncluirCampo(p => p.Nome, "Nome").PermitirEdicao()
            .IncluirCampo(p => p.CodigoExterno, "Código Externo").PermitirEdicao();
        viewOperadora.IncluirMenuDeExclusao((_, _) => AtualizarModoParaUpdate());
        viewOperadora.CellValueChanged += (_, _) => AtualizarModoParaUpdate();
        viewOperadora.ValidatingEditor += Operadora_EditValueChanged;
    }

    private void FormatarGridBandeiras()
    {
        // The Operadora column stores OperadoraCodigo but shows the operator's Nome from
        // _operadoras.
        viewBandeira
            .DefinirColunasCom<BandeiraDaOperadora>()
            .IncluirCampo(p => p.Codigo, "Código").PermitirEdicao()
            .IncluirCampo(p => p.Descricao, "Nome").PermitirEdicao()
            .IncluirCampo(p => p.OperadoraCodigo, "Operadora").ComoCombo(_operadoras, c => c.Codigo, c => c.Nome)
            .PermitirEdicao()
            .IncluirCampo(p => p.CodigoExterno, "Código Externo").PermitirEdicao();
        viewBandeira.IncluirMenuDeExclusao((_, _) => AtualizarModoParaUpdate());
        viewBandeira.CellValueChanged += (_, _) => AtualizarModoParaUpdate();
        viewBandeira.ValidatingEditor += Bandeira_EditValueChanged;
    }

    private void AposSelecionarContaContabil(object arg1,
        ListaDeSelecaoEventArg<ContaContabilDoSap> contaContabilArg)
    {
        try
        {
            // Same flow as the offset-account handler, except that the main account code and name
            // are filled.
            if (contaContabilArg.ObjetoSelecionado is null) return;

            var contas = (MotivoDeAjusteDaOperadora)viewMotivos.GetFocusedRow();
            if (contas is null)
            {
                contas = new MotivoDeAjusteDaOperadora();
                _consolidadorDeCartao.MotivosAjustes.Add(contas);
            }

            contas.ContaContabil = contaContabilArg.ObjetoSelecionado.Codigo;
            contas.ContaContabilNome = contaContabilArg.ObjetoSelecionado.Nome;
            viewMotivos.RefreshData();
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }

    /// <summary>
    /// Wired to ValidatingEditor. It commits the value typed into the new-item row, which does not
    /// yet hold a MotivoDeAjusteDaOperadora.
    /// </summary>
    private void MotivoAjuste_EditValueChanged(object sender, EventArgs e)
    {
        try
        {
            var row = viewMotivos.GetRow(viewMotivos.FocusedRowHandle);
            // An existing row is left to the grid's own binding. Only a focused row that is not
            // yet a reason goes on.
            if (row is MotivoDeAjusteDaOperadora) return;

            var propriedadeNome = viewMotivos?.FocusedColumn.FieldName;
            if (propriedadeNome is null) return;
            // Only the grid's validate-editor arguments carry the typed value. A null value adds
            // no row.
            if (e is not BaseContainerValidateEditorEventArgs args) return;
            var propriedadeValor = args.Value;
            if (propriedadeValor is null) return;

            viewMotivos.SetFocusedValue(propriedadeValor);

            // Example: with three reasons listed, typing "07" in Código on the new-item row
            // appends a fourth reason whose Codigo is "07". Count becomes 4, and the row at handle
            // 3 then gets focus.
            AdicionarNovaFilialNaGridMotivoAjuste(propriedadeNome, propriedadeValor);
            viewMotivos.RefreshData();
            var motivoDeAjusteDaOperadoras =
                viewMotivos.GridControl.DataSource as List<MotivoDeAjusteDaOperadora>;
            if (motivoDeAjusteDaOperadoras is not null)
                viewMotivos.FocusedRowHandle = motivoDeAjusteDaOperadoras.Count - 1;
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }

    /// <summary>
    /// Builds one new item with just the edited property set, found by reflection from the column's
    /// FieldName.
    /// </summary>
    private void AdicionarNovaFilialNaGridMotivoAjuste(string propriedadeNome, object? propriedadeValor)
    {
        var motivoDeAjusteDaOperadora = new MotivoDeAjusteDaOperadora();
        var propertyInfo = motivoDeAjusteDaOperadora.GetType()
            .GetProperty(propriedadeNome, BindingFlags.Public | BindingFlags.Instance);

        // A field name with no matching public instance property adds nothing. A value of the
        // wrong type makes SetValue throw, and the caller shows the error.
        if (propertyInfo is null) return;
        propertyInfo.SetValue(motivoDeAjusteDaOperadora, propriedadeValor, null);
        // The row is added only when the data source is a List of this type. Otherwise the new
        // object is discarded.
        var contasOrigem = viewMotivos.GridControl.DataSource as List<MotivoDeAjusteDaOperadora>;
        contasOrigem?.Add(motivoDeAjusteDaOperadora);
    }

    /// <summary>
    /// Same new-row flow as the reasons grid, applied to operators. An added operator goes into
    /// _operadoras, because that list is this grid's data source.
    /// </summary>
    private void Operadora_EditValueChanged(object sender, EventArgs e)
    {
        try
        {
            var row = viewOperadora.GetRow(viewOperadora.FocusedRowHandle);
            if (row is OperadoraDeCartao) return;

            var propriedadeNome = viewOperadora?.FocusedColumn.FieldName;
            if (propriedadeNome is null) return;
            if (e is not BaseContainerValidateEditorEventArgs args) return;
            var propriedadeValor = args.Value;
            if (propriedadeValor is null) return;

            viewOperadora.SetFocusedValue(propriedadeValor);

            AdicionarNovaFilialNaGridOperadora(propriedadeNome, propriedadeValor);
            viewOperadora.RefreshData();
            var operadoras =
                viewOperadora.GridControl.DataSource as List<OperadoraDeCartao>;
            if (operadoras is not null)
                viewOperadora.FocusedRowHandle = operadoras.Count - 1;
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }

    /// <summary>
    /// Same new-row flow as the reasons grid, applied to brands.
    /// </summary>
    private void Bandeira_EditValueChanged(object sender, EventArgs e)
    {
        try
        {
            var row = viewBandeira.GetRow(viewBandeira.FocusedRowHandle);
            if (row is BandeiraDaOperadora) return;

            var propriedadeNome = viewBandeira?.FocusedColumn.FieldName;
            if (propriedadeNome is null) return;
            if (e is not BaseContainerValidateEditorEventArgs args) return;
            var propriedadeValor = args.Value;
            if (propriedadeValor is null) return;

            viewBandeira.SetFocusedValue(propriedadeValor);

            AdicionarNovaFilialNaGridBandeira(propriedadeNome, propriedadeValor);
            viewBandeira.RefreshData();
            var bandeiras =
                viewBandeira.GridControl.DataSource as List<BandeiraDaOperadora>;
            if (bandeiras is not null)
                viewBandeira.FocusedRowHandle = bandeiras.Count - 1;
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }

    /// <summary>
    /// Reflection-based creation of a new operator, with the same rules as the reasons grid: an
    /// unknown field adds nothing, and only a List data source receives the row.
    /// </summary>
    private void AdicionarNovaFilialNaGridOperadora(string propriedadeNome, object? propriedadeValor)
    {
        var operadoraDeCartao = new OperadoraDeCartao();
        var propertyInfo = operadoraDeCartao.GetType()
            .GetProperty(propriedadeNome, BindingFlags.Public | BindingFlags.Instance);

        if (propertyInfo is null) return;
        propertyInfo.SetValue(operadoraDeCartao, propriedadeValor, null);
        var contasOrigem = viewOperadora.GridControl.DataSource as List<OperadoraDeCartao>;
        contasOrigem?.Add(operadoraDeCartao);
    }
    /// <summary>
    /// Reflection-based creation of a new brand, with the same rules as the other two grids.
    /// </summary>
    private void AdicionarNovaFilialNaGridBandeira(string propriedadeNome, object? propriedadeValor)
    {
        var bandeiraDaOperadora = new BandeiraDaOperadora();
        var propertyInfo = bandeiraDaOperadora.GetType()
            .GetProperty(propriedadeNome, BindingFlags.Public | BindingFlags.Instance);

        if (propertyInfo is null) return;
        propertyInfo.SetValue(bandeiraDaOperadora, propriedadeValor, null);
        var contasOrigem = viewBandeira.GridControl.DataSource as List<BandeiraDaOperadora>;
        contasOrigem?.Add(bandeiraDaOperadora);
    }

    /// <summary>
    /// Shared target of every change notification on the form. Errors while switching mode are
    /// shown rather than thrown.
    /// </summary>
    private void AtualizarModoParaUpdate()
    {
        try
        {
            UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }

    private void PreencherControles()
    {
        // Fills the bound controls first. The lists are then fetched for this consolidator's code.
        _consolidadorDeCartaoForm.PreencherTela(_consolidadorDeCartao);
        var todosMotivosDeAjustes = _todosMotivosDeAjuste.ObterPorConsolidador(_consolidadorDeCartao.Codigo);
        var bandeiras = _todasAsBandeiras.ObterPorConsoliador(_consolidadorDeCartao.Codigo);

        // The return directory and its chooser are enabled only when the communication type is
        // Arquivo.
        diretorioRetornoEdit.Enabled = cmdSelecDir.Enabled =
            _consolidadorDeCartao.TipoDeComunicacaoEnum == TipoDeComunicacaoEnum.Arquivo;

        // The entity's lists and the grid data sources are set to the same list objects. After
        // this, grid edits change the entity without any copying.
        _consolidadorDeCartao.MotivosAjustes = todosMotivosDeAjustes;
        _consolidadorDeCartao.Operadoras = _operadoras;
        _consolidadorDeCartao.Bandeiras = bandeiras;

        grdMotivos.DataSource = _consolidadorDeCartao.MotivosAjustes;
        viewMotivos.BestFitColumns();

        grdOperadora.DataSource = _consolidadorDeCartao.Operadoras;
        viewOperadora.BestFitColumns();

        grdBandeira.DataSource = _consolidadorDeCartao.Bandeiras;
        viewBandeira.BestFitColumns();
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
        try
        {
            // In OK mode nothing is pending, so Ok just closes the dialog with an OK result.
            if (FormMode == BoFormMode.fm_OK_MODE)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // Answering No leaves the form in update mode with all edits kept.
            if (MessageBox(
                    "Deseja salvar as alterações do Consolidador selecionado?",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No) return;

            // Control values are copied into the entity before validation. A failed
            // ValidateAndThrow throws, the catch shows the message, and nothing is saved.
            _consolidadorDeCartaoForm.PreencherPropriedades(_consolidadorDeCartao);
            // The validator runs before the grid lists are read back and filtered, so it sees
            // whichever lists the entity holds at this point.
            _validatorConsolidadorCartao.ValidateAndThrow(_consolidadorDeCartao);
            PreencherOperadoras();
            PreencherBandeiras();
            PreencherMotivosAjuste();
            // Only after a successful save does the form return to OK mode, so the next Ok click
            // closes the dialog.
            _servicoDeContratoDeCartaoDeCredito.AtualizarConsolidador(_consolidadorDeCartao);

            UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }

    private void PreencherMotivosAjuste()
    {
        // The grid's current list is read back, including rows added through ValidatingEditor.
        // Incomplete rows are then dropped.
        var lista = grdMotivos.DataSource as List<MotivoDeAjusteDaOperadora>;

        _consolidadorDeCartao.MotivosAjustes = lista;
        RemoverLinhasMotivoAjusteInvalidas();
    }

    private void PreencherOperadoras()
    {
        // Operator rows are read back from the grid, and rows missing a code or name are then
        // dropped.
        var lista = grdOperadora.DataSource as List<OperadoraDeCartao>;

        _consolidadorDeCartao.Operadoras = lista;
        RemoverLinhasOperadorasInvalidas();
    }

    private void PreencherBandeiras()
    {
        // Brand rows are read back from the grid, and rows missing a code, name or operator are
        // then dropped.
        var lista = grdBandeira.DataSource as List<BandeiraDaOperadora>;

        _consolidadorDeCartao.Bandeiras = lista;
        RemoverLinhasBandeirasInvalidas();
    }

    private void RemoverLinhasMotivoAjusteInvalidas()
    {
        var linhasInvalidas = new List<MotivoDeAjusteDaOperadora>();
        // linhasInvalidas collects the rows that are kept. Example: reasons ("1","Taxa") and
        // ("","Aluguel") leave only ("1","Taxa"). The new list replaces the entity's, while the
        // grid keeps its own list and still shows the dropped row.
        foreach (var contas in _consolidadorDeCartao.MotivosAjustes)
        {
            if (string.IsNullOrEmpty(contas.Codigo) || string.IsNullOrEmpty(contas.Descricao)) continue;

            linhasInvalidas.Add(contas);
        }

        _consolidadorDeCartao.MotivosAjustes = linhasInvalidas;
    }

    private void RemoverLinhasOperadorasInvalidas()
    {
        var linhasInvalidas = new List<OperadoraDeCartao>();
        // Keeps operators that have both Codigo and Nome. Empty or null values in either field
        // drop the row.
        foreach (var operadora in _consolidadorDeCartao.Operadoras)
        {
            if (string.IsNullOrEmpty(operadora.Codigo) || string.IsNullOrEmpty(operadora.Nome)) continue;

            linhasInvalidas.Add(operadora);
        }

        _consolidadorDeCartao.Operadoras = linhasInvalidas;
    }

    private void RemoverLinhasBandeirasInvalidas()
    {
        var linhasInvalidas = new List<BandeiraDaOperadora>();
        // Brands need an operator code as well as a code and a description to be kept.
        foreach (var bandeira in _consolidadorDeCartao.Bandeiras)
        {
            if (string.IsNullOrEmpty(bandeira.Codigo) || string.IsNullOrEmpty(bandeira.Descricao) ||
                string.IsNullOrEmpty(bandeira.OperadoraCodigo)) continue;

            linhasInvalidas.Add(bandeira);
        }

        _consolidadorDeCartao.Bandeiras = linhasInvalidas;
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        try
        {
            // Closes with a Cancel result and saves nothing. Changes already made to the entity's
            // lists through the grids stay in those lists.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex, false);
        }
    }

    private void SelecionarDiretorioEdit_Click(object sender, EventArgs e)
    {
        try
        {
            // The dialog opens at the directory currently typed. Only a confirmed choice replaces
            // the text.
            var folderBrowserDialog = new FolderBrowserDialog
            {
                SelectedPath = diretorioRetornoEdit.Text
            };

            if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK) return;

            diretorioRetornoEdit.Text = folderBrowserDialog.SelectedPath;
        }
        catch (Exception exception)
        {
            this.ShowMessageError(exception, false);
        }
    }

    private void cmdLog_Click(object sender, EventArgs e)
    {
        try
        {
            // With no consolidator there is nothing to filter by, so no log window opens.
            if (_consolidadorDeCartao is null) return;

            VisualizarLog(_consolidadorDeCartao);
        }
        catch (Exception exception)
        {
            this.ShowMessageError(exception, false);
        }
    }

    private void VisualizarLog(ConsolidadorDeCartao consolidadorDeCartao)
    {
        // The filter narrows the log to the logged-in company database, the ConsolidadorDeCartao
        // class and this consolidator's code. Example origin text: code 5 named Principal gives
        // "Configurações do Consolidador : 5 - Principal".
        var filtroLogCadastro = new FiltroLogCadastro
        {
            Ambiente = _empresaLogada.CompanyDb,
            Classe = nameof(ConsolidadorDeCartao),
            Objeto = consolidadorDeCartao.Codigo.ToString(),
            Origem = $"Configurações do Consolidador : {consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}"
        };

        // The log list form is resolved with the filter passed as the named argument
        // filtroLogCadastro, then shown modally over this dialog.
        var form = this.Resolve<LogsCadastro.FormLogCadastroList>(new KeyValuePair<string, object>(
            "filtroLogCadastro", filtroLogCadastro));
        form.ShowDialog(this);
    }
}
