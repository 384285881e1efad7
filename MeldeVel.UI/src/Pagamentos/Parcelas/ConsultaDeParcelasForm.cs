/*
 * Lets the user pick installments (Parcela) to link to a DDA bank slip (Dda) and hands the choice
 * back to the caller. The constructor loads defaults from the DDA: a supplier found by the payee's
 * tax ID, a payment contract, the current month as the due-date range, and "all branches".
 * buttonListar_Click queries installments with those filters, fills in interest, fine and
 * discount, and binds them to the grid, where edited cells are recalculated. cmdOk_Click appends
 * the selected rows to the list passed in by the caller and writes the checkbox choices and the
 * contract back into the same Dda object. When the branch restriction is active, the user's
 * branches limit which contracts are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Filiais;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Pagamentos.Parcelas
{
    public partial class ConsultaDeParcelasForm : Obberel.UI.Form
    {
        /// <summary>
        /// Each dependency below is either passed in or resolved once in the constructor and kept
        /// for the life of the form.
        /// </summary>
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly ITodosOsContratos _todosOsContratos;
        private readonly ITodasAsFiliais _todasAsFiliais;
        /// <summary>
        /// Never null after construction: the constructor falls back to a new Parametro when the
        /// service returns null.
        /// </summary>
        private readonly Parametro _parametroPagamento;
        /// <summary>
        /// Shared with the caller: cmdOk_Click writes DescontoPorInstrucao,
        /// PermitirPagaBoletoMultaJuros and ContratoVinculo back into this same instance.
        /// </summary>
        private readonly Dda _ddaParam;
        /// <summary>
        /// The caller's list, which acts as the form's output: cmdOk_Click appends each selected
        /// installment to it, and Cancel leaves it untouched.
        /// </summary>
        private readonly List<Parcela> _listaDeParcelas;
        private readonly IServicoDeParcela _servicoDeParcela;
        private readonly IDataDoServidor _dataDoServidor;
        private readonly ITodasAsTaxaDeCambio _todasAsTaxaDeCambio;
        /// <summary>
        /// Null until the first listing, which loads the rates for the server date and reuses them
        /// when cells are edited.
        /// </summary>
        private List<TaxaDeCambio> _taxasDeCambio;
        /// <summary>
        /// True only when the general parameter asks for it and the company has multiple branches
        /// enabled; every branch-based restriction in this form depends on it.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly List<BaseParaEnumerador<ParcelaTipoDeJurosEnum>> _tiposDeJuros;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly IServicoDoContrato _servicoDoContrato;
        /// <summary>
        /// Set to an empty placeholder by PrepararListaDeSelecaoDeContrato, so cmdOk_Click can read
        /// Codigo even when no default contract is found.
        /// </summary>
        private ContratoBancarioDePagamento _contratoSelecionado;
        /// <summary>
        /// Length of an unmasked CNPJ; InicializarDadosFiltro compares the payee's tax ID against
        /// it to decide how many leading characters form the root.
        /// </summary>
        private int TamanhoDoCnpjSemMascara => 14;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Sentinel code for the "Todas as filiais" combo entry; while it is selected,
        /// ConstruaAListaDeFiltros adds no branch filter.
        /// </summary>
        private readonly int _codigoParaTodasAsFiliais = -1;
        /// <summary>
        /// Stays empty unless PreencherFilialDoUsuario loads the user's branches because the
        /// restriction is active.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario = new List<FilialUsuario>
        {
        };
        public ConsultaDeParcelasForm(ITodosOsParceiros todosOsParceiros
            , ITodosOsContratos todosOsContratos
            , Dda ddaParam
            , List<Parcela> listaDeParcelas
            , IServicoDeParcela servicoDeParcela
            , IDataDoServidor dataDoServidor
            , ITodasAsTaxaDeCambio todasAsTaxaDeCambio
            , ITodasAsFiliais todasAsFiliais
            , IServicoDeParametro servicoDeParametro)
        {
            // Controls must exist before any of the setup below writes to them.
            InitializeComponent();
            _todosOsParceiros = todosOsParceiros;
            _todosOsContratos = todosOsContratos;
            _ddaParam = ddaParam;
            _listaDeParcelas = listaDeParcelas;
            _servicoDeParcela = servicoDeParcela;
            _dataDoServidor = dataDoServidor;
            _todasAsTaxaDeCambio = todasAsTaxaDeCambio;
            _todasAsFiliais = todasAsFiliais;
            // Parametro falls back to an empty instance so later reads do not depend on a stored
            // parameter.
            _parametroPagamento = servicoDeParametro.Obter()         ?? new Parametro();
            ParametroGeral parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;
            DetalheDaEmpresa detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>()
                .Obter();
            // Both conditions must hold: a null general parameter or null company detail leaves
            // the restriction off.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;

            _tiposDeJuros = this.Resolve<ITodosOsEnumeradores>().ObterTodos<ParcelaTipoDeJurosEnum>();

            _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
            _servicoDoContrato = this.Resolve<IServicoDoContrato>();
            // The order matters: the user's branches must be loaded before SetContratoPadrao
            // filters contracts by them, and the contract lookup must replace its placeholder
            // before SetContratoPadrao may overwrite it.
            PreencherFilialDoUsuario();
            PrepararListaDeSelecaoDeContrato();
            SetContratoPadrao();
            FormatarParcelasDda();
            ParaparListasDeSelecaoParceiro();

            // This handler is attached before InicializarDadosFiltro fills in the supplier code.
            txtCardCode.EditValueChanged += TxtCardCode_EditValueChanged;
            InicializarDadosFiltro();
            buttonLimparFiltro.Click += ButtonLimparFiltro_Click;
            // The checkbox starts from the contract chosen just above; with no contract, or a
            // false flag, it starts unchecked.
            this.chkCarregarJuroEMultaDoDda.Checked = _contratoSelecionado?.CarregarJurosMultaDescontoDoDdaVinculoManual == true;
            HabilitarParametroCasoNecessario();
        }

        /// <summary>
        /// Pre-checks the two boleto options from the DDA values and its due date. A boleto past
        /// due (for example, due three days ago, so diasVencidos is 3) gets the fine/interest
        /// option checked when interest plus fine is above zero. One not yet overdue gets the
        /// discount option checked when it has a first discount.
        /// </summary>
        private void HabilitarParametroCasoNecessario()
        {
            // A null due date gives 0 days, so it counts as not overdue, and so does a date due
            // today. This uses the local clock, while the rest of the form uses the server date.
            decimal diasVencidos = (DateTime.Today - _ddaParam.VencimentoTitulo)?.Days ?? 0;
            var ignorarMultaJurosDescontoPreenchidoPeloBeneficiario = diasVencidos > decimal.Zero;
            var existeMultaOuJuros = (_ddaParam.JurosMora + _ddaParam.ValorDaMulta).To<decimal>() > decimal.Zero;
            chkPermitirPagaBoletoMultaJuros.Checked = ignorarMultaJurosDescontoPreenchidoPeloBeneficiario && existeMultaOuJuros;

            var existeDesconto = _ddaParam.Valor1Desconto.To<decimal>() > decimal.Zero;
            ckbDescontoPorInstrucao.Checked = !ignorarMultaJurosDescontoPreenchidoPeloBeneficiario && existeDesconto;
        }

        /// <summary>
        /// The "Novo Beneficiário" button is visible only while a supplier code is present, because
        /// cmdNovoBeneficiario_Click needs one.
        /// </summary>
        private void TxtCardCode_EditValueChanged(object sender, EventArgs e)
        {
            cmdNovoBeneficiario.Visible = !string.IsNullOrEmpty((txtCardCode.EditValue ?? string.Empty).ToString());
        }

        /// <summary>
        /// Picks the initial contract. With the branch restriction, the DDA's own contract is used
        /// only if it belongs to one of the user's branches. Otherwise the list is ordered by
        /// ContratoPadrao, highest first, and the first entry is taken. The chosen contract is then
        /// reloaded by code. Without the restriction, the DDA's contract code is loaded directly.
        /// If nothing is found, the edits stay empty and the placeholder stays in place.
        /// </summary>
        private void SetContratoPadrao()
        {
            int contratoDdaCodigo = _ddaParam?.CodigoDoContrato ?? 0;
            ContratoBancarioDePagamento contratoPadrao;
            if (_exibirSomenteTituloFilialUsuario)
            {
                // This filter object is shared with AntesDeSelecionarUmContrato, which resets its
                // branch list before every lookup.
                this._filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo)
                    .ToList();
                List<ContratoBancarioDePagamento> contratosDDA = this._servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { this._filtraContratoBancarioDePagamentoPorFilial });
                contratoPadrao = contratosDDA.FirstOrDefault(x => x.Codigo == contratoDdaCodigo);
                if (contratoPadrao == null)
                {
                    contratosDDA = contratosDDA.OrderByDescending(x => x.ContratoPadrao).ToList();
                    contratoPadrao = contratosDDA.FirstOrDefault();
                }
                
                if (contratoPadrao != null)
                    contratoPadrao = this._servicoDoContrato.ObterPorCodigo(contratoPadrao.Codigo);
            }
            else
            {
                contratoPadrao = this._servicoDoContrato.ObterPorCodigo(contratoDdaCodigo);
            }

            if (contratoPadrao == null)
                return;

            contratoEdit.EditValue = contratoPadrao.Codigo;
            contratoNomeEdit.EditValue = contratoPadrao.DescricaoComContaEBanco;
            _contratoSelecionado = contratoPadrao;
        }

        /// <summary>
        /// The code and description edits share the same selection source and callbacks, so picking
        /// in either one updates both edits and _contratoSelecionado.
        /// </summary>
        private void PrepararListaDeSelecaoDeContrato()
        {
            ITodasListaDeSelecao<ContratoBancarioDePagamento> todasListaDeSelecaoContrato = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
            ListaDeSelecaoParametroContratoDePagamento parametroCodigo
                = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            ListaDeSelecaoParametroContratoDePagamento parametroDescricao
                = new ListaDeSelecaoParametroContratoDePagamento("Descricao");
            this.contratoEdit.CriarListaDeSelecaoPara(this, todasListaDeSelecaoContrato, parametroCodigo
                , AntesDeSelecionarUmContrato, AposSelecionarUmContrato);
            this.contratoNomeEdit.CriarListaDeSelecaoPara(this, todasListaDeSelecaoContrato, parametroDescricao
                , AntesDeSelecionarUmContrato, AposSelecionarUmContrato);
            _contratoSelecionado = new ContratoBancarioDePagamento();
        }

        /// <summary>
        /// A lookup closed with nothing selected leaves the current contract and both edits
        /// unchanged.
        /// </summary>
        private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                if (contratoEventArg.ObjetoSelecionado == null)
                    return;

                this.contratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                this.contratoNomeEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                _contratoSelecionado = contratoEventArg.ObjetoSelecionado;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Without the branch restriction, the condition list is empty and every contract is
        /// offered. With it, one condition carries the shared branch filter, refreshed here from
        /// the user's branches.
        /// </summary>
        private void AntesDeSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                List<CondicaoListaDeSelecao> condicoes = new List<CondicaoListaDeSelecao>();
                if (_exibirSomenteTituloFilialUsuario)
                {
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo)
                        .ToList();
                    condicoes.Add(new CondicaoListaDeSelecao
                    {
                        Filtros = new List<object>
                        {
                            _filtraContratoBancarioDePagamentoPorFilial
                        }
                    });
                }
                contratoEventArg.CondicaoLista = condicoes;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Runs only under the branch restriction; otherwise _filiaisUsuario stays empty, and
        /// nothing reads it.
        /// </summary>
        private void PreencherFilialDoUsuario()
        {
            if (!this._exibirSomenteTituloFilialUsuario)
                return;

            this._filiaisUsuario = this.Resolve<ITodasFilialUsuario>()
                .ObterPor(this._usuarioConectado.UserName);
        }

        /// <summary>
        /// Resets the filters to an empty state rather than to the month and supplier defaults set
        /// at startup, and clears the grid. The beneficiary combo and the contract are left as they
        /// are.
        /// </summary>
        private void ButtonLimparFiltro_Click(object sender, EventArgs e)
        {
            dataVencimentoInicialEdit.EditValue = null;
            dataVencimentoAteEdit.EditValue = null;
            txtCardCode.EditValue = null;
            txtCardName.EditValue = null;
            comboFilial.AtribuirElementoPorCodigo(this._codigoParaTodasAsFiliais);
            this.gridControlParcelas.DataSource = new List<Parcela>();
        }

        /// <summary>
        /// Fills the filters from the DDA. The supplier is looked up by the payee's tax ID. If none
        /// is found and the contract uses the CNPJ root, it is looked up again by the first 8
        /// characters of an ID of up to 14 characters, or the first 10 of a longer, masked one. For
        /// example, "12.345.678/0001-99" has 18 characters and yields "12.345.678".
        /// </summary>
        private void InicializarDadosFiltro()
        {
            Parceiro parceiro = _todosOsParceiros.ObterPorCnpj(_ddaParam.CedenteNumeroInscricao,TipoDeParceiro.Fornecedor);
            var contrato = _todosOsContratos.ObterPor(_ddaParam.CodigoDoContrato);
            if (contrato?.UsarCnpjRaizNoDda == true && parceiro== null)
            {
                var cnpjRaiz = (_ddaParam.CedenteNumeroInscricao.Length <= TamanhoDoCnpjSemMascara ? _ddaParam.CedenteNumeroInscricao.Substring(0, 8) : _ddaParam.CedenteNumeroInscricao.Substring(0, 10));
                parceiro = _todosOsParceiros.ObterPorCnpj(cnpjRaiz, TipoDeParceiro.Fornecedor);
            }
            txtCardCode.Text = parceiro?.Codigo;
            txtCardName.Text = parceiro?.RazaoSocial;
            PreencherBeneficiarioPagamento(parceiro);
            // The date range spans the whole server-date month. On day 15, subtracting 14 days
            // gives day 1; adding a month and removing a day gives the last day, such as day 30 in
            // a 30-day month.
            var hoje = _dataDoServidor.DataAgora().Date;
            var primeiroDia = hoje.AddDays(-(hoje.Day - 1));
            var ultimoDia = primeiroDia.AddMonths(1).AddDays(-1);
            dataVencimentoInicialEdit.EditValue = primeiroDia;
            dataVencimentoAteEdit.EditValue = ultimoDia;
            var todasFiliais = _todasAsFiliais.ObterTodas();
            // A pseudo-branch with the sentinel code is put first, so "all branches" is both the
            // first and the default choice.
            todasFiliais.Insert(0,new Filial()
            {
                Codigo = _codigoParaTodasAsFiliais,
                NomeDaEmpresa = "Todas as filiais"
            });
            comboFilial.PreencherComboDeFilial(todasFiliais);
            comboFilial.AtribuirElementoPorCodigo(_codigoParaTodasAsFiliais);
            valorTituloEdit.EditValue = _ddaParam.ValorNominalTitulo;
        }

        /// <summary>
        /// Both supplier edits share the same source and callbacks, searching by code or by company
        /// name.
        /// </summary>
        private void ParaparListasDeSelecaoParceiro()
        {
            ITodasListaDeSelecao<Parceiro> todasListaDeSelecaoDeNegociacoes = this.Resolve<ITodasListaDeSelecao<Parceiro>>();
            ListaDeSelecaoParametroParceiro codigoParametro = new ListaDeSelecaoParametroParceiro("Codigo");
            ListaDeSelecaoParametroParceiro razaoSocialParametro = new ListaDeSelecaoParametroParceiro("RazaoSocial");
            this.txtCardCode.CriarListaDeSelecaoPara(this, todasListaDeSelecaoDeNegociacoes, codigoParametro
                , AntesDeSelecionarUmParceiro
                , AposSelecionarUmParceiro);
            this.txtCardName.CriarListaDeSelecaoPara(this, todasListaDeSelecaoDeNegociacoes, razaoSocialParametro
                , AntesDeSelecionarUmParceiro
                , AposSelecionarUmParceiro);
        }

        /// <summary>
        /// Limits the lookup to suppliers. The type code to compare against comes from a throwaway
        /// Parceiro set to Fornecedor, so the mapping from type to code stays inside the entity.
        /// </summary>
        private void AntesDeSelecionarUmParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>()
                {
                    new CondicaoListaDeSelecao()
                    {
                        Operacao = CondicaoOperacaoEnum.Igual
                        ,Propriedade = "CodigoDoTipoDeParceiro"
                        ,ValorDaPropriedade = new Parceiro()
                        {
                            TipoDeParceiro = TipoDeParceiro.Fornecedor
                        }.CodigoDoTipoDeParceiro
                    }
                };
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// As with contracts, an empty selection changes nothing; a real one also reloads the
        /// beneficiary combo for the new supplier.
        /// </summary>
        private void AposSelecionarUmParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroEventArg)
        {
            try
            {
                if (parceiroEventArg.ObjetoSelecionado == null)
                    return;

                txtCardCode.EditValue = parceiroEventArg.ObjetoSelecionado.Codigo;
                txtCardName.EditValue = parceiroEventArg.ObjetoSelecionado.RazaoSocial;
                PreencherBeneficiarioPagamento(parceiroEventArg.ObjetoSelecionado);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Rebuilds the beneficiary combo. A "Padrão" entry with code 0 is always first, followed
        /// by the supplier's contacts flagged as payment beneficiaries. The contact whose Nome
        /// equals the supplier's CntctPrsn is preselected, and code 0 is used when there is no
        /// match. With a null supplier, only "Padrão" is listed.
        /// </summary>
        private void PreencherBeneficiarioPagamento(Parceiro parceiro)
        {
            var servicoDeParceiroContato = this.Resolve<ITodosOsParceiroContato>();
            var listaParceiroContato = new List<ParceiroContato>
            {
                new ParceiroContato
                {
                    Codigo = 0,
                    PrimeiroNome= "Padrão"
                }
            };
            if (parceiro != null)
            {
                var parceirosContatos = servicoDeParceiroContato
                    .ObterTodosPor(new List<string> { parceiro.Codigo }
                    , beneficiarioPagemento: true);
                listaParceiroContato.AddRange(parceirosContatos);
            }

            // Items are cleared first so contacts from a previously chosen supplier do not remain
            // in the list.
            this.cbBeneficiarioPagamento.Properties.Items.Clear();

            this.cbBeneficiarioPagamento.PreencherComboCom(
                listaParceiroContato,
                codigo => codigo.Codigo,
                parceiroContato => parceiroContato.PrimeiroNome);
            var parceiroSelecionado = listaParceiroContato.FirstOrDefault(x=> x.Nome == parceiro?.CntctPrsn)?.Codigo ?? 0;
            this.cbBeneficiarioPagamento.AtribuirElementoPorCodigo(parceiroSelecionado);
        }


        /// <summary>
        /// Only a left double-click on a data cell counts; clicks on headers, empty space or other
        /// buttons are ignored.
        /// </summary>
        private void gridViewParcelaDDA_MouseDown(object sender, MouseEventArgs e)
        {
            var gridView = sender as GridView;
            if (gridView == null)
                return;
            GridHitInfo hitInfo = gridView.CalcHitInfo(e.Location);

            if (!hitInfo.InRowCell || e.Button != MouseButtons.Left)
                return;

            if (e.Clicks == 2)
            {
                PepararAplicarFiltro(gridViewParcelaDDA);
            }
        }

        /// <summary>
        /// Uses the focused row to switch the supplier filter and re-list. It sets only the two
        /// text boxes, so the beneficiary combo keeps its current contacts.
        /// </summary>
        private void PepararAplicarFiltro(GridView gridViewBase)
        {
            if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle))
                return;

            var parcelaDDA = gridViewBase.GetRow(gridViewBase.FocusedRowHandle) as Parcela;
            if (parcelaDDA == null)
                return;

            this.txtCardCode.Text = parcelaDDA.CodigoFornecedor;
            this.txtCardName.Text = parcelaDDA.NomeFornecedor;
            // PerformClick runs buttonListar_Click, which builds the filter from the supplier text
            // just set.
            buttonListar.PerformClick();
        }

        /// <summary>
        /// Shows the sum of TotalDoPagamento over the selected rows with two decimals (100.5 and 20
        /// give "120.50" under a dot-decimal culture) and hides the label when nothing is selected.
        /// </summary>
        private void GridViewDeParcelas_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            var listaParcelas = this.ObtemParcelasSeleciondas();
            if (listaParcelas.Count == 0)
            {
                this.totalSelecionadoTxt.Visible = false;
            }
            else
            {
                this.totalSelecionadoTxt.Visible = true;
                this.totalSelecionadoTxt.Text = "Total Selecionado: " + listaParcelas.Sum(x => x.TotalDoPagamento).ToString("N2");
            }
        }

        /// <summary>
        /// After an edit, the service recalculates the row for the changed field. A new payment
        /// date also reloads that row's interest, fine and discount from the DDA, following the
        /// checkbox the same way a full listing does.
        /// </summary>
        private void GridViewParcelaDDA_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                var parcela = gridViewParcelaDDA.GetFocusedRow() as Parcela;
                if (parcela == null)
                    return;
                _servicoDeParcela.ObtemNovaParcelaPeloCampo(parcela
                    , e.Column.FieldName
                    , _taxasDeCambio);
                if (e.Column.FieldName == "DataPagamento")
                    _servicoDeParcela.CarregarJurosMultaDescontoDoDda(new List<Parcela> { parcela },
                        _ddaParam, _taxasDeCambio, this.chkCarregarJuroEMultaDoDda.Checked);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// BeginUpdate and BeginDataUpdate are paired with the calls in finally, so the grid is
        /// unfrozen and the loading panel hidden even when the query or a calculation fails.
        /// </summary>
        private void buttonListar_Click(object sender, EventArgs e)
        {
            try
            {
                this.gridViewParcelaDDA.BeginUpdate();
                this.gridViewParcelaDDA.BeginDataUpdate();
                this.gridViewParcelaDDA.ShowLoadingPanel();
                var filtro = this.ConstruaAListaDeFiltros();
                var listaDeParcelasDda = _servicoDeParcela.ObterPor(filtro);
                // The exchange rates are kept in the field so later cell edits use the same rates
                // as this listing.
                _taxasDeCambio = _todasAsTaxaDeCambio.ObterPor(this._dataDoServidor.DataAgora().Date);
                listaDeParcelasDda.ForEach(p =>
                {
                    // An unset payment date defaults to the due date before the two service calls
                    // below receive the list.
                    if (p.DataPagamento == DateTime.MinValue)
                        p.DataPagamento = p.DataVencimento;
                });
                listaDeParcelasDda = this._servicoDeParcela
                    .UpdateParcelaImpostoRetido(listaDeParcelasDda, _taxasDeCambio);
                listaDeParcelasDda = _servicoDeParcela
                    .CarregarJurosMultaDescontoDoDda(listaDeParcelasDda,
                        _ddaParam, _taxasDeCambio, this.chkCarregarJuroEMultaDoDda.Checked);
                this.gridViewParcelaDDA.GridControl.DataSource = listaDeParcelasDda;
                this.gridViewParcelaDDA.BestFitColumns();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                this.gridViewParcelaDDA.EndUpdate();
                this.gridViewParcelaDDA.EndDataUpdate();
                this.gridViewParcelaDDA.HideLoadingPanel();
            }
        }

        /// <summary>
        /// Dates always go into the filter (through ObterNullIfDateMin). A supplier code is added
        /// only when it is not blank, and a branch only when a real one is chosen instead of the
        /// sentinel.
        /// </summary>
        private FiltroDaParcela ConstruaAListaDeFiltros()
        {
            var filtro = new FiltroDaParcela
            {
                DataVencimentoInicio = dataVencimentoInicialEdit.DateTime.ObterNullIfDateMin(),
                DataVencimentoTermino = dataVencimentoAteEdit.DateTime.ObterNullIfDateMin()
            };
            if (!string.IsNullOrWhiteSpace(txtCardCode.Text))
            {
                filtro.ParceiroCodigo = txtCardCode.Text;
            }
            var codFilialSelecionada = comboFilial.ObterCodigo<int>();
            if (codFilialSelecionada != this._codigoParaTodasAsFiliais)
            {
                filtro.CodigoDaFilial = new List<int>
                {
                    codFilialSelecionada
                };
            }

            return filtro;
        }

        /// <summary>
        /// Requires a contract code in the edit; without one it throws before anything is recorded.
        /// Each selected row that is a Parcela receives the chosen beneficiary code (0 for
        /// "Padrão") and is appended to the caller's list. The checkbox choices and the contract
        /// code are then written into the shared Dda.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            int codigoBeneficiario = cbBeneficiarioPagamento.ObterCodigo<int>();
            if (string.IsNullOrEmpty(contratoEdit.EditValue?.ToString()))
            {
                throw new Exception("O contrato para vículo não foi seleciuonado!");
            }
            for (var parcelasSelecionadas = 0; parcelasSelecionadas < gridViewParcelaDDA.SelectedRowsCount; parcelasSelecionadas++)
            {
                var parcelaPagamento = gridViewParcelaDDA.GetRow(gridViewParcelaDDA.GetSelectedRows()[parcelasSelecionadas]) as Parcela;
                if (parcelaPagamento == null)
                {
                    continue;
                }
                parcelaPagamento.BeneficiarioDePagamento = codigoBeneficiario;
                _listaDeParcelas.Add(parcelaPagamento);
            }

            this._ddaParam.DescontoPorInstrucao = ckbDescontoPorInstrucao.Checked;
            this._ddaParam.PermitirPagaBoletoMultaJuros = chkPermitirPagaBoletoMultaJuros.Checked;
            // This uses _contratoSelecionado, kept by the lookups and SetContratoPadrao, rather
            // than the text in contratoEdit.
            _ddaParam.ContratoVinculo = _contratoSelecionado.Codigo;
            DialogResult = DialogResult.OK;
            Close();

        }

        /// <summary>
        /// Valid, non-group row handles only; each row is cast to Parcela.
        /// </summary>
        private List<Parcela> ObtemParcelasSeleciondas()
        {
            var listaDeParcelas = this.gridViewParcelaDDA
                .GetSelectedRows()
                .Where(rowNumber => this.gridViewParcelaDDA.IsValidRowHandle(rowNumber)
                                    && !this.gridViewParcelaDDA.IsGroupRow(rowNumber))
                .Select(rowNumber => this.gridViewParcelaDDA.GetRow(rowNumber) as Parcela)
                .ToList();

            return listaDeParcelas;
        }

        /// <summary>
        /// Nothing is added to the caller's list and the Dda is not modified.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Opens the contact form pre-filled from the DDA payee, flagged as a payment beneficiary.
        /// Nome is "IB" followed by the first eight characters of the RemovaSimbolos result when
        /// the ID has at least 8 characters. On OK, the combo is rebuilt and the new contact is
        /// selected if it received a positive code.
        /// </summary>
        private void cmdNovoBeneficiario_Click(object sender, EventArgs e)
        {
            try
            {
                var codigoDoParceiro = (txtCardCode.EditValue ?? string.Empty).ToString();
                string cnpjDoPagador = _ddaParam.CedenteNumeroInscricao;
                if(string.IsNullOrEmpty(codigoDoParceiro))
                    throw new Exception("Fornecedor não Informado");
                var formCriarParceiroPagamento = this.Resolve<CriacaoDeContatoParceitoForm>();
                formCriarParceiroPagamento.ParceiroContato = new ParceiroContato {
                    ParceiroCodigo =codigoDoParceiro,
                    ParceiroNome= (txtCardName.EditValue ?? string.Empty).ToString(),
                    CnpjCpfAutorizado = cnpjDoPagador,
                    Nome = cnpjDoPagador.Length >= 8
                        ? "IB" + cnpjDoPagador.RemovaSimbolos().Substring(0, 8) 
                        : ("IB" + cnpjDoPagador).RemovaSimbolos(),
                    PrimeiroNome = _ddaParam.CedenteNome,
                    BeneficiarioPagamento = true
                };
                formCriarParceiroPagamento.InicieComportamento();
                if (formCriarParceiroPagamento.ShowDialog(this) != DialogResult.OK)
                    return;
                ParceiroContato parceiroContato = formCriarParceiroPagamento.ParceiroContato;
                // Reloads for the typed supplier code, so the beneficiary combo lists that
                // supplier's contacts.
                Parceiro parceiro = _todosOsParceiros.ObterPorCnpj(_ddaParam.CedenteNumeroInscricao,TipoDeParceiro.Fornecedor);
                // The supplier found by tax ID is used only if it matches the typed code;
                // otherwise a stub with just the code is enough to load that supplier's contacts.
                if (parceiro == null || parceiro.Codigo != codigoDoParceiro)
                    parceiro = new Parceiro { Codigo = codigoDoParceiro };
                PreencherBeneficiarioPagamento(parceiro);
                if (parceiroContato.Codigo > 0)
                    cbBeneficiarioPagamento.AtribuirElementoPorCodigo(parceiroContato.Codigo);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }            

        }

        /// <summary>
        /// Opens the business-partner record for the typed code through the application's
        /// linked-button mechanism. An empty code does nothing, and errors go to the status bar
        /// instead of a dialog.
        /// </summary>
        private void linkedButtonCardCode_Click(object sender, EventArgs e)
        {
            try
            {
                string codigoDoBP = txtCardCode.Text;
                if (string.IsNullOrEmpty(codigoDoBP?.ToString()))
                    return;
                LinkedButtonEventArgs linkedButtonEventArgs = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object> { codigoDoBP }
                };
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }
    }
}
