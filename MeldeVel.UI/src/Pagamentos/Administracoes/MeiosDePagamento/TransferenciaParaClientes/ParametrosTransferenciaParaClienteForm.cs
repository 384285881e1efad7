/*
 * Collects the parameters for a transfer to customers: bank contract, transfer date, payment
 * flags, DOC/TED purpose, form item and PIX option. The constructor stores its services, reads the
 * payment and general parameters, and decides whether contracts are limited to the logged-in
 * user's branches. It then binds controls and loads defaults. The code and name edits open pick
 * lists, and each pick reloads the contract and refills the purpose and form-item combos. OK
 * validates the input, fills ParametrosTransferenciaParaCliente and closes with DialogResult.OK;
 * the caller reads that property afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaParaClientes;

public partial class ParametrosTransferenciaParaClienteForm : Obberel.UI.Form
{
    /// <summary>
    /// Result object, created fresh in PrepararTela; it is only fully filled after a successful OK.
    /// </summary>
    public ParametrosTransferenciaParaCliente ParametrosTransferenciaParaCliente { get; private set; }
    /// <summary>
    /// Never null after DefinirListaDeSelecaoContrato, which sets an empty placeholder. It is then
    /// replaced by the default contract or a picked one, and reset to a new empty object when the
    /// default-branch checkbox is checked. cmdOk treats Codigo 0 as "no contract chosen".
    /// </summary>
    private ContratoBancarioDePagamento? _contratoSelecionado;
    private IFormulario<ParametrosTransferenciaParaCliente> _formularioParamentro;
    private readonly IServicoDoContrato _servicoDoContrato;
    private readonly ITodasAsFinalidadesDeTedOuDoc _todasAsFinalidadesDeTedOuDoc;
    private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
    private readonly ITodasAsConfiguracaoesDeBancos _todasAsConfiguracaoesDeBancos;
    private readonly Parametro _parametro;
    /// <summary>
    /// Ends up true only when the general parameter is on and the company has multiple branches
    /// active; the constructor always assigns a non-null value.
    /// </summary>
    private readonly bool? _exibirSomenteTituloFilialUsuario;
    private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
    private readonly IFiltraContratoBancarioDePagamentoPorStatus _filtraContratoBancarioDePagamentoPorStatus;
    private IUsuarioConectado? _usuarioConectado;
    /// <summary>
    /// Loaded only when _exibirSomenteTituloFilialUsuario is true, and read only on paths guarded
    /// by that same flag.
    /// </summary>
    private List<FilialUsuario>? _filiaisUsuario;

    public ParametrosTransferenciaParaClienteForm(IServicoDoContrato servicoDoContrato
        , ITodasAsFinalidadesDeTedOuDoc todasAsFinalidadesDeTedOuDoc
        , ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario
        , ITodosOsParametros todosOsParametros
        , ITodasAsConfiguracaoesDeBancos todasAsConfiguracaoesDeBancos)
    {
        _servicoDoContrato = servicoDoContrato;
        _todasAsFinalidadesDeTedOuDoc = todasAsFinalidadesDeTedOuDoc;
        _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
        _todasAsConfiguracaoesDeBancos = todasAsConfiguracaoesDeBancos;
        // Read once here; later checks use null-tolerant patterns, so a missing parameter record
        // behaves like all its flags being false.
        _parametro = todosOsParametros.Obter();
        // Must run before PrepararTela, which touches the controls it creates.
        InitializeComponent();

        var parametrosGerais = this.Resolve<ITodosOsParametrosGerais>().Obter();
        _exibirSomenteTituloFilialUsuario = parametrosGerais is { ExibirSomenteTituloFilialUsuario: true };

        var detalhesEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
        // Example: general flag on and MultiplasFiliaisAtivada true gives true; general flag on
        // with a single-branch company gives false.
        _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario.GetValueOrDefault() && detalhesEmpresa is { MultiplasFiliaisAtivada: true };

        _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
        _filtraContratoBancarioDePagamentoPorStatus = this.Resolve<IFiltraContratoBancarioDePagamentoPorStatus>();

        // Branches must be loaded first, because PrepararTela reaches DefinirContratoPadrao, which
        // reads _filiaisUsuario.
        PreencherFilialDoUsuario();
        PrepararTela();
    }

    private void PreencherFilialDoUsuario()
    {
        if (_exibirSomenteTituloFilialUsuario is not true) return;
        _usuarioConectado = this.Resolve<IUsuarioConectado>();
        _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
    }

    private void PrepararTela()
    {
        ParametrosTransferenciaParaCliente = new ParametrosTransferenciaParaCliente();
        FormatarControles();
    }

    private void FormatarControles()
    {
        // Binds four properties to controls, which PreencherPropriedades copies in cmdOk. Purpose,
        // contract, PIX and the default-branch flag are not bound and are assigned by hand there.
        _formularioParamentro = this.DefinirControlesPara<ParametrosTransferenciaParaCliente>()
            .Para(parametro => parametro.DataDaTransferencia, dataTransferenciaEdit)
            .Para(parametro => parametro.PagarNaDataDeVencimentoDaParcela, chkPagarNaDataVencimentoParcela)
            .Para(parametro => parametro.AgrupaPorParceiro, chkAgrupaParcelas)
            .Para(parametro => parametro.ItemDeFormulario, itemDeFormularioCombo);
        // Order matters: this sets the empty placeholder contract, the next call may replace it,
        // and the two combo setups read _contratoSelecionado, so they must come after it.
        DefinirListaDeSelecaoContrato();
        DefinirContratoPadrao();
        DefinirEscolhaDeTipoItemDeFormulario();
        DefinirEscolhaDeFinalidade();
        dataTransferenciaEdit.EditValue = DateTime.Now;
        // Subscribed before Checked is assigned, so a parameter value of true fires the handler at
        // startup. That clears the default contract just loaded and disables the contract edits.
        chkPagarNoContratoPadraoDaFilial.CheckedChanged += ChkPagarNoContratoPadraoDaFilialOnCheckedChanged;
        chkPagarNoContratoPadraoDaFilial.Checked = _parametro is { PagarContratoPadraoFilial: true };
        chkPagarNaDataVencimentoParcela.Checked = _parametro is { PagarDataVencimentoParcela: true };
    }

    /// <summary>
    /// While checked, the contract edits are emptied and disabled and the contract becomes an empty
    /// placeholder, so OK relies on the flag instead. Unchecking only re-enables the edits and does
    /// not restore the earlier contract.
    /// </summary>
    private void ChkPagarNoContratoPadraoDaFilialOnCheckedChanged(object? sender, EventArgs e)
    {
        try
        {
            if(sender is not System.Windows.Forms.CheckBox check) return;
            if (check.Checked)
            {
                codigoDoContratoEdit.Text = string.Empty;
                nomeDoContratoEdit.Text = string.Empty;
                _contratoSelecionado = new ContratoBancarioDePagamento();
            }
            codigoDoContratoEdit.Enabled = !check.Checked;
            nomeDoContratoEdit.Enabled = !check.Checked;
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }

    /// <summary>
    /// With the branch restriction, it fetches active contracts of the user's branches, puts the
    /// one marked default first, and reloads that one through ObterPorCodigo. Otherwise it asks the
    /// service for the company default. If nothing is found, the placeholder and empty edits
    /// remain.
    /// </summary>
    private void DefinirContratoPadrao()
    {
        ContratoBancarioDePagamento? contratoPadrao;
        if (_exibirSomenteTituloFilialUsuario.GetValueOrDefault())
        {
            _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario
                .Select(x => x.FilialCodigo)
                .ToList();
            _filtraContratoBancarioDePagamentoPorStatus.Ativo = true;

            var contratos = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[]
                {
                    _filtraContratoBancarioDePagamentoPorFilial,
                    _filtraContratoBancarioDePagamentoPorStatus
                }
                , false);
            // Example: contracts A (ContratoPadrao false) then B (true) become B, A.
            // OrderByDescending is stable, so with no default marked the service's order decides.
            contratos = contratos
                .OrderByDescending(x => x.ContratoPadrao)
                .ToList();
            contratoPadrao = contratos.FirstOrDefault();
            if (contratoPadrao is not null) contratoPadrao = _servicoDoContrato.ObterPorCodigo(contratoPadrao.Codigo, true);

        }
        else
        {
            contratoPadrao = _servicoDoContrato.ObterPadrao(true);
        }
        if (contratoPadrao is null) return;
        _contratoSelecionado = contratoPadrao;
        codigoDoContratoEdit.EditValue = _contratoSelecionado?.Codigo;
        nomeDoContratoEdit.EditValue = _contratoSelecionado?.DescricaoComContaEBanco;
        // PIX can only be chosen when the contract's remittance layout exists and reports PIX
        // support.
        chkGerarTodosComoPix.Enabled = _contratoSelecionado?.LayoutDaRemessa is not null && _contratoSelecionado.LayoutDaRemessa.PixImplementado;
    }

    /// <summary>
    /// Hidden entirely when the parameter is missing or DefinirItemDeFormulario is off. Runs again
    /// after each contract pick, hence the Clear before filling.
    /// </summary>
    private void DefinirEscolhaDeTipoItemDeFormulario()
    {
        if (_parametro is null || !_parametro.DefinirItemDeFormulario)
        {
            itemDeFormulariotxt.Visible = false;
            itemDeFormularioCombo.Visible = false;
            return;
        }

        var itensDeFormulario = _todosOsSboItensDeFormulario.ObterTodos();
        // Adds a "Não Informado" first entry with no code assigned, so the user can leave the item
        // unset.
        itensDeFormulario.Insert(0, new SboItensDeFormulario { Descricao = "Não Informado" });
        itemDeFormularioCombo.Properties.Items.Clear();
        itemDeFormularioCombo
            .PreencherComboCom(itensDeFormulario, c => c.Codigo, c => c.Descricao);
        // Preselects the contract's default item only when it is a positive code; otherwise the
        // combo keeps whatever selection filling it left.
        if (_contratoSelecionado?.ItemDeFormularioPadrao != null &&
            _contratoSelecionado?.ItemDeFormularioPadrao > 0)
            itemDeFormularioCombo.AtribuirElementoPorCodigo(_contratoSelecionado.ItemDeFormularioPadrao);
    }

    private void DefinirEscolhaDeFinalidade()
    {
        try
        {
            // The placeholder contract is not null and passes this check, so at startup without a
            // default contract its CodigoDoBanco is used for the lookups.
            if (_contratoSelecionado == null) return;
            var finalidades = _todasAsFinalidadesDeTedOuDoc.ObterPor(_contratoSelecionado.CodigoDoBanco);
            // The bank configuration may be absent; then the default purpose is null and an empty
            // code is requested below.
            var finalidadePadrao = _todasAsConfiguracaoesDeBancos.ObterPor(_contratoSelecionado.CodigoDoBanco)
                ?.FinalidadeDocOuTed;

            cboFinalidade.Properties.Items.Clear();
            cboFinalidade.Text = "";
            // With no purposes for the bank, the only entry has an empty code. cmdOk rejects an
            // empty code, so OK cannot succeed with such a bank.
            if (!finalidades.Any())
            {
                cboFinalidade
                    .PreencherComboCom(
                        new List<FinalidadeDocOuTed>()
                        {
                            new()
                            {
                                Codigo = string.Empty,
                                Descricao = "Não há finalidade cadastrada para o banco"
                            }
                        }, c => c.Codigo, c => c.Descricao);
                cboFinalidade.AtribuirElementoPorCodigo(string.Empty);
            }
            else
            {
                cboFinalidade
                    .PreencherComboCom(finalidades, x => x.Codigo, x => x.Codigo + " - " + x.Descricao);
                cboFinalidade.AtribuirElementoPorCodigo(finalidadePadrao??string.Empty);
            }
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }

    /// <summary>
    /// Both edits share the same list source and handlers; one list searches by Codigo, the other
    /// by Descricao.
    /// </summary>
    private void DefinirListaDeSelecaoContrato()
    {
        var todasLista = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
        var codigoLista = new ListaDeSelecaoParametroContratoDePagamento(nameof(ContratoBancarioDePagamento.Codigo));
        var descricaoLista = new ListaDeSelecaoParametroContratoDePagamento(nameof(ContratoBancarioDePagamento.Descricao));
        codigoDoContratoEdit.CriarListaDeSelecaoPara(this, todasLista, codigoLista, AntesDeSelecionarContrato, AposSelecionarUmContrato);
        nomeDoContratoEdit.CriarListaDeSelecaoPara(this, todasLista, descricaoLista, AntesDeSelecionarContrato, AposSelecionarUmContrato);

        _contratoSelecionado = new ContratoBancarioDePagamento();
    }

    /// <summary>
    /// Always restricts the list to contracts whose Inativo is false. Under branch restriction it
    /// also passes the branch filter object, refreshed from _filiaisUsuario on each opening.
    /// </summary>
    private void AntesDeSelecionarContrato(object? arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
    {
        try
        {
            var condicaoListaDeSelecao = new List<CondicaoListaDeSelecao>
            {
                new ()
                {
                    Operacao = CondicaoOperacaoEnum.Igual,
                    Propriedade = nameof(ContratoBancarioDePagamento.Inativo),
                    ValorDaPropriedade = false
                }
            };
            if (_exibirSomenteTituloFilialUsuario.GetValueOrDefault())
            {
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario
                    .Select(x => x.FilialCodigo)
                    .ToList();
                condicaoListaDeSelecao.Add(new CondicaoListaDeSelecao
                {
                    Filtros = new List<object> { _filtraContratoBancarioDePagamentoPorFilial }
                });
            }
            contratoEventArg.CondicaoLista = condicaoListaDeSelecao;
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }

    /// <summary>
    /// Shows the picked code and description and reloads the full contract by code. The PIX
    /// checkbox is unchecked when the new contract lacks PIX, so a stale choice cannot carry over.
    /// It then refreshes the purpose and form-item combos for the new bank and default.
    /// </summary>
    private void AposSelecionarUmContrato(object? arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
    {
        try
        {
            if (contratoEventArg.ObjetoSelecionado is null) return;
            codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
            nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
            _contratoSelecionado = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo, true);
            // Keeps the description shown in the name field on the reloaded contract that is
            // stored.
            _contratoSelecionado.DescricaoComContaEBanco = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
            chkGerarTodosComoPix.Enabled = _contratoSelecionado?.LayoutDaRemessa is not null && _contratoSelecionado.LayoutDaRemessa.PixImplementado;
            if (!chkGerarTodosComoPix.Enabled) chkGerarTodosComoPix.Checked = false;

            DefinirEscolhaDeFinalidade();
            DefinirEscolhaDeTipoItemDeFormulario();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }

    /// <summary>
    /// Checks run in this order: contract (skipped when the default-branch flag is set), bound
    /// values, date (skipped when paying on installment due dates), then purpose. Any failure is
    /// thrown, shown by ShowMessageError, and leaves the dialog open.
    /// </summary>
    private void cmdOk_Click(object sender, EventArgs e)
    {
        try
        {
            ParametrosTransferenciaParaCliente.PagarNoContratoPadraoDaFilial = chkPagarNoContratoPadraoDaFilial.Checked;
            if (_contratoSelecionado.Codigo == 0 && !ParametrosTransferenciaParaCliente.PagarNoContratoPadraoDaFilial)
                throw new Exception("Informe um contrato");

            _formularioParamentro.PreencherPropriedades(ParametrosTransferenciaParaCliente);
            if (ParametrosTransferenciaParaCliente.DataDaTransferencia == DateTime.MinValue && !ParametrosTransferenciaParaCliente.PagarNaDataDeVencimentoDaParcela)
                throw new Exception("Data de transferência inválida!");
            ParametrosTransferenciaParaCliente.FinalidadeDocOuTed = cboFinalidade.ObterSelecionadoGenerico<FinalidadeDocOuTed>();
            // A null selection and a code of only spaces both count as missing.
            if (string.IsNullOrEmpty(ParametrosTransferenciaParaCliente.FinalidadeDocOuTed?.Codigo.Trim()))
                throw new Exception("Selecione uma finalidade para a transferencia!");
            ParametrosTransferenciaParaCliente.Contrato = _contratoSelecionado;
            // Requires both Enabled and Checked, so a checked box left from a contract without PIX
            // is ignored.
            ParametrosTransferenciaParaCliente.GerarTodosComoPix = chkGerarTodosComoPix.Enabled && chkGerarTodosComoPix.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }

    /// <summary>
    /// ParametrosTransferenciaParaCliente is not filled on this path, so callers should check
    /// DialogResult before reading it.
    /// </summary>
    private void cancelarButton_Click(object sender, EventArgs e)
    {
        try
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception, false);
        }
    }
}
