/*
 * Shows DDA records in a grid so the user can choose which ones to link to a bank payment
 * contract, or, when built in error mode, only displays records whose linking failed. The
 * constructor first works out whether contracts must be limited to the connected user's branches,
 * then loads those branches, sets up the two contract pickers, picks a default contract, defines
 * the grid columns and finally binds the records. The caller's list is shared state: on OK it is
 * cleared and refilled with only the selected rows, each stamped with the chosen contract code, so
 * the caller reads the result from the same list it passed in. In error mode OK just closes with
 * OK and Cancel is hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using Obberel.DI;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class ConfirmacaoDeVinculoDdaForm : Obberel.UI.Form
    {
        /// <summary>
        /// The caller's own list instance; ButtonOK_Click empties and refills it, which is how the
        /// selection is returned.
        /// </summary>
        private readonly List<Dda> _listaDeDda;
        /// <summary>
        /// Switches the whole form to error display: red cells, error column kept, no Cancel, no
        /// Alterar button, no checkbox selection.
        /// </summary>
        private readonly bool _listaComErro;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        /// <summary>
        /// True only when the general parameter and the company's multi-branch setting are both on;
        /// it drives branch loading, default contract choice and picker filtering.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Starts as an empty contract from PrepararListaDeSelecaoDeContrato, then is replaced by
        /// the default contract or by a picker choice; its Codigo is written onto every selected
        /// DDA on OK.
        /// </summary>
        private ContratoBancarioDePagamento _contratoSelecionado;
        private readonly IServicoDoContrato _servicoDoContrato;
        /// <summary>
        /// Stays empty unless branch filtering is on, in which case it holds the connected user's
        /// branches.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario = new List<FilialUsuario>();

        public ConfirmacaoDeVinculoDdaForm(List<Dda> listaDeDda, bool listaComErro, IDetalhesDaEmpresa detalhesDaEmpresa)
        {
            InitializeComponent();

            _listaDeDda = listaDeDda;
            _listaComErro = listaComErro;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>()
                .Obter();
            _usuarioConectado = this.Resolve<IUsuarioConectado>();

            // A null parameter record leaves the flag false; otherwise the stored value is cast
            // directly to bool.
            _exibirSomenteTituloFilialUsuario = parametroGeral != null &&
                                                (bool)parametroGeral.ExibirSomenteTituloFilialUsuario;

            var detalheDaEmpresa = _detalhesDaEmpresa.Obter();
            // Narrows the flag further: it survives only if the company record exists and has
            // multiple branches enabled.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null &&
                                                (bool)detalheDaEmpresa.MultiplasFiliaisAtivada;
            _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
            _servicoDoContrato = this.Resolve<IServicoDoContrato>();
            // Branches must be loaded before SetContratoPadrao uses them, and the picker must be
            // prepared before SetContratoPadrao, because preparing it resets _contratoSelecionado
            // to an empty contract and would discard the default.
            PreencherFilialDoUsuario();
            PrepararListaDeSelecaoDeContrato();
            SetContratoPadrao();
            // Columns are defined before PreencherDaddos binds data, since the designer turns off
            // automatic column creation.
            FormatarListaDeDda();
            FormatTituloDoFormulario();
            FormatarControles();

            PreencherDaddos();


            buttonOK.Click += ButtonOK_Click;
            buttonCancel.Click += ButtonCancel_Click;

            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The DDA contract code comes from the first record only, and is 0 for an empty list or a
        /// null code. With branch filtering, an exact match among the branch contracts wins;
        /// otherwise contracts are ordered by ContratoPadrao descending and the first taken. For
        /// example, DDA contract 7 with branch contracts 3 and 5, where 5 ranks first on
        /// ContratoPadrao, gives 5. The winner is then reloaded by code. Without filtering there is
        /// no fallback: the contract is loaded by code alone.
        /// </summary>
        private void SetContratoPadrao()
        {
            var contratoDdaCodigo = _listaDeDda
                                        .FirstOrDefault()
                                        ?.CodigoDoContrato ??
                                    0;


            ContratoBancarioDePagamento contratoPadraoParaADDA;

            if (_exibirSomenteTituloFilialUsuario)
            {
                _filtraContratoBancarioDePagamentoPorFilial
                    .CodigoFilial = _filiaisUsuario
                    .Select(x => x.FilialCodigo)
                    .ToList();

                var todosContratosParaAFilial = _servicoDoContrato
                    .ObterPor(new IFiltraContratoBancarioDePagamento[]
                    {
                        _filtraContratoBancarioDePagamentoPorFilial
                    },
                        false);

                contratoPadraoParaADDA = todosContratosParaAFilial
                    .FirstOrDefault(x => x.Codigo == contratoDdaCodigo);

                if (contratoPadraoParaADDA == null)
                {
                    todosContratosParaAFilial = todosContratosParaAFilial
                        .OrderByDescending(x => x.ContratoPadrao)
                        .ToList();
                    contratoPadraoParaADDA = todosContratosParaAFilial
                        .FirstOrDefault();
                }

                if (contratoPadraoParaADDA != null)
                    contratoPadraoParaADDA = _servicoDoContrato
                        .ObterPorCodigo(contratoPadraoParaADDA.Codigo, false);
            }
            else
            {
                contratoPadraoParaADDA = _servicoDoContrato
                    .ObterPorCodigo(contratoDdaCodigo, false);
            }

            // When nothing is found both edits stay blank and _contratoSelecionado remains the
            // empty contract, so OK will refuse until the user picks one.
            if (contratoPadraoParaADDA == null) return;

            contratoEdit.EditValue = contratoPadraoParaADDA.Codigo;
            contratoNomeEdit.EditValue = contratoPadraoParaADDA.DescricaoComContaEBanco;
            _contratoSelecionado = contratoPadraoParaADDA;
        }

        /// <summary>
        /// Both edits share the same source and the same before and after callbacks, one searching
        /// by code and the other by description, so a choice in either fills both.
        /// </summary>
        private void PrepararListaDeSelecaoDeContrato()
        {
            var todasListaDeSelecao = this
                .Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();

            var listaDeSelecaoParametro = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            var listaDeSelecaoParametroNome = new ListaDeSelecaoParametroContratoDePagamento("Descricao");

            contratoEdit
                .CriarListaDeSelecaoPara(
                    this,
                    todasListaDeSelecao,
                    listaDeSelecaoParametro,
                    AntesDeSelecionarUmContrato,
                    AposSelecionarUmContrato);

            contratoNomeEdit
                .CriarListaDeSelecaoPara(
                    this,
                    todasListaDeSelecao,
                    listaDeSelecaoParametroNome,
                    AntesDeSelecionarUmContrato,
                    AposSelecionarUmContrato);

            _contratoSelecionado = new ContratoBancarioDePagamento();
        }

        private void AposSelecionarUmContrato(object arg1,
            ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                // A null selection keeps the previous contract and edit values.
                if (contratoEventArg.ObjetoSelecionado == null)
                    return;
                contratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                contratoNomeEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                _contratoSelecionado = contratoEventArg.ObjetoSelecionado;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Runs before each picker opens and rebuilds the conditions every time; an empty condition
        /// list means no restriction, so contracts are filtered by branch only when the flag is on.
        /// </summary>
        private void AntesDeSelecionarUmContrato(object arg1,
            ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                var condicoesListaSelecao = new List<CondicaoListaDeSelecao>();

                if (_exibirSomenteTituloFilialUsuario)
                {
                    // The same filter object is shared with SetContratoPadrao, so its branch codes
                    // are reassigned here before being passed on.
                    _filtraContratoBancarioDePagamentoPorFilial
                            .CodigoFilial = _filiaisUsuario
                        .Select(x => x.FilialCodigo)
                        .ToList();

                    condicoesListaSelecao.Add(new CondicaoListaDeSelecao
                    {
                        Filtros = new List<object>()
                        {
                            _filtraContratoBancarioDePagamentoPorFilial
                        }
                    });
                }

                contratoEventArg.CondicaoLista = condicoesListaSelecao;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherFilialDoUsuario()
        {
            // Without branch filtering the list is left empty and no lookup by user name happens.
            if (!_exibirSomenteTituloFilialUsuario) return;
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>()
                .ObterPor(_usuarioConectado.UserName);
        }

        /// <summary>
        /// Alterar works through a context menu with a single date action, and is hidden in error
        /// mode.
        /// </summary>
        private void FormatarControles()
        {
            cmdAlterar.Visible = !_listaComErro;
            var sendToMenuStrip = new ContextMenuStrip();
            ToolStripItem sendToToolStripItem = sendToMenuStrip.Items.Add("Data P/ Pagamento");
            sendToToolStripItem.Click += DataParaPagamento_Click;

            cmdAlterar.ContextMenuStrip = sendToMenuStrip;

            cmdAlterar.Click += CmdAlterar_Click;
        }

        private void CmdAlterar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is Control senderControl))
                    return;

                // Opens the button's own menu 10 pixels right and down from its top-left corner;
                // failures go to the status bar instead of an error box.
                senderControl.ContextMenuStrip?.Show(senderControl, new Point(10, 10));
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, Obberel.UI.BoMessageTime.bmt_Medium);
            }
        }

        private void DataParaPagamento_Click(object sender, EventArgs e)
        {
            try
            {
                // The same chosen date is applied to every selected row; cancelling the date
                // dialog leaves all rows unchanged.
                List<Dda> parcelas = ObterPacelasSeleciondas();

                if (!parcelas.Any()) throw new Exception("Nenhuma parcela de DDA selecionda!");

                var formAtualizarDataPagamentoForm = this.Resolve<AtualizarDataPagamentoForm>();

                if (formAtualizarDataPagamentoForm.ShowDialog(this) != DialogResult.OK) return;
                parcelas
                    .ForEach(c => c.DataPagamento = formAtualizarDataPagamentoForm.DataPagmento);

                // The Dda objects were changed in place, so the grid only needs a redraw of its
                // existing source.
                gridControlBoletoDDA.RefreshDataSource();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Rows that are not Dda objects are skipped, so the result can be shorter than
        /// SelectedRowsCount, and is empty when nothing is selected.
        /// </summary>
        private List<Dda> ObterPacelasSeleciondas()
        {
            var parcelasSelecionadas = new List<Dda>();
            for (var i = 0; i < gridViewBoletoDDA.SelectedRowsCount; i++)
            {
                var parcela = gridViewBoletoDDA.GetRow(gridViewBoletoDDA.GetSelectedRows()[i])
                    as Dda;

                if (parcela == null)
                    continue;

                parcelasSelecionadas.Add(parcela);
            }

            return parcelasSelecionadas;
        }

        /// <summary>
        /// Only error mode changes the captions, enlarges the group font and hides Cancel, leaving
        /// OK as the only way out.
        /// </summary>
        private void FormatTituloDoFormulario()
        {
            if (!_listaComErro) return;
            Text = "Lista de DDAs com Parcela de Titulos  / Erros de Vínculos";
            gbDdasEParcelas.Text = "DDAs e Parcelas com Erros de Vínculos";
            gbDdasEParcelas.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12, FontStyle.Bold);
            buttonCancel.Visible = false;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves the caller's list untouched.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // In error mode the list is returned exactly as received, with no contract
                // stamped.
                if (_listaComErro)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }

                // With no rows selected the user may still continue; answering Yes ends with OK
                // and an empty list.
                if (gridViewBoletoDDA.SelectedRowsCount <= 0)
                {
                    if (MessageBox("Não foram selecionados nenhum DDA para ser vinculado!\nDeseja continuar mesmo assim?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.No)
                    {
                        return;
                    }
                }

                // The check reads the code edit's text, not _contratoSelecionado, so a blank code
                // edit blocks OK even when a contract object is held.
                if (string.IsNullOrEmpty(contratoEdit.EditValue?.ToString()))
                {
                    throw new Exception("O contrato para vínculo não foi selecionado!");
                }

                // Clearing is safe here because the grid is bound to a separate copy made in
                // PreencherDaddos, so its selected rows are still readable below.
                _listaDeDda.Clear();

                for (var i = 0; i < gridViewBoletoDDA.SelectedRowsCount; i++)
                {
                    var dda =
                        gridViewBoletoDDA.GetRow(gridViewBoletoDDA.GetSelectedRows()[i])
                                                as Dda;

                    if (dda == null)
                        continue;

                    //Hack para inserir o contrato de vinculo direto na lista para ser persistido
                    dda.ContratoVinculo = _contratoSelecionado.Codigo;
                    // Only selected Dda rows end up in the caller's list, each carrying the
                    // contract code.
                    _listaDeDda.Add(dda);
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherDaddos()
        {
            // Binding a ToList copy keeps grid rows independent of the caller's list while sharing
            // the same Dda objects, so edits made in the grid show up in the returned records.
            var retorno = _listaDeDda;

            gridControlBoletoDDA.DataSource = retorno.ToList();
            gridViewBoletoDDA.BestFitColumns();

            // Only error mode sets this negative handle; data rows use non-negative handles, so no
            // data row starts focused.
            if (_listaComErro) gridViewBoletoDDA.FocusedRowHandle = -100;
        }

        private void FormatarListaDeDda()
        {
            // When the branch lookup returns null, the company itself is converted into the only
            // branch so the Filial combo still has an entry.
            var filDaEmpresa = this.Resolve<ITodasAsFiliais>()
                .ObterTodas();

            if (filDaEmpresa == null)
            {
                var detalheDaEmpresa = _detalhesDaEmpresa.Obter();
                filDaEmpresa = new List<Filial>
                {
                    detalheDaEmpresa.ConvertEmpresaEmFilial()
                };
            }

            // Each formatting call applies to the field included just before it; only supplier
            // inscription, payment date, barcode and note number are editable, and the four amount
            // columns show footer sums.
            gridViewBoletoDDA
                .DefinirColunasCom<Dda>()
                .IncluirCampo(c => c.Codigo, "N° Interno", false)
                .IncluirCampo(c => c.ErroVinculo, "Mensagem de Erro do Vinculo", false)
                .IncluirCampo(c => c.EmpresaInscricao, "CNPJ da Empresa", false)
                .IncluirCampo(c => c.CedenteNumeroInscricao, "Inscrição do Fornecedor", false)
                .PermitirEdicao()
                .IncluirCampo(c => c.CedenteNome, "Fornecedor", false)
                .IncluirCampo(c => c.NumeroTituloCobranca, "Documento", false)
                .IncluirCampo(c => c.EmissaoTitulo, "Data emissão", false)
                .IncluirCampo(c => c.VencimentoTitulo, "Vencimento", false)
                .ComoData()
                .IncluirCampo(c => c.DataPagamento, "Data P/ Pagamento", false)
                .ComoData()
                .PermitirEdicao()
                .IncluirCampo(c => c.ValorNominalTitulo, "Valor documento", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.ValorDoPagamento, "Valor do Pagamento", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.CobrancaBancoCodigo, "Banco", false)
                .IncluirCampo(c => c.CodigoDeBarras, "Código de barras", false)
                .PermitirEdicao()
                .IncluirCampo(c => c.DataLimitePagamento, "Dt Limite para Protesto", false)
                .ComoData()
                .IncluirCampo(c => c.Valor1Desconto, "Valor 1º Desconto", false)
                .ComoDecimal(2)
                .IncluirCampo(c => c.JurosMora, "Juros de Mora", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.CodigoParceiro, "Codigo do PN", false)
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.CodFilial, "Filial da Nota", false)
                .ComoCombo<Dda, Filial>(filDaEmpresa, f => f.Codigo,
                    f => $"{f.Codigo} - {f.NomeDaEmpresa}", null)
                .IncluirCampo(c => c.NumeroNota, "Número da Nota", false)
                .PermitirEdicao()
                .ComSetaLaranja(AoClicarSetaDeDocumento, false)
                .IncluirCampo(c => c.EmissaoNota, "Emissão da Nota", false)
                .ComoData()
                .IncluirCampo(c => c.VencimentoNota, "Vencimento da Nota", false)
                .ComoData()
                .IncluirCampo(c => c.ValorNota, "Valor da Nota", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .ExibirRodape();


            // Colouring runs over every defined column before some are removed below.
            AlterarCorDoFundoDasCelularPara(gridViewBoletoDDA);

            if (!_listaComErro)
            {
                // Columns are found by their property name string, so renaming ErroVinculo or
                // CodFilial on Dda would make these removals miss.
                gridViewBoletoDDA.Columns
                    .Remove(gridViewBoletoDDA.Columns["ErroVinculo"]);
                gridViewBoletoDDA.MultiSelecaoComCheckoBox();
            }

            // The branch column stays only when the company record says multiple branches are on;
            // a missing record removes it.
            if (_detalhesDaEmpresa.Obter()?.MultiplasFiliaisAtivada != true)
            {
                gridViewBoletoDDA.Columns
                    .Remove(gridViewBoletoDDA.Columns["CodFilial"]);
            }

            gridViewBoletoDDA.CreateMenuExport();

            gridViewBoletoDDA.CustomDrawCell += GridViewBoletoDDA_CustomDrawCell;

            gridViewBoletoDDA.ImprimirNumeroDeLinhas();
        }

        private void AoClicarSetaDeDocumento(object sender, ButtonPressedEventArgs e)
        {
            // The view is taken from the grid that owns the clicked button editor, using its first
            // view.
            var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
            var gridViewBase = gridControl?.Views[0] as GridView;

            try
            {
                ExibirTelaDeDocumento(gridViewBase);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ExibirTelaDeDocumento(GridView gridViewBase)
        {
            // Nothing opens unless a valid data row is focused and both the document id and type
            // are nonzero.
            if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle)) return;
            var parcelaSelecionada = gridViewBase.GetRow(gridViewBase.FocusedRowHandle) as Dda;

            if (parcelaSelecionada == null) return;
            var documentoId = parcelaSelecionada.DocumentoId;
            var tipoDocumento = parcelaSelecionada.TipoDocumento;

            if (documentoId == 0 || tipoDocumento == 0) return;
            // The absolute value of the document type becomes the linked object type, so -13 and
            // 13 both open type 13.
            var linkedButtonEventArgs = new LinkedButtonEventArgs()
            {
                LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDocumento.To<int>()),
                Values = new List<object> { documentoId }
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }

        private void GridViewBoletoDDA_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Outside error mode cells keep their normal look; in error mode every cell is painted
            // red and bold at each draw, over the column colours.
            if (!_listaComErro) return;
            e.Appearance.BackColor = Color.Red;
            e.Appearance.Font =
                new Font(FontFamily.GenericSerif, 10, FontStyle.Bold);
        }

        private void AlterarCorDoFundoDasCelularPara(GridView gridViewBoletoDda)
        {
            // Dark red in error mode, light gray otherwise, applied to every column as the cell
            // background.
            var corDaLinha = _listaComErro ? Color.FromArgb(155, 10, 10) : Color.LightGray;
            foreach (GridColumn coluna in gridViewBoletoDda.Columns)
            {
                coluna.ColorirFundoDaCelula(corDaLinha);
            }
        }
    }
}
