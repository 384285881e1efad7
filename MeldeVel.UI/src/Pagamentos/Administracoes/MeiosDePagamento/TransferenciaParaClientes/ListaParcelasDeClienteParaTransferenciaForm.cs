/*
 * Shows customer installments in a dialog and lets the user tick some of them. The constructor
 * loads branch data and parameters first. It then builds the controls and runs an initial listing,
 * so the grid is filled when the form opens. Each listing rebuilds a fresh filter array from the
 * screen fields and binds the result of ObterParcelasComSaldoPositivoParaCliente to the grid.
 * Ticking rows updates a running total. Selecionar checks the ticked rows, stores them in
 * ParcelasCliente and closes with DialogResult.OK.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Parceiros;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using Ninject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.Filiais;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaParaClientes
{
    public partial class ListaParcelasDeClienteParaTransferenciaForm : Obberel.UI.Form
    {
        /// <summary>
        /// Assigned on every Selecionar click, even when the checks that follow reject the
        /// selection, so its contents match the dialog's outcome only when DialogResult is OK.
        /// </summary>
        public List<ParcelaCliente> ParcelasCliente { get;private set; }

        private readonly IServicoDeParcelasCliente _servicoDeParcelasCliente;
        private readonly ITodasAsFiliais _todasAsFiliais;
        /// <summary>
        /// Sentinel code for the "Todas as filiais" entry put at the top of _filiais.
        /// ConstruaAListaDeFiltros compares the combo's code with it to decide which branch filter
        /// to add.
        /// </summary>
        private readonly int _codigoParaTodasAsFiliais = -1;
        private readonly ParametrosTransferenciaParaCliente _parametrosTransferenciaParaCliente;
        private List<Filial> _filiais;
        /// <summary>
        /// True only when both the general parameter ExibirSomenteTituloFilialUsuario and the
        /// company's MultiplasFiliaisAtivada are true. It narrows the branch combo and adds a
        /// branch filter when "all branches" is chosen.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private List<FilialUsuario> _filiaisUsuario;
        private Parametro _parametroPagamento;
        private readonly IServicoDeParametro _servicoDeParametro;

        /// <summary>
        /// The order of the three calls matters. CarregarDadosAuxiliares touches no controls, so it
        /// can run first. PrepararTela needs both the controls created by InitializeComponent and
        /// the _filiais list.
        /// </summary>
        public ListaParcelasDeClienteParaTransferenciaForm(IServicoDeParcelasCliente servicoDeParcelasCliente,
                                               ITodasAsFiliais todasAsFiliais,
                                               ParametrosTransferenciaParaCliente parametrosTransferenciaParaCliente,IServicoDeParametro servicoDeParametro)
        {
            _servicoDeParcelasCliente = servicoDeParcelasCliente;
            _todasAsFiliais = todasAsFiliais;
            _parametrosTransferenciaParaCliente = parametrosTransferenciaParaCliente;
            var parametro = this.Resolve<MeldeVel.Dominio.ParametroGerais.ITodosOsParametrosGerais>().Obter();
            // The property pattern yields false when the parameter object is null, so a missing
            // parameter turns the restriction off.
            _exibirSomenteTituloFilialUsuario = parametro is { ExibirSomenteTituloFilialUsuario: true };
            var detalheEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter(null);
            // The &= requires both conditions; a null company detail also gives false.
            _exibirSomenteTituloFilialUsuario &= detalheEmpresa is { MultiplasFiliaisAtivada: true };
            _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
            _servicoDeParametro = servicoDeParametro;

            CarregarDadosAuxiliares();
            InitializeComponent();
            PrepararTela();
        }

        private void CarregarDadosAuxiliares()
        {
            // The list stays empty unless the user-branch restriction is on. The branch filter in
            // ConstruaAListaDeFiltros reads this list.
            _filiaisUsuario = new List<FilialUsuario>();
            _filiais = _todasAsFiliais.ObterTodas();

            if (_exibirSomenteTituloFilialUsuario)
            {
                var usuarioConectado = this.Resolve<MeldeVel.Dominio.ContextoDaAplicacao.IUsuarioConectado>();
                _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(usuarioConectado.UserName);
                // Keeps only the branches whose codes appear in the user's branch list. If the
                // user has no branches, only the "Todas as filiais" entry remains after the insert
                // below.
                _filiais = _filiais.Where(x => _filiaisUsuario.Select(f => f.FilialCodigo).Contains(x.Codigo)).ToList();
            }

            // Inserted at index 0, so it is the first combo entry and also appears as an option in
            // the grid's Filial column.
            _filiais.Insert(0, new Filial { Codigo = _codigoParaTodasAsFiliais, NomeDaEmpresa = "Todas as filiais" });
            // A null result becomes a default Parametro, so later reads of its flags need no null
            // check.
            _parametroPagamento = _servicoDeParametro.Obter() ?? new Parametro();
        }

        private void PrepararTela()
        {
            // FormatarControles sets the branch combo to "all" before PreencherParcelasCliente
            // reads it. Without that, the initial listing would see an unset combo code.
            FormatarControles();
            FormatarGridParcelasCliente();
            PreencherParcelasCliente();
        }

        private void FormatarGridParcelasCliente()
        {
            // The NumeroInterno and NumeroNota columns both get the same arrow handler, and it
            // always opens the document by NumeroInterno, whichever arrow was pressed. The Filial
            // column maps codes through _filiais as "code - name".
            viewDeParcelas
                .DefinirColunasCom<ParcelaCliente>()
                .IncluirCampo<ParcelaCliente, int>(c => c.NumeroInterno, "Nr.Interno")
                .ComoNumerico<ParcelaCliente>()
                .ComSetaLaranja<ParcelaCliente>(AoClicarSetaDeDocumento)
                .IncluirCampo<ParcelaCliente, int>(c => c.NumeroDocumento, "Nr. Documento")
                .ComoNumerico<ParcelaCliente>()
                .IncluirCampo<ParcelaCliente, int>(c => c.CodigoDoTipoDeDocumento, "Tipo Documento")
                .ComoNumerico<ParcelaCliente>()
                .IncluirCampo<ParcelaCliente, string>(c => c.DescricaoTipoDeDocumento, "Desc. Tipo Documento")
                .IncluirCampo<ParcelaCliente, int>(c => c.NumeroDaParcela, "N° da Parcela")
                .ComoNumerico<ParcelaCliente>()
                .IncluirCampo<ParcelaCliente, string>(c => c.CodigoDoStatusDaParcela, "Status Parcela")
                .ComoNumerico<ParcelaCliente>()
                .IncluirCampo<ParcelaCliente, decimal>(c => c.ValorParcela, "Valor da Parcela")
                .ComoDecimal<ParcelaCliente>(2)
                .IncluirCampo<ParcelaCliente, decimal>(c => c.SaldoParcela, "Saldo da Parcela")
                .ComoDecimal<ParcelaCliente>(2)
                .IncluirCampo<ParcelaCliente, decimal>(c => c.TotalAPagar, "Total a Pagar")
                .ComoDecimal<ParcelaCliente>(2)
                .IncluirCampo<ParcelaCliente, DateTime>(c => c.DataVencimento, "Data de Vencimento")
                .ComoData<ParcelaCliente>()
                .IncluirCampo<ParcelaCliente, int>(c => c.NumeroNota, "N° da Nota")
                .ComoNumerico<ParcelaCliente>()
                .ComSetaLaranja<ParcelaCliente>(AoClicarSetaDeDocumento)
                .IncluirCampo<ParcelaCliente, DateTime>(c => c.DataDocumento, "Data do Documento")
                .ComoData<ParcelaCliente>()
                .IncluirCampo<ParcelaCliente, string>(c => c.CodigoCliente, "Codigo do PN")
                .ComSetaLaranja<ParcelaCliente>(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo<ParcelaCliente, string>(c => c.NomeCliente, "Nome do Parceiro")
                .IncluirCampo<ParcelaCliente, DateTime>(c => c.DataLancamento, "Data de Lançamento")
                .ComoData<ParcelaCliente>()
                .IncluirCampo<ParcelaCliente, int>(c => c.CodigoDaFilial, "Filial")
                .ComoCombo<ParcelaCliente, Filial>(_filiais, f => f.Codigo, f => $"{f.Codigo} - {f.NomeDaEmpresa}")
                .IncluirCampo<ParcelaCliente, string>(c => c.Projeto, "Projeto")
                .ComSetaLaranja<ParcelaCliente>(BoLinkedObject.lf_ProjectCodes)
                .IncluirCampo<ParcelaCliente, string>(c => c.Moeda, "Moeda")
                .IncluirCampo<ParcelaCliente, string>(c => c.Observacao, "Observação");

            // Check-box multiselection is what feeds GetSelectedRows in ObterParcelasSelecionadas.
            viewDeParcelas.MultiSelecaoComCheckoBox();
            viewDeParcelas.SelectionChanged += ViewDeParcelas_SelectionChanged;

            viewDeParcelas.CreateMenuExport();
        }

        private void ViewDeParcelas_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                // The total is recomputed from scratch on every selection change. For example,
                // rows with TotalAPagar 100.50 and 49.50 show "Total Selecionado: " followed by
                // 150.00 in N2 format for the current culture.
                var parcelasSelecionadas = ObterParcelasSelecionadas();
                if (parcelasSelecionadas.Count == 0)
                {
                    totalSelecionadoTxt.Visible = false;
                    return;
                }

                totalSelecionadoTxt.Visible = true;
                totalSelecionadoTxt.Text = "Total Selecionado: " + parcelasSelecionadas.Sum(x => x.TotalAPagar).ToString("N2");
            }
            catch (Exception ex)
            {
                // Errors go to the status bar instead of escaping the grid event.
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        private void AoClicarSetaDeDocumento(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The grid is recovered from the clicked button editor's parent, and its first view is
            // used. The row acted on is that view's focused row, not necessarily the row whose
            // arrow was drawn.
            var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
            var gridView = gridControl?.Views[0] as GridView;

            try
            {
                ExibirTelaDeDocumento(gridView);
            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        private void ExibirTelaDeDocumento(GridView gridViewBase)
        {
            // Nothing opens when no valid row is focused or the focused row is not a
            // ParcelaCliente.
            if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle)) return;

            if (gridViewBase.GetFocusedRow() is not ParcelaCliente parcela) return;

            var chave = parcela.NumeroInterno;

            var arg = new LinkedButtonEventArgs
            {
                LinkedObjectType = (BoLinkedObject)Math.Abs(parcela.TipoDeDocumento.To<int>()),
                Values = new List<object> { chave }
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, arg);
        }

        private void FormatarControles()
        {
            PrepararListaDeSelecaoParceiros();
            PrepararListaDeSelecaoFilial();
        }

        private void PrepararListaDeSelecaoFilial()
        {
            // Fills the combo from _filiais, then selects the -1 entry so listings start
            // unfiltered by branch.
            filialCombo.PreencherComboDeFilial(_filiais);

            filialCombo.AtribuirElementoPorCodigo(_codigoParaTodasAsFiliais);
        }

        private void PrepararListaDeSelecaoParceiros()
        {
            var todasListaDeSelecaoParceiro = this.Resolve<ITodasListaDeSelecao<Parceiro>>();

            var parametroParceiroCodigo = new ListaDeSelecaoParametroParceiro("Codigo");
            // Both partner edits share one selection source and the same before/after handlers.
            // One list is keyed by "Codigo" and the other by "RazaoSocial", and either of them
            // fills both edits.
            codigoParceiroDeNegocioEdit.CriarListaDeSelecaoPara(this, todasListaDeSelecaoParceiro, parametroParceiroCodigo, AntesDeSelecionarUmParceiro, AposSelecionarUmParceiro);

            var parametroParceiroNome = new ListaDeSelecaoParametroParceiro("RazaoSocial");
            nomeDoParceiroDeNegocioEdit.CriarListaDeSelecaoPara(this, todasListaDeSelecaoParceiro, parametroParceiroNome, AntesDeSelecionarUmParceiro, AposSelecionarUmParceiro);
        }

        private void AposSelecionarUmParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiro)
        {
            // A null event argument or selection is ignored. Otherwise both partner edits are filled,
            // whichever of the two lists made the selection.
            if (parceiro?.ObjetoSelecionado == null) return;

            codigoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.Codigo;
            nomeDoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.RazaoSocial;
        }

        private void AntesDeSelecionarUmParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                // Limits the selection list to partners whose CodigoDoTipoDeParceiro equals a
                // Cliente's. The value is taken from a temporary Parceiro, so the type-to-code
                // mapping stays inside Parceiro.
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>
                {
                    new()
                    {
                        Operacao = CondicaoOperacaoEnum.IGUAL,
                        Propriedade = "CodigoDoTipoDeParceiro",
                        ValorDaPropriedade = new Parceiro { TipoDeParceiro = TipoDeParceiro.Cliente}.CodigoDoTipoDeParceiro
                    },
                };
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void buttonListar_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherParcelasCliente();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        private void PreencherParcelasCliente()
        {
            var filtros = ConstruaAListaDeFiltros();
            // The grid is cleared before the service call. If the call throws, the grid stays
            // empty instead of showing results from the previous filters.
            gridDeParcelas.DataSource = null;
            gridDeParcelas.DataSource = _servicoDeParcelasCliente.ObterParcelasComSaldoPositivoParaCliente(filtros);
            viewDeParcelas.BestFitColumns();
            // The new rows come with no shown total until the user changes the selection.
            totalSelecionadoTxt.Visible = false;
        }

        private IFiltroParcelaCliente[] ConstruaAListaDeFiltros()
        {
            List<IFiltroParcelaCliente> filtros = new();

            // Both date filters are always added, even when the date edits are empty. Each bound
            // goes through ObterNullIfDateMin.
            var filtroDataLancamento = ObterFiltroOuCriarNovo<IFiltroParcelasClientePorDataLancamento>(filtros);
            filtroDataLancamento.DataDeInicio = dataLancamentoInicialEdit.DateTime.ObterNullIfDateMin();
            filtroDataLancamento.DataDeTermino = dataLancamentoAteEdit.DateTime.ObterNullIfDateMin();

            var filtroDataVencimento = ObterFiltroOuCriarNovo<IFiltroParcelasClientePorDataVencimento>(filtros);
            filtroDataVencimento.DataDeInicio = dataVencimentoInicialEdit.DateTime.ObterNullIfDateMin();
            filtroDataVencimento.DataDeTermino = dataVencimentoAteEdit.DateTime.ObterNullIfDateMin();

            var numeroDoDocumento = numeroDoDocumentoEdit.EditValue.To<int>();

            // Only a nonzero document number adds the document filter, so a document numbered 0
            // cannot be searched for.
            if (numeroDoDocumento != 0)
            {
                var filtroDocId = ObterFiltroOuCriarNovo<IFiltroParcelasClientePorNumeroDoDocumento>(filtros);
                filtroDocId.NumeroDoDocumento = numeroDoDocumento;
            }

            // Only the code edit's Text is used. A name typed into the name edit without a
            // matching code does not filter the list.
            if (!string.IsNullOrEmpty(codigoParceiroDeNegocioEdit.Text))
            {
                var filtroCardCode = ObterFiltroOuCriarNovo<IFiltroParcelasClientePorCodigoCliente>(filtros);
                filtroCardCode.CodigoParceiro = codigoParceiroDeNegocioEdit.Text;
            }

            var codigoFilial = filialCombo.ObterCodigo<int>();

            // Three cases apply. With a specific branch picked, only that code is sent. With "all"
            // and the user restriction on, all of the user's branch codes are sent; for user
            // branches 1 and 3 that is [1, 3]. With "all" and no restriction, no branch filter is
            // added.
            if (codigoFilial != _codigoParaTodasAsFiliais)
            {
                var filtroFilial = ObterFiltroOuCriarNovo<IFiltroParcelasClientePorFilial>(filtros);
                filtroFilial.CodigosDaFilial = new List<int> { codigoFilial };
            }
            else if (_exibirSomenteTituloFilialUsuario)
            {
                var filtroFilial = ObterFiltroOuCriarNovo<IFiltroParcelasClientePorFilial>(filtros);
                filtroFilial.CodigosDaFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
            }

            // The positive-balance filter is added only when the transfer parameters do not group
            // by partner.
            if (!_parametrosTransferenciaParaCliente.AgrupaPorParceiro)
            {
                var filtroSaldoPositivo = ObterFiltroOuCriarNovo<IFiltroParcelasClientePorSaldoPositivo>(filtros);
                filtroSaldoPositivo.FiltrasSaldoPositivo = true;
            }

            // When the payment parameter NaoListaDocumentoComBloqueioPagmento is set, a
            // payment-block filter is added with FiltrasBloqueioDePagamento set to false.
            if (_parametroPagamento?.NaoListaDocumentoComBloqueioPagmento ?? false)
            {
                var filtroSaldoPositivo = ObterFiltroOuCriarNovo<IFiltroParcelasClientePorBloqueioDePagamento>(filtros);
                filtroSaldoPositivo.FiltrasBloqueioDePagamento = false;
            }

            return filtros.ToArray();
        }

        /// <summary>
        /// Returns the first filter in the list that is a TT, or resolves a new one and adds it.
        /// Because ConstruaAListaDeFiltros starts from an empty list, each filter type is resolved
        /// once per listing.
        /// </summary>
        private TT ObterFiltroOuCriarNovo<TT>(ICollection<IFiltroParcelaCliente> filtros) where TT : IFiltroParcelaCliente
        {
            var filter = filtros.FirstOrDefault(c => c is TT);

            if (filter is not null)
                return (TT)filter;

            var filtro = this.Resolve<TT>();
            filtros.Add(filtro);
            return filtro;
        }

        /// <summary>
        /// Resets every criterion, including the branch back to "all", and unbinds the grid.
        /// Nothing reappears until Listar is clicked.
        /// </summary>
        private void limparButton_Click(object sender, EventArgs e)
        {
            dataLancamentoInicialEdit.EditValue = null;
            dataLancamentoAteEdit.EditValue = null;
            dataVencimentoInicialEdit.EditValue = null;
            dataVencimentoAteEdit.EditValue = null;
            numeroDoDocumentoEdit.EditValue = null;
            codigoParceiroDeNegocioEdit.EditValue = null;
            nomeDoParceiroDeNegocioEdit.EditValue = null;
            filialCombo.AtribuirElementoPorCodigo(_codigoParaTodasAsFiliais);
            gridDeParcelas.DataSource = null;
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel sets the result before closing, so the caller sees DialogResult.Cancel.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        private void cmdSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                ParcelasCliente = ObterParcelasSelecionadas();
                // An empty selection is reported on the status bar and the dialog stays open.
                if (!ParcelasCliente.Any()) throw new Exception("Nenhuma parcela selecionada!");

                // The check uses the sum, not each row. Rows of 30 and -30 add up to 0 and are
                // rejected, while rows of 30 and -10 add up to 20 and pass.
                if (ParcelasCliente.Sum(c => c.TotalAPagar) <= 0) throw new Exception("Total ao ser transferido não poder ser menor ou igual a zero.");

                // OK is set only after both checks pass. The caller then reads ParcelasCliente.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        private List<ParcelaCliente> ObterParcelasSelecionadas()
        {
            List<ParcelaCliente> parcelasSelecionadas = new();
            // GetSelectedRows returns row handles. Any handle whose row is not a ParcelaCliente is
            // skipped, so the result holds only data rows.
            var selectedRows = viewDeParcelas.GetSelectedRows();

            foreach (int i in selectedRows)
            {
                if (viewDeParcelas.GetRow(i) is not ParcelaCliente parcela)
                {
                    continue;
                }

                parcelasSelecionadas.Add(parcela);
            }

            return parcelasSelecionadas;
        }
    }
}
