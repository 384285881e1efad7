/*
 * Loads the lookup data and services that a receivables write-off form needs, and handles its
 * buttons for listing, clearing filters, confirming, cancelling, opening the business partner and
 * showing a summary. CarregarDadosAuxiliares must run before anything that reads
 * _empresaLocalSelecionada, because it sets that field before loading document models, projects
 * and salespeople for the company's database. Confirming fills the shared _baixarContaAReceber
 * from the selected grid rows and hands it to a payment-method dialog. The dialog's result goes to
 * the write-off service, any failed installments are shown, and then the payment fields are reset
 * and the list is reloaded. Handlers catch their own exceptions and show them instead of letting
 * them escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using static MeldeVel.Dominio.AutorizacoesDeUsuario.Seguranca;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Dominio.Sbo.Vendedores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using Obberel.DI;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using ComboBox = Obberel.UI.ComboBox;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MeldeVel.UI.CobrancaEletronica.BaixarDeContasAReceber;

public partial class FormContaAReceber : Obberel.UI.Form
{
    /// <summary>
    /// Call order matters: the branch flag is computed before PreencherFilialUsuario reads it, and
    /// PreencherEmpresaLocalLogada sets _empresaLocalSelecionada before the database-specific
    /// lookups below use it.
    /// </summary>
    private void CarregarDadosAuxiliares()
    {
        _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
        var _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
        _empresasLocals = _servicoDeEmpresaLocal.ObterTodas();

        _usuarioConectado = this.Resolve<IUsuarioConectado>();
        _parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
        _exibirSomenteTituloFilialUsuario = _parametroGeral?.ExibirSomenteTituloFilialUsuario ?? false;
        _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
        // The branch restriction is kept only when the general parameter asks for it and multiple
        // branches are enabled. For example, parameter true with MultiplasFiliaisAtivada false
        // gives false, and a null company detail also gives false.
        _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario &&
                                            _detalhesDaEmpresa is { MultiplasFiliaisAtivada: true };
        PreencherFilialUsuario();
        PreencherEmpresaLocalLogada();

        var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
        var tipoDocumento = todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();
        _tiposDeDocumento = tipoDocumento
            .Select(t => new KeyValuePair<int, string>((int)t.ID, t.Description)).ToList();

        // The credit-card collection document object type is appended to the boleto document
        // types, so both kinds share one id/description list.
        _tiposDeDocumento.Add(
            new KeyValuePair<int, string>(
                Convert.ToInt32(ObjetoDeDocumentoEnum
                    .CobrancaCartaoCredito),
                TipoDeObjetosDoSapExtencao.ObterNome(ObjetoDeDocumentoEnum.CobrancaCartaoCredito)));

        _listaEstadosSbo = this.Resolve<ITodosOsSboEstado>().ObterTodosPor();
        _listaMunicipiosSbo = this.Resolve<ITodoOsSboMunicipio>().ObterTodosPor();

        _todosOsContratoBancario = this.Resolve<ITodosOsContratoBancario>();
        _todosOsContratos = _todosOsContratoBancario.ObterTodos();

        _todasAsFormasDepagamento = this.Resolve<ITodasAsFormasDePagamento>();
        _formasDePagamento = _todasAsFormasDepagamento.ObterPorTipo(TiposDaFormaDePagamento.Receita);

        _servicoDeBaixarContaAReceber = this.Resolve<IServicoDeBaixarContaAReceber>();

        _todasAsFiliais = this.Resolve<ITodasAsFiliais>();
        _listaDeFiliais = _todasAsFiliais.ObterTodas();

        // These three lookups are scoped to the selected local company's database, so they depend
        // on PreencherEmpresaLocalLogada having run.
        _modelosDeDocumento = this.Resolve<ITodosOsModeloDeDocumentoDoSap>()
            .ObterTodosPor(_empresaLocalSelecionada.BancoDeDados);

        _projetosDaEmpresa = this.Resolve<ITodosOsSboProjeto>()
            .ObterTodosPor(_empresaLocalSelecionada.BancoDeDados);

        var todosOsVendedoresSap = this.Resolve<ITodosOsVendedoresSap>();
        _vendedoresLista = todosOsVendedoresSap.ObterTodos(_empresaLocalSelecionada);

        _baixarContaAReceber = new BaixarContaAReceber();

        _configuracaoGeral = this.Resolve<IServicoDeConfiguracoesGerais>().Obter();
        _todosOsModeloDeDocumentoDoSap = this.Resolve<ITodosOsModeloDeDocumentoDoSap>();
        _servicoDeTemplateEmail = this.Resolve<IServicoDeTemplateEmail>();

        _situacoesBoleto = this.Resolve<ITodasAsBoletoDeCobrancaSituacao>().ObterTodos();
        // Adds a NaoInformado situation, with its id taken from the enum, so the situation list
        // also has an entry for that status.
        _situacoesBoleto.Add(new BoletoDeCobrancaSituacao
        {
            Id = StatusDeBoletoEnum.NaoInformado.To<int>(), Descricao = "Não Informado"
        });
        _statusDeBoleto = todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
    }

    private void PreencherFilialUsuario()
    {
        // Starts from an empty list, so when the restriction is off, callers get an empty list
        // rather than null.
        _filiaisUsuario = new List<FilialUsuario>();
        if (!_exibirSomenteTituloFilialUsuario)
            return;

        _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
        // Appends an entry with branch code 0 for the connected user. The null-conditional call
        // leaves the field null, rather than failing, if the repository returns null.
        _filiaisUsuario?.Add(new FilialUsuario { FilialCodigo = 0, UsuarioCodigo = _usuarioConectado.UserName });
    }

    private void PreencherEmpresaLocalLogada()
    {
        // When several local companies share the logged-in database, ordering by Codigo picks the
        // one with the lowest code. If none matches, loading stops with an exception.
        _empresaLocalSelecionada = _empresasLocals.OrderBy(x => x.Codigo)
            .FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);
        if (_empresaLocalSelecionada == null)
            throw new Exception(
                $"Nenhuma empresa local para o banco de dados [{_empresaLocalLogada.BancoDeDados}] selecionada para o usuário");
    }

    #region Click

    private void cmdListar_Click(object sender, EventArgs e)
    {
        try
        {
            AplicarFiltroParcelas();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void cmdLimpar_Click(object sender, EventArgs e)
    {
        try
        {
            LimparFiltros();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void LimparFiltros()
    {
        txtCardCode.EditValue = null;
        txtCardName.EditValue = null;
        txtDataVencimentoAte.EditValue = null;
        txtDataVencimentoDe.EditValue = null;
        txtDocDateEnd.EditValue = null;
        txtDocDateStart.EditValue = null;
        txtSerial.EditValue = null;
        txtProjeto.EditValue = null;
        txtProjetoNome.EditValue = null;
        // Selector resets differ: the salesperson goes back to value 0, the model goes back to
        // NaoInformar, and the remaining combos go back to an empty-string value.
        cboVendedor.Select(0, BoSearchKey.psk_ByValue);
        _numerosNotas.Clear();
        cboModel.Select(ParametroModeloEnum.NaoInformar.To<int>(), BoSearchKey.psk_ByValue);
        cboPayCode.Select(string.Empty, BoSearchKey.psk_ByValue);
        cboBplId.Select(string.Empty, BoSearchKey.psk_ByValue);
        cboUf.Select(string.Empty, BoSearchKey.psk_ByValue);
        cboMunicipio.Select(string.Empty, BoSearchKey.psk_ByValue);
        LimparGridParcela();
        lblSumDocTotal.Visible = false;
    }

    private void cmdOk_Click_1(object sender, EventArgs e)
    {
        try
        {
            // The permission check comes before the view-mode branch, so it runs even when OK only
            // closes the form.
            _permissao.TemPermisssao(BaixarContaAReceberIncluir, TipoDePermissaoEnum.Incluir);
            if (FormMode == BoFormMode.fm_VIEW_MODE)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            PreencherPropriedadeBaixaContaAReceber();

            // With zero selected rows this throws, and the catch below shows it as an error
            // message.
            if (!_baixarContaAReceber.Parcelas.Any())
                throw new Exception("Deve ser incluído ao menos uma parcela.");

            // The dialog receives the shared object under the argument name "baixarContaAReceber".
            // What is written off afterwards is the dialog's own BaixarContaAReceber property, not
            // the field.
            var formMeioDePagamento = this.Resolve<FormMeioDePagamento>(new KeyValuePair<string, object>("baixarContaAReceber", _baixarContaAReceber));
            if (formMeioDePagamento.ShowDialog(this) != DialogResult.OK)
                return;

            // Baixar returns the installments that failed. Even when some fail, the flow still
            // clears the data, shows the success message and reloads the grid.
            var parcelasComErro = _servicoDeBaixarContaAReceber.Baixar(formMeioDePagamento.BaixarContaAReceber, _empresaLocalSelecionada);
            if (parcelasComErro.Any())
            {
                var formParcelasComErro = this.Resolve<FormParcelasComErro>(new KeyValuePair<string, object>("parcelas", parcelasComErro));
                formParcelasComErro.ShowDialog(this);                
            }
            
            LimparDadosBaixarContaAReceber();
            // After a write-off the form switches to view mode, so pressing OK again just closes
            // the dialog.
            UpdateFormMode(cmdOk, BoFormMode.fm_VIEW_MODE);
            ShowSucessfullMessage("Operação realizada com sucesso.");
            AplicarFiltroParcelas();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    /// <summary>
    /// Only the cheque list, the transfer and cash accounts, and the liquidation flag are reset.
    /// Dates and Parcelas are left as they are because the next confirm overwrites them in
    /// PreencherPropriedadeBaixaContaAReceber.
    /// </summary>
    private void LimparDadosBaixarContaAReceber()
    {
        _baixarContaAReceber.Cheques?.Clear();
        _baixarContaAReceber.ContaContabilTransf = string.Empty;
        _baixarContaAReceber.ReferenciaTransf = string.Empty;
        _baixarContaAReceber.ContaContabilTransfNome = string.Empty;
        _baixarContaAReceber.ContaContabilDinheiro = string.Empty;
        _baixarContaAReceber.ContaContabilDinheiroNome = string.Empty;
        _baixarContaAReceber.AlterarStatusBoletosParaLiquidado = false;
    }

    private void PreencherPropriedadeBaixaContaAReceber()
    {
        // Chained assignment: the due, posting, document and transfer dates all receive the single
        // posting date typed in txtDataLancamento.
        _baixarContaAReceber.DataVencimento =
            _baixarContaAReceber.DataLancamento =
                _baixarContaAReceber.DataDocumento =
                    _baixarContaAReceber.DataTransferencia =
                        txtDataLancamento.DateTime;

        _baixarContaAReceber.Parcelas = ObterParcelasSelecionadas();
    }

    private List<BaixarContaAReceberParcela> ObterParcelasSelecionadas()
    {
        // Only rows the user has selected in the grid are written off, not every listed row.
        return viewParcelas.GetRowsSelected<BaixarContaAReceberParcela>();
    }

    private void cmdCancelar_Click(object sender, EventArgs e)
    {
        try
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void parceiroDeNegocioLinked_Click(object sender, EventArgs e)
    {
        try
        {
            // With no card code entered, the click does nothing.
            var valor = txtCardCode?.EditValue;
            if (valor == null) return;
            var linkedButtonEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                Values = new List<object> { valor }
            };
            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }
        catch (Exception ex)
        {
            // Unlike the other handlers, errors here go to the status bar with a medium display
            // time instead of a message box.
            SetTextOnStatusBar(ex.Message, messageTime: BoMessageTime.bmt_Medium);
        }
    }

    private void cmdResumo_Click(object sender, EventArgs e)
    {
        try
        {
            // The summary uses the whole grid data source, not just the selected rows. If the
            // source is null or not a List of BaixarContaAReceberParcela, the cast yields null and
            // an error is shown.
            var parcelasComErro = gridParcelas.DataSource as List<BaixarContaAReceberParcela>;
            if (parcelasComErro == null)
                throw new Exception("Nenhuma parcela para exibir resumo!");
            var form = new FormResumoParcelasContaAReceber(parcelasComErro);
            form.Show(this);
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    #endregion

    #region Dispose Gerado Automaticamente

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Components are disposed only on explicit disposal, not when called from a finalizer.
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    #endregion
}
