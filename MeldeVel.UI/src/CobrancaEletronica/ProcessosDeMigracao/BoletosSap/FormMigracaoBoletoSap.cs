/*
 * Lists SAP receivable boletos matching the filters on screen and migrates the rows the user
 * selects. The constructor resolves every service and picks the current company from the logged
 * database. It then fills the filter controls in a fixed order, because the branch combo and the
 * payment methods depend on fields set before them. `_empresaLocalSelecionada` is shared state:
 * payment methods, listing and the linked-object arrows all depend on it. The grid's row
 * selection, kept in step with its checkbox column, feeds both the running total label and
 * `cmdProcessar_Click`, which runs the migration service on a `BackgroundWorker` behind a modal
 * progress form, shows any per-boleto failures, then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using MeldeVel.Dominio;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
using MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using AppExtentions = MeldeVel.UI.AppExtentions;
using BoMessageTime = Obberel.UI.BoMessageTime;
using BoSearchKey = Obberel.UI.BoSearchKey;
using BoStatusBarMessageType = Obberel.UI.BoStatusBarMessageType;
using DefaultBoolean = DevExpress.Utils.DefaultBoolean;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using TextEditStyles = DevExpress.XtraEditors.Controls.TextEditStyles;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.UI.CobrancaEletronica.ProcessosDeMigracao.BoletosSap;

public partial class FormMigracaoBoletoSap : Obberel.UI.Form
{
    /// <summary>
    /// Migration process given by the caller; it is passed to the processing service and used to
    /// build the title of the failure screen.
    /// </summary>
    private readonly ProcessoDeMigracao _processoDeMigracao;
    private readonly ConfiguracaoGeral _configuracaoGeral;
    /// <summary>
    /// Current company. The constructor sets it, a selection-list pick replaces it and
    /// `LimparFiltros` resets it. Listing and payment-method loading throw when it is null, and
    /// both linked-object handlers refuse to open anything when its database differs from the
    /// logged one.
    /// </summary>
    private EmpresaLocal _empresaLocalSelecionada;
    private readonly IEmpresaLocalLogada _empresaLocalLogada;
    /// <summary>
    /// Loaded once in the constructor, which throws when it is empty; used to resolve the current
    /// company and to look up a company by the code typed in `txtCodCompany`.
    /// </summary>
    private readonly List<EmpresaLocal> _empresasLocals;
    private readonly ITodasAsFormasDePagamento _todasAsFormasDepagamento;
    private readonly ITodosOsEnumeradores _todosOsEnumeradores;
    private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
    private readonly ITodasAsFiliais _todasAsFiliais;
    /// <summary>
    /// Boleto document types used as the value/description pairs of the grid's "Tipo de Documento"
    /// combo column.
    /// </summary>
    private readonly List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> _tipoDeDocumentoDeBoleto;
    private readonly IServicoDeMigracaoDeDados _servicoDeMigracaoDeDados;
    /// <summary>
    /// True only when the general parameter asks for it and the company details report multiple
    /// branches enabled; it narrows the branch combo and the branch filter to the user's branches.
    /// </summary>
    private readonly bool _exibirSomenteTituloFilialUsuario;
    /// <summary>
    /// Branches assigned to the connected user plus an extra branch code 0; stays an empty list
    /// when the restriction flag is false.
    /// </summary>
    private List<FilialUsuario> _filiaisUsuario;
    private readonly IUsuarioConectado _usuarioConectado;
    private IPermissao _permissao;
    /// <summary>
    /// Status keys and labels shared by three places: the status checked combo, the grid's status
    /// combo column, and the default status filter used when nothing is checked.
    /// </summary>
    private readonly List<KeyValuePair<string, string>> _statusIds = new()
    {
        new KeyValuePair<string, string>("G", "Gerado"),
        new KeyValuePair<string, string>("D", "Confirmado")
    };
    /// <summary>
    /// Branches last loaded into `cboBplId`; rebuilt on every call to `FormatarComboFilial`.
    /// </summary>
    private List<Filial> _listaDeFilial = [];

    #region Construtores

    public FormMigracaoBoletoSap(ProcessoDeMigracao processoDeMigracao)
    {
        // Runs before the try block so every control exists even if service resolution below
        // fails.
        InitializeComponent();

        // Any failure while building the form is reported on the status bar instead of being
        // thrown, so the form still opens with whatever fields were already set.
        try
        {
            _processoDeMigracao = processoDeMigracao;
            var servicoDeConfiguracoesGerais = AppExtentions.Resolve<IServicoDeConfiguracoesGerais>(this);
            _empresaLocalLogada = AppExtentions.Resolve<IEmpresaLocalLogada>(this);
            var servicoDeEmpresaLocal = AppExtentions.Resolve<IServicoDeEmpresaLocal>(this);
            _empresasLocals = servicoDeEmpresaLocal.ObterTodas();
            _usuarioConectado = AppExtentions.Resolve<IUsuarioConectado>(this);

            if (!_empresasLocals.Any()) throw new Exception("Nenhuma empresa cadastrada no cadastro de empresas");
            // Ordering by `Codigo` makes the lowest code win when several companies share the
            // logged database; for codes 3 and 1 on the same database, company 1 is chosen.
            _empresaLocalSelecionada =
                _empresasLocals
                    .OrderBy(x => x.Codigo)
                    .FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);

            if (_empresaLocalSelecionada is null)
                throw new Exception(message: "Nenhuma empresa cadastrada para o banco de dados" +
                                             " [" + _empresaLocalLogada.BancoDeDados + "] no cadastro de empresas");

            _todasAsFormasDepagamento = AppExtentions.Resolve<ITodasAsFormasDePagamento>(this);
            _configuracaoGeral = servicoDeConfiguracoesGerais.Obter();
            _todosOsEnumeradores = AppExtentions.Resolve<ITodosOsEnumeradores>(this);
            _detalhesDaEmpresa = AppExtentions.Resolve<IDetalhesDaEmpresa>(this);
            _todasAsFiliais = AppExtentions.Resolve<ITodasAsFiliais>(this);

            var todosOsEnumeradores = AppExtentions.Resolve<ITodosOsEnumeradores>(this);
            _tipoDeDocumentoDeBoleto = todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();
            _servicoDeMigracaoDeDados = AppExtentions.Resolve<IServicoDeMigracaoDeDados>(this);

            var parametroGeral = AppExtentions.Resolve<ITodosOsParametrosGerais>(this).Obter();
            _exibirSomenteTituloFilialUsuario = parametroGeral is not null && parametroGeral.ExibirSomenteTituloFilialUsuario;

            var detalheDaEmpresa = AppExtentions.Resolve<IDetalhesDaEmpresa>(this).Obter(null);
            // The flag stays true only if both the parameter and the multi-branch company setting
            // are on; a missing parameter or missing details turns it off.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario
                                                && detalheDaEmpresa is not null && detalheDaEmpresa.MultiplasFiliaisAtivada;

            // Order matters. `_filiaisUsuario` must exist before
            // `FormatarListaDeSelecaoDeEmpresa`, because setting the company code there fires
            // `txtCodCompany_EditValueChanged`, which builds the branch combo from that list.
            // Payment methods need the company chosen above.
            PreencherFilialUsuario();
            PreencherFiltros();
            FormatarListaDeSelecaoDeEmpresa();
            FormatarGridTipoDeObjeto();
            FormatarComboStatus();
            PreencherTipoDeObjeto();
            PreencherFormasDePagamento();
            FormatarGridDocumento();
        }
        catch (Exception exception)
        {
            // Errors appear as a status bar message rather than a dialog.
            ApplicationSAP.GetInstance().StatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }
    }

    #endregion

    #region Métodos de Suporte ao Form

    /// <summary>
    /// Builds the user's branch list used to filter both the branch combo and the listing.
    /// </summary>
    private void PreencherFilialUsuario()
    {
        _filiaisUsuario = [];
        // Without the restriction the list stays empty, and neither `FormatarComboFilial` nor
        // `PreencherDocumentos` reads it.
        if (!_exibirSomenteTituloFilialUsuario) return;

        _filiaisUsuario = AppExtentions.Resolve<ITodasFilialUsuario>(this).ObterPor(_usuarioConectado.UserName);

        // Branch code 0 is always appended when the restriction is active, so the listing filter
        // also admits code 0. The null-conditional skips this when the lookup returns null.
        _filiaisUsuario?.Add(new FilialUsuario
        {
            FilialCodigo = 0,
            UsuarioCodigo = _usuarioConectado.UserName
        });
    }

    /// <summary>
    /// Leaves all four date filters unbounded and defaults the posting date to today.
    /// </summary>
    private void PreencherFiltros()
    {
        txtDataDocIni.Text = "";
        txtDataDocFin.Text = "";
        txtVencimentoIni.Text = "";
        txtVencimentoFin.Text = "";
        txtDataLancamento.DateTime = DateTime.Today;
    }

    #endregion

    #region EmpresaLocal

    /// <summary>
    /// Code and name fields open the same company selection list, keyed by `Codigo` and
    /// `NomeDaEmpresa` respectively, and both call `AposSelecionarUmaEmpresa` when a company is
    /// picked.
    /// </summary>
    private void FormatarListaDeSelecaoDeEmpresa()
    {
        var todasListaDeSelecaoBusinessPartner = AppExtentions.Resolve<ITodasListaDeSelecao<EmpresaLocal>>(this);

        var parametroId = new ListaDeSelecaoParametroEmpresaLocal("Codigo");
        var parametroNome = new ListaDeSelecaoParametroEmpresaLocal("NomeDaEmpresa");

        txtCodCompany.CriarListaDeSelecaoPara(this, todasListaDeSelecaoBusinessPartner,
            parametroId,
            null,
            AposSelecionarUmaEmpresa);

        txtCompanyName.CriarListaDeSelecaoPara(this, todasListaDeSelecaoBusinessPartner,
            parametroNome,
            null,
            AposSelecionarUmaEmpresa);

        // When the configuration limits listing to the logged database, both fields are locked and
        // filled with the current company. Setting the code triggers
        // `txtCodCompany_EditValueChanged`, which fills the branch combo. Otherwise the fields
        // start empty and branches appear only after a pick.
        if (!_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada) return;
        txtCodCompany.Enabled = !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada;
        txtCompanyName.Enabled = !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada;
        txtCompanyName.EditValue = _empresaLocalSelecionada.NomeDaEmpresa;
        txtCodCompany.EditValue = _empresaLocalSelecionada.Codigo.ToString();
    }


    /// <summary>
    /// A pick with no object is ignored. Otherwise the current company changes, the code field
    /// update rebuilds the branch combo through its change handler, and payment methods are
    /// reloaded for the new database.
    /// </summary>
    private void AposSelecionarUmaEmpresa(object arg1, ListaDeSelecaoEventArg<EmpresaLocal> empresaArg)
    {
        try
        {
            if (empresaArg.ObjetoSelecionado is null) return;

            _empresaLocalSelecionada = empresaArg.ObjetoSelecionado;
            txtCodCompany.EditValue = empresaArg.ObjetoSelecionado.Codigo;
            txtCompanyName.EditValue = empresaArg.ObjetoSelecionado.NomeDaEmpresa;
            PreencherFormasDePagamento();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }

    #endregion

    #region Formas de Pagamento

    /// <summary>
    /// Rebuilds the payment combo for the current company's database, limited to automatic boleto
    /// payment methods.
    /// </summary>
    private void PreencherFormasDePagamento()
    {
        if (_empresaLocalSelecionada is null) throw new Exception(message: "Selecione a Empresa");

        cboPayCode.ValidValues.Clear();
        // The single-space entry means "all". `PreencherDocumentos` trims it to an empty string,
        // so selecting it sends no payment-method filter.
        cboPayCode.ValidValues.Add(value: " ", description: "Todas as Formas de Pagamento");

        var formasDePagamento = _todasAsFormasDepagamento.ObterPorTipo(
            TiposDaFormaDePagamento.IsAutomatica, MeiosDaFormaDePagamento.IsBoleto,
            _empresaLocalSelecionada.BancoDeDados);

        foreach (var formaDePagamento in formasDePagamento)
        {
            cboPayCode.ValidValues.Add(formaDePagamento.Codigo, formaDePagamento.Descricao);
        }

        // Always resets the choice to the "all" entry after a reload.
        cboPayCode.Select(" ", BoSearchKey.psk_ByValue);
    }

    #endregion

    #region Tipos de Documentos

    /// <summary>
    /// Shows code and description without headers and lets the user tick several document types;
    /// the ticked rows become the listing's type filter.
    /// </summary>
    private void FormatarGridTipoDeObjeto()
    {
        ViewObjType
            .DefinirColunasCom<ObjetoDeDocumento>()
            .IncluirCampo(c => c.Codigo, "Código", false)
            .IncluirCampo(c => c.Descricao, "Descrição", false)
            .MultiSelecaoComCheckBox();
    }

    /// <summary>
    ///     Preenche o GRid de objetos na tela
    /// </summary>
    private void PreencherGridDeObjetos(List<ObjetoDeDocumento> listaDeObjetos = null)
    {
        // With no argument the default list built from the enumerator is used.
        listaDeObjetos ??= ObterListaDeObjetosDeDocumento();
        grdObjType.DataSource = listaDeObjetos;
        ViewObjType.BestFitColumns();
        // Selects every row, so by default all document types are part of the filter.
        ViewObjType.SelectRange(0,ViewObjType.RowCount-1);
    }

    private List<ObjetoDeDocumento> ObterListaDeObjetosDeDocumento()
    {
        // `IsNenhum` and `Pagamento` are never offered as document types.
        var tiposNaoDisponiveis = new List<TipoDeDocumentoDeBoletoEnum>
        {
            TipoDeDocumentoDeBoletoEnum.IsNenhum,
            TipoDeDocumentoDeBoletoEnum.Pagamento
        };

        var objetos = new List<ObjetoDeDocumento>();

        var tiposDeDocumentoDeBoleto = _todosOsEnumeradores
            .ObterTodos<TipoDeDocumentoDeBoletoEnum>()
            .Where(x => !tiposNaoDisponiveis.Contains(x.ID));

        foreach (var tipoDeDocumentoDeBoletoEnum in tiposDeDocumentoDeBoleto)
        {
            // The enumerator ID is stored as an int code, and `PreencherDocumentos` sends that
            // code as the type filter.
            objetos.Add(new ObjetoDeDocumento {Codigo = (int) tipoDeDocumentoDeBoletoEnum.ID, Descricao = tipoDeDocumentoDeBoletoEnum.Description});
        }

        return objetos;
    }


    #endregion

    #region Documentos

    private void FormatarGridDocumento()
    {
        // Defines the boleto grid with a checkbox selection column and a footer showing the row
        // count under "Número" and the sum of "Valor do Boleto" with two decimals. Status and
        // document type map stored keys to descriptions, and the document and partner columns
        // carry arrows that open the linked object.
        docView.DefinirColunasCom<BoletoDoSap>()
            .MultiSelecaoComCheckBox()
            .ExibirRodape()
            .IncluirCampo(b => b.Numero, "Número").QuantidadeNoRodape()
            .IncluirCampo(b => b.StatusId, "Status").ComoCombo(_statusIds, s => s.Key, s => s.Value)
            .IncluirCampo(b => b.Tipo, "Tipo")
            .IncluirCampo(b => b.DocumentoTipo, "Tipo de Documento").ComoCombo(_tipoDeDocumentoDeBoleto, t => t.Value, t => t.Description)
            .IncluirCampo(b => b.DocumentoId, "Documento").ComSetaLaranja(ViewDocDocumentoIdLinkedClick)
            .IncluirCampo(b => b.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(ViewDocParceiroCodigoLinkedClick)
            .IncluirCampo(b => b.ParceiroNome, "Nome Parceiro")
            .IncluirCampo(b => b.FormaDePagamentoNome, "Forma de Pagamento")
            .IncluirCampo(b => b.DataLancamento, "Data Lançamento").ComoData()
            .IncluirCampo(b => b.DataVencimento, "Vencimento").ComoData()
            .IncluirCampo(b => b.ValorBoleto, "Valor do Boleto").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(b => b.LinhaDigitavel, "Linha Digitável");
        docView.CreateMenuExport();
        // The selected rows' total is shown as the selection changes.
        docView.SelectionChanged += DocView_SelectionChanged;
    }

    /// <summary>
    /// Every selection change recomputes the count and total shown in `lblSumDocTotal`.
    /// </summary>
    private void DocView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        try
        {
            SomarTotalizador();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }

    /// <summary>
    /// Opens the business partner of the clicked cell, but only when the selected company is the
    /// logged one; otherwise it throws and the message is shown.
    /// </summary>
    private void ViewDocParceiroCodigoLinkedClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        try
        {
            if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                throw new Exception("A empresa do documento não é a empresa corrente!");

            var buttonEdit = (DevExpress.XtraEditors.ButtonEdit) sender;
            // The partner code is taken from the editor's previous value; an empty code does
            // nothing.
            var id = buttonEdit.OldEditValue.ToString();
            if (string.IsNullOrEmpty(id)) return;

            // The enum is converted to int and its absolute value is cast back to a linked-object
            // type, the same conversion used for the document link.
            var type = BoLinkedObject.lf_BusinessPartner.To<int>();

            var linkedButtonEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = (BoLinkedObject)Math.Abs(type),
                Values = new List<object> { id }
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }

    /// <summary>
    /// Opens the document of the focused row. The row's `DocumentoTipo`, as an absolute value,
    /// becomes the linked-object type and `DocumentoId` the key.
    /// </summary>
    private void ViewDocDocumentoIdLinkedClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        try
        {
            if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                throw new Exception("A empresa do documento não é a empresa corrente!");

            // Returns silently when no valid row has focus or the row is not a `BoletoDoSap`.
            if (!docView.IsValidRowHandle(docView.FocusedRowHandle)) return;
            var row = docView.GetRow(docView.FocusedRowHandle);

            var document = row as BoletoDoSap;

            if (document is null) return;
            var id = document.DocumentoId;
            var type = document.DocumentoTipo;

            var linkedButtonEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = (BoLinkedObject)Math.Abs(type),
                Values = new List<object> { id }
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }

    /// <summary>
    /// metodo responsavel por preencher o campo de tipos de objetos na tela
    /// </summary>

    private void PreencherTipoDeObjeto()
    {
        PreencherGridDeObjetos();
    }

    /// <summary>
    ///     Lista os MeldeVelDocumentos referente ao número da empresa
    /// </summary>
    private void cmdList_Click(object sender, EventArgs e)
    {
        try
        {
            // The wait cursor is restored in `finally` even on error. The list is cleared before
            // querying, so a failed query leaves the grid empty instead of showing stale rows.
            Cursor = Cursors.WaitCursor;
            LimparLista();
            PreencherDocumentos();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Builds a `FiltroBoletoSap` from every filter control, queries the migration service and
    /// binds the result, resetting the selection label. Throws when no company is selected.
    /// </summary>
    private void PreencherDocumentos()
    {
        if (_empresaLocalSelecionada is null)
        {
            throw new Exception("Selecione a empresa");
        }

        // Types come from the rows ticked in the document type grid; if none are ticked the list
        // is empty.
        var filtroDeDocumentoDeBoleto = new FiltroBoletoSap
        {
            DocumentoTipos = ObterTiposSelecionados().Select(o => o.Codigo).ToList(),
            FormaDePagamento = cboPayCode.Selected?.Value?.ToString()?.Trim() ?? ""
        };

        // Each date bound is set only when its field has text. Start dates are moved to
        // `FirstHour` and end dates to `LastHour`, so the same day in both fields covers that
        // whole day. The text is parsed by `Convert.ToDateTime`, which uses the current culture.
        if (!string.IsNullOrEmpty(txtDataDocIni.Text))
        {
            var dataDocumentoInicial = Convert.ToDateTime(txtDataDocIni.Text);
            filtroDeDocumentoDeBoleto.DataDocumentoInicial =
                dataDocumentoInicial.FirstHour();
        }

        if (!string.IsNullOrEmpty(txtDataDocFin.Text))
        {
            var dataDocumentoFinal = Convert.ToDateTime(txtDataDocFin.Text);
            filtroDeDocumentoDeBoleto.DataDocumentoFinal =
                dataDocumentoFinal.LastHour();
        }

        if (!string.IsNullOrEmpty(txtVencimentoIni.Text))
        {
            var vencimentoInicial = Convert.ToDateTime(txtVencimentoIni.Text);
            filtroDeDocumentoDeBoleto.VencimentoInicial =
                vencimentoInicial.FirstHour();
        }

        if (!string.IsNullOrEmpty(txtVencimentoFin.Text))
        {
            var vencimentoFinal = Convert.ToDateTime(txtVencimentoFin.Text);
            filtroDeDocumentoDeBoleto.VencimentoFinal =
                vencimentoFinal.LastHour();
        }

        // Checked status keys; when none is checked, every key in `_statusIds` is used, so "none"
        // behaves like "all".
        var listaDeDocumentoId = chkComboStatus.Properties.GetItems().GetCheckedValues()
            .Cast<string>()
            .ToList();

        if (!listaDeDocumentoId.Any())
        {
            listaDeDocumentoId.AddRange(_statusIds.Select(x => x.Key));
        }

        filtroDeDocumentoDeBoleto.StatusIds.AddRange(listaDeDocumentoId);


        // A missing branch selection counts as zero.
        var bplId = (cboBplId.Selected?.Value ?? decimal.Zero).To<int>();

        // A positive branch limits the listing to that branch. Otherwise, with the user
        // restriction on, every user branch (including the added code 0) is sent; with it off, no
        // branch filter is added.
        if (bplId > decimal.Zero)
        {
            filtroDeDocumentoDeBoleto.FilialIds.Add(bplId);
        }
        else if (_exibirSomenteTituloFilialUsuario)
        {
            filtroDeDocumentoDeBoleto.FilialIds = _filiaisUsuario.Select(f => f.FilialCodigo).ToList();
        }

        var boletosDoSaps = _servicoDeMigracaoDeDados.ObterBoletosReceberSap(filtroDeDocumentoDeBoleto);

        // Clearing the source first makes the grid drop the previous binding before the new list
        // is attached.
        docGrid.DataSource = null;
        docGrid.DataSource = boletosDoSaps;
        
        docView.BestFitColumns();
        // The new data has no selection yet, so the label shows zero boletos and zero total.
        AtualizarLabelDocumentosSelecionados(0);

        if (boletosDoSaps.Count == 0)
        {
            SetTextOnStatusBar("Não encontrado registros!", BoMessageTime.bmt_Medium);
        }
    }
    
    /// <summary>
    /// For example, 3 boletos totalling 1234.5 display as "Boletos Selecionados: 3 Total R$ :
    /// 1,234.50 "; the `N2` separators follow the current culture.
    /// </summary>
    private void AtualizarLabelDocumentosSelecionados(int totalDocSel, decimal sumTotal = 0)
        => lblSumDocTotal.Text = $"Boletos Selecionados: {totalDocSel} Total R$ :  {sumTotal.ToString("N2")} ";


    /// <summary>
    /// Collects the document types whose rows are selected in the type grid; rows that are not
    /// `ObjetoDeDocumento` are skipped.
    /// </summary>
    private List<ObjetoDeDocumento> ObterTiposSelecionados()
    {
        var rows = ViewObjType.GetSelectedRows();
        List<ObjetoDeDocumento> documentos = new();
        foreach (var row in rows)
        {
            if (ViewObjType.GetRow(row) is not ObjetoDeDocumento objetoDeDocumento)
                continue;

            documentos.Add(objetoDeDocumento);
        }

        return documentos;
    }

    #endregion
    
    /// <summary>
    /// Replacing the items checks every status again, which is why `LimparFiltros` calls this to
    /// reset the status filter. Errors are shown instead of thrown.
    /// </summary>
    private void FormatarComboStatus()
    {
        try
        {
            chkComboStatus.Properties.Items.Clear();
            var items = ObterBoletoStatusCheckedListBox();

            chkComboStatus.Properties.Items.AddRange(items);
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }
    
    /// <summary>
    /// Builds one enabled, checked item per entry in `_statusIds`, with the key as value and the
    /// label as description.
    /// </summary>
    private CheckedListBoxItem[] ObterBoletoStatusCheckedListBox()
    {
        List<CheckedListBoxItem> list = [];
        foreach (var boleto in _statusIds)
        {
            CheckedListBoxItem checkedListBoxItem = new(
                value: boleto.Key,
                description: boleto.Value,
                checkState: CheckState.Checked,
                enabled: true
            );
            list.Add(checkedListBoxItem);
        }

        return list.ToArray();
    }

    #region Outros

    private void cmdOk_Click(object sender, EventArgs e)
    {
        try
        {
            // Closes the form reporting OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }

    private void cmdClearList_Click(object sender, EventArgs e)
    {
        try
        {            
            LimparLista();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }

    /// <summary>
    /// Only unbinds the grid; the selection label keeps its last text until the next listing.
    /// </summary>
    private void LimparLista()
    {
        docGrid.DataSource = null;
    }

    private void cmdClearFilter_Click(object sender, EventArgs e)
    {
        try
        {
            LimparFiltros();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }


    /// <summary>
    /// Resets every filter to its start state and empties the list.
    /// </summary>
    private void LimparFiltros()
    {
        // The company fields are cleared only when they are editable, meaning the configuration
        // does not lock them to the logged database.
        if (_configuracaoGeral is not null && !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada)
        {
            txtCompanyName.Text = string.Empty;
            txtCodCompany.Text = string.Empty;
        }

        txtDataDocIni.Text = string.Empty;
        txtDataDocFin.Text = string.Empty;
        txtVencimentoIni.Text = string.Empty;
        txtVencimentoFin.Text = string.Empty;

        // Item 0 is the blank "all" entry added by `PreencherFormasDePagamento`; the combo is
        // rebuilt and reset again a few lines below.
        var formaPagamento = cboPayCode.ValidValues.Item(0);
        cboPayCode.Select(formaPagamento?.Value, BoSearchKey.psk_ByValue);
        FormatarComboStatus();
        LimparLista();
        // Unlike the constructor, this takes the first matching company in list order without
        // sorting by `Codigo`, so with several companies on the logged database the chosen one may
        // differ.
        _empresaLocalSelecionada =
            _empresasLocals
                .FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);
        PreencherFormasDePagamento();
        // After a reset only the first document type row is selected, while the initial load
        // selects them all.
        ViewObjType.ClearSelection();
        ViewObjType.SelectRange(0, 0);
        txtDataLancamento.DateTime = DateTime.Today;
    }


    /// <summary>
    /// Sums `ValorBoleto` over the selected boletos and writes count and total to the label.
    /// </summary>
    private void SomarTotalizador()
    {
        var boletoDoSaps = ObterBoletosDoSapSelecionados();

        var valorTotal = boletoDoSaps.Sum(x => x.ValorBoleto);
        AtualizarLabelDocumentosSelecionados(boletoDoSaps.Count(), valorTotal);
    }

    /// <summary>
    /// Returns the boletos behind the selected rows in selection order, skipping any selected row
    /// that is not a `BoletoDoSap`.
    /// </summary>
    private List<BoletoDoSap> ObterBoletosDoSapSelecionados()
    {
        var boletoDoSaps = new List<BoletoDoSap>();

        for (var i = 0; i < docView.SelectedRowsCount; i++)
        {
            if (docView.GetRow(docView.GetSelectedRows()[i]) is not BoletoDoSap boletoDoSap)
                continue;

            boletoDoSaps.Add(boletoDoSap);
        }
        return boletoDoSaps;
    }

    /// <summary>
    /// Checks permission, validates that boletos are selected and a posting date is set, and asks
    /// for confirmation. It then runs the service on a worker behind a modal progress form, handles
    /// per-boleto failures, and finally reloads the list.
    /// </summary>
    private void cmdProcessar_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao = AppExtentions.Resolve<IPermissao>(this);
            // Checks creation permission for the migration assistant before anything is read or
            // changed.
            _permissao.TemPermisssao(Seguranca.AssistenteMigracaoProc, TipoDePermissaoEnum.Criacao);

            var boletosDoSapSelecionados = ObterBoletosDoSapSelecionados();
            VerificaSeAhDocumentosSelecionados(boletosDoSapSelecionados);
            
            if(string.IsNullOrEmpty(txtDataLancamento.Text))
            {
                throw new Exception("Data para Lançamento não Informada!");
            }

            // Answering anything but Yes ends the handler without processing.
            if (MessageBox(message: "Deseja processar a migração dos boletos selecionados?\n" +
                                    "O Processamento irá baixar os boletos do Sap e migrar as informações para Integration Bank\n" +
                                    "Continuar mesmo Assim? ",
                    buttons: MessageBoxButtons.YesNo,
                    icon: MessageBoxIcon.Question) !=
                DialogResult.Yes) return;

            var boletosExcessao = new List<BoletoExcecao>();
            Cursor = Cursors.WaitCursor;
            BackgroundWorker worker = new();
            // The progress form is bound to the worker and started with a value of 1.
            FormBarraDeProgresso formBarraDeProgresso = new(worker, decimal.One.To<int>());

            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;

            // Captured by the worker lambda. An exception inside the worker is stored here and
            // rethrown on the UI thread after the dialog closes, so it reaches the normal error
            // message path.
            Exception excessao = null;

            worker.DoWork += (workSender, workEvent) =>
            {
                try
                {
                    const string mensagem = "Aguarde.. Processsando os boletos";
                    worker.ThowIfTherIsCancelationPeding();
                    worker.StepProgress(0, 1, mensagem);
                    // The posting date, at its first hour, and the control-number prefix (empty
                    // when unset) are stamped onto every selected boleto before they are sent.
                    var dataParaPamento = Convert.ToDateTime(txtDataLancamento.Text).FirstHour();
                    var prefixoControle = txtPrefixoControle.EditValue?.ToString() ?? "";
                    
                    boletosDoSapSelecionados.ForEach(b =>
                    {
                        b.DataDePagamento = dataParaPamento;
                        b.PrefixoControle = prefixoControle;
                    });
                        
                    // The service returns the boletos that failed; its progress callback is
                    // forwarded to the progress form.
                    boletosExcessao = _servicoDeMigracaoDeDados.ProcessarBoletoSapBankSync(boletosDoSapSelecionados, _processoDeMigracao, (posicao, total, mensagem) =>
                    {
                        worker.StepProgress(posicao, total, mensagem);
                    });                        
                }
                catch (Exception exception)
                {
                    excessao = exception;
                }
            };

            worker.RunWorkerAsync();
            // `ShowDialog` blocks this handler until the progress form closes, and only then are
            // the captured exception and the failure list read.
            formBarraDeProgresso.ShowDialog(this);

            if (excessao is not null) throw excessao;

            Cursor = Cursors.Default;

            if (boletosExcessao.Any())
            {
                ExibirTelaComDocumentosEExcessaoSeNecessario(boletosExcessao);
                boletosExcessao.Clear();
            }

            // The list is reloaded and the success message shown even when some boletos failed and
            // were reported above.
            PreencherDocumentos();
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Throws when the selection is empty so processing never starts with nothing to send.
    /// </summary>
    private void VerificaSeAhDocumentosSelecionados(List<BoletoDoSap> boletosDoSapSelecionados)
    {
        if (boletosDoSapSelecionados.IsEmpty())
            throw new Exception("Não há boletos selecionados.");
    }

    /// <summary>
    /// Keeps row selection in step with the "Selecionado" checkbox. Checking selects the row and
    /// unchecking unselects it, so totals and processing follow the checkboxes. Other columns are
    /// ignored.
    /// </summary>
    private void ViewDocument_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        try
        {
            if (e.Column.FieldName != "Selecionado") return;
            
            docView.SetFocusedValue(e.Value);
            docView.RefreshRow(e.RowHandle);

            if (e.Value.To<bool>())
            {
                docView.SelectRange(e.RowHandle, e.RowHandle);
            }
            else
            {
                docView.UnselectRow(e.RowHandle);
            }
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }

    /// <summary>
    /// An empty or zero company code empties the branch combo. Any other code is looked up among
    /// the loaded companies and the combo is rebuilt for it, or for null when no company has that
    /// code.
    /// </summary>
    private void txtCodCompany_EditValueChanged(object sender, EventArgs e)
    {
        try
        {
            var textEdit = (EditTextButton)sender;
            if (string.IsNullOrWhiteSpace(textEdit?.Text) ||
                textEdit.Text?.To<int>() == decimal.Zero)
            {
                cboBplId.ValidValues.Clear();
                return;
            }

            var empresaId = textEdit.Text.To<int>();
            var empresaLocal = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
            FormatarComboFilial(empresaLocal);
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }

    /// <summary>
    /// Rebuilds the branch combo with a leading "Todas Filiais" entry whose value is empty.
    /// </summary>
    private void FormatarComboFilial(EmpresaLocal empresaLocal)
    {
        if (empresaLocal is null)
            cboBplId.ValidValues.Clear();

        cboBplId.ValidValues.Clear();
        cboBplId.ValidValues.Add(string.Empty, "Todas Filiais");

        _listaDeFilial = new List<Filial>();
        // Only a company with a positive branch code loads its database's branches, narrowed to
        // the user's branches when the restriction is on. A null company or branch code 0 gets a
        // single entry built from the logged database's company details.
        if (empresaLocal?.CodigoDaFilial > decimal.Zero)
        {
            _listaDeFilial = _todasAsFiliais.ObterTodas(empresaLocal.BancoDeDados);

            if (_exibirSomenteTituloFilialUsuario)
            {
                _listaDeFilial = _listaDeFilial.Where(f => _filiaisUsuario.Select(fa => fa.FilialCodigo).Contains(f.Codigo)).ToList();
            }
        }
        else
        {
            _listaDeFilial.Add(_detalhesDaEmpresa.Obter(_empresaLocalLogada.BancoDeDados).ConvertEmpresaEmFilial());
        }

        foreach (var filial in _listaDeFilial)
            cboBplId.ValidValues.Add(filial.Codigo, filial.NomeDaEmpresa);

        // Selects the "all branches" entry, so the listing applies no explicit branch unless the
        // user picks one.
        cboBplId.Select(string.Empty, BoSearchKey.psk_ByValue);
    }

    /// <summary>
    /// Returns at once when there are no failures. Otherwise it asks whether to view them and, on
    /// Yes, opens a maximized modal listing them, titled with the process name and its origin
    /// description in brackets.
    /// </summary>
    private void ExibirTelaComDocumentosEExcessaoSeNecessario(
        List<BoletoExcecao> boletosExcessao)
    {
        if (!boletosExcessao.Any()) return;

        if (MessageBox(message: "Houve erros na Migração para alguns boletos!\nDeseja visualizar os boletos com erros?",
                buttons: MessageBoxButtons.YesNo,
                icon: MessageBoxIcon.Question) !=
            DialogResult.Yes) return;

        var formBoletoExcecao = new FormBoletoExcecao(boletosExcessao, _processoDeMigracao.Processo + " [" + _processoDeMigracao.OrigemEnum.GetDescription() + "]") { WindowState = FormWindowState.Maximized };
        formBoletoExcecao.ShowDialog();

        Cursor = Cursors.Default;
    }

    #endregion
}
