/*
 * Settles a list of installments through one manual payment made by cheque, transfer or cash, each
 * kind laid out on its own tab. The constructor wraps the installments in a PagamentoManual, loads
 * banks, company bank accounts and services, then binds controls, shapes the cheque grid and fills
 * default values. Gerar copies the form into that same PagamentoManual, resolves the chosen bank
 * account and asks the payment service for cheques, which it shows in the grid. OK copies the form
 * again, adds the grid's cheques plus the type and date taken from the selected tab, asks for
 * confirmation and posts the payment. The installments the service returns are exposed in
 * ParcelasComErro.
 */
using DevExpress.XtraTab;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.PagamentosManual
{
    public partial class PagamentoManualForm : Obberel.UI.Form
    {
        #region>> Propriedades

        /// <summary>
        /// Loaded once in CarregarDadosAuxiliares; the bank combo shows these behind a blank first
        /// entry.
        /// </summary>
        private List<Banco> _sboBancos;
        /// <summary>
        /// Every company account, loaded once; filtered by bank code when a bank is picked and
        /// searched again in cmdGerar_Click.
        /// </summary>
        private List<ContaBancariaDaEmpresa> _sboContasBancaria;
        private IEmpresaDoSapConectada _empresaDoSapConectada;
        private IServicoDePagamento _servicoDePagamento;
        private ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;

        /// <summary>
        /// Control-to-property map built in FormataControles; PreencherProperties copies the bound
        /// control values into PagamentoManual, so both OK and Gerar depend on it existing.
        /// </summary>
        private IFormulario<Dominio.Pagamentos.Administracoes.PagamentosManual.PagamentoManual> _formularioParametroPagamentoManual;

        #endregion

        #region>> Construtores
        /// <summary>
        /// PagamentoManual is set before PreparaTela because PreencherControles reads its Parcelas
        /// and TotalDoPagamento, and the lookup data is loaded first because PrepararComboBancos
        /// reads _sboBancos. The default type Cheque matches the tab selected at start.
        /// </summary>
        public PagamentoManualForm(List<Parcela> parcelas)
        {
            InitializeComponent();
            this.PagamentoManual = new PagamentoManual
            {
                Parcelas = parcelas,
                TipoDePagamentoManualEnum = TipoDePagamentoManualEnum.Cheque,
            };
            this.CarregarDadosAuxiliares();
            this.PreparaTela();
        }

        private void CarregarDadosAuxiliares()
        {
            var sboRepositorioBancos = this.Resolve<ITodosOsBancos>();
            var sboRepositorioContasBancarias = this.Resolve<ITodasAsContasBancariasDaEmpresa>();

            this._sboBancos = sboRepositorioBancos.ObterTodos();
            this._sboContasBancaria = sboRepositorioContasBancarias.ObterTodas();
            this._empresaDoSapConectada = this.Resolve<IEmpresaDoSapConectada>();
            this._servicoDePagamento = this.Resolve<IServicoDePagamento>();
            this._todosOsSboItensDeFormulario = this.Resolve<ITodosOsSboItensDeFormulario>();
        }
        #endregion

        #region>> Métodos

        /// <summary>
        /// FormataControles runs first so the binding map exists before any handler can use it.
        /// </summary>
        private void PreparaTela()
        {
            this.FormataControles();
            this.FormataGrid();
            this.PreencherControles();
        }

        private void PreencherControles()
        {
            // Starting cheque number defaults to zero until the user types one.
            this.txtNumeroInicialCheque.EditValue = 0;
            this.txtSaldoPagamento.EditValue = this.PagamentoManual.TotalDoPagamento;
            PrepararComboBancos();
            PreencherDataSugestaoPagamento();
            PreencherItensDeFormulario();
        }

        /// <summary>
        /// Adds a "Não Informado" entry ahead of the real items, then preselects the entry whose
        /// code is 0.
        /// </summary>
        private void PreencherItensDeFormulario()
        {
            List<SboItensDeFormulario> sboItensDeFormulario = this._todosOsSboItensDeFormulario.ObterTodos();

            sboItensDeFormulario.Insert(0, new SboItensDeFormulario
            {
                Descricao = "Não Informado",
            });

            this.itemDeFormularioCombo.Properties.Items.Clear();

            this.itemDeFormularioCombo.PreencherComboCom(sboItensDeFormulario, c => c.Codigo, c => c.Descricao);
            this.itemDeFormularioCombo.AtribuirElementoPorCodigo(0);
        }

        /// <summary>
        /// Despite the variable name, the installment picked is the one with the latest due date.
        /// Its payment date is used when set (not DateTime.MinValue), otherwise its due date; with
        /// no installments the date is today. Example: due dates 10/03 and 25/03, the later one
        /// with no payment date, gives 25/03 in all three date fields.
        /// </summary>
        private void PreencherDataSugestaoPagamento()
        {

            var proximaParcela = this.PagamentoManual.Parcelas.OrderByDescending(c => c.DataVencimento).FirstOrDefault();

            var dataSugestaoDePagamento = DateTime.Today;

            if (proximaParcela != null)
                dataSugestaoDePagamento = proximaParcela.DataPagamento != DateTime.MinValue ? proximaParcela.DataPagamento : proximaParcela.DataVencimento;

            this.txtDataPagamento.EditValue = dataSugestaoDePagamento;
            this.txtDataVencimentoCheque.EditValue = dataSugestaoDePagamento;
            this.txtDataTransferencia.EditValue = dataSugestaoDePagamento;
        }

        /// <summary>
        /// The blank first entry leaves no bank chosen at start. The handler is attached after that
        /// initial selection, so the account combo stays empty until the user picks a bank; calling
        /// this again would attach it twice.
        /// </summary>
        private void PrepararComboBancos()
        {
            var sboNovoBancos = new List<Banco>();
            sboNovoBancos.Add(new Banco() { Codigo = string.Empty, Nome = string.Empty });
            sboNovoBancos.AddRange(this._sboBancos);

            this.cbBanco.PreencherComboCom(sboNovoBancos, c => c.Codigo, c => c.Codigo + " - " + c.Nome);
            this.cbBanco.AtribuirElementoPorCodigo(string.Empty);

            cbBanco.SelectedValueChanged += CbBanco_SelectedValueChanged;
        }

        /// <summary>
        /// Rebuilds the account combo as a blank entry plus only the accounts whose bank code
        /// equals the chosen one; picking the blank bank normally leaves just the blank entry.
        /// </summary>
        private void CbBanco_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBoxSimple combo = sender as ComboBoxSimple;
            if (combo == null) return;

            var codigoBanco = combo.ObterCodigo<string>();
            var novaLista = new List<ContaBancariaDaEmpresa>();

            novaLista.Add(new ContaBancariaDaEmpresa
            {
                NumeroDaConta = string.Empty,
            });

            novaLista.AddRange(_sboContasBancaria.Where(c => c.CodigoDoBanco == codigoBanco));

            PreencherComboContaCorrente(novaLista);
        }

        /// <summary>
        /// Each account number is both value and text, and the blank entry is selected after every
        /// refill so no account is carried over from another bank.
        /// </summary>
        private void PreencherComboContaCorrente(List<ContaBancariaDaEmpresa> contasCorrenteBanco)
        {
            this.cboContacorrenteCheque.ValidValues.Clear();
            contasCorrenteBanco.ForEach(c => this.cboContacorrenteCheque.ValidValues.Add(c.NumeroDaConta, c.NumeroDaConta));
            this.cboContacorrenteCheque.Select(string.Empty);
        }


        private void FormataGrid()
        {
            FormataGridCheque();
        }

        /// <summary>
        /// Only due date, manual-cheque flag and cheque number are editable; edits change the
        /// PagamentoManualCheque objects in the bound list, which cmdOk reads back.
        /// </summary>
        private void FormataGridCheque()
        {
            this.gridViewDeCheques.DefinirColunasCom<PagamentoManualCheque>()
                .IncluirCampo(c => c.DataVencimento, "Vencimento").ComoData().PermitirEdicao()
                .IncluirCampo(c => c.ContaContabil, "Conta Contábil")
                .IncluirCampo(c => c.Valor, "Valor").ComoDecimal(2)
                .IncluirCampo(c => c.Banco, "Banco")
                .IncluirCampo(c => c.ContaCorrente, "Nº da Conta ")
                .IncluirCampo(c => c.Agencia, "Agência")
                .IncluirCampo(c => c.Pais, "País")
                .IncluirCampo(c => c.Observacao, "Observações")
                .IncluirCampo(c => c.ChequeManual, "Cheque Manual").PermitirEdicao().ComoBooleano()
                .IncluirCampo(c => c.NumeroDoCheque, "Numero do cheque").PermitirEdicao().ComoInteiro();

            this.gridViewDeCheques.CreateMenuExport();
        }

        /// <summary>
        /// The cheque and transfer date fields are not bound here; ObterDataPagamento reads them
        /// directly, and it also overwrites the DataPagamento value copied from txtDataPagamento.
        /// </summary>
        private void FormataControles()
        {
            this._formularioParametroPagamentoManual = this.DefinirControlesPara<PagamentoManual>()
                .Para(c => c.ContaContabilDinheiro, this.txtContaContabilDinheiro)
                .Para(c => c.ContaContabilTransf, this.txtContaContabilTransf)
                .Para(c => c.ReferenciaTransf, this.txtNumReferenciaTransf)
                .Para(c => c.PagamentoUnicoParaBanco, this.chkPagamentoUnicoBancoCheque)
                .Para(c => c.DataPagamento, this.txtDataPagamento)
                .Para(c => c.NumeroInicialCheque, this.txtNumeroInicialCheque)
                .Para(c => c.ItemDeFormulario, this.itemDeFormularioCombo);

            FormatarListaDeSelecaoParaContaContabil(this.txtContaContabilTransf, this.txtContaContabilTransfNome);
            FormatarListaDeSelecaoParaContaContabil(this.txtContaContabilDinheiro, this.txtContaContabilDinheiroNome);
        }

        /// <summary>
        /// Two pick lists share one source, one searching by code and one by name; a choice in
        /// either fills both boxes so code and name stay paired.
        /// </summary>
        private void FormatarListaDeSelecaoParaContaContabil(EditTextButton txtContaCodigo, EditTextButton txtContaNome)
        {
            var todasListaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();

            var listaDeSelecaoCodigo = new ListaDeSelecaoParametroSboContaContabil("Codigo");
            var listaDeSelecaoNome = new ListaDeSelecaoParametroSboContaContabil("Nome");



            txtContaCodigo.CriarListaDeSelecaoPara(this, todasListaDeSelecao, listaDeSelecaoCodigo, AntesDeSelecionarContaContabil, (o, contaContabilArg) =>
            {
                try
                {
                    if (contaContabilArg.ObjetoSelecionado == null) return;
                    // Validation throws before either box is written, so choosing an inactive
                    // account keeps the previous values and shows the error.
                    ValidarStatusContaContabil(contaContabilArg);

                    txtContaCodigo.EditValue = contaContabilArg.ObjetoSelecionado.Codigo;
                    txtContaNome.EditValue = contaContabilArg.ObjetoSelecionado.Nome;
                }
                catch (Exception exception) { this.ShowMessageError(exception); }
            });

            txtContaNome.CriarListaDeSelecaoPara(this, todasListaDeSelecao, listaDeSelecaoNome, AntesDeSelecionarContaContabil, (o, contaContabilArg) =>
            {
                try
                {
                    if (contaContabilArg.ObjetoSelecionado == null) return;
                    ValidarStatusContaContabil(contaContabilArg);

                    txtContaCodigo.EditValue = contaContabilArg.ObjetoSelecionado.Codigo;
                    txtContaNome.EditValue = contaContabilArg.ObjetoSelecionado.Nome;
                }
                catch (Exception exception) { this.ShowMessageError(exception); }
            });
        }

        /// <summary>
        /// Rejects the account when its Ativo flag is Sim but EstaAtivo is false, or when its
        /// Inativo flag is Sim and EstaInativo is true.
        /// </summary>
        private void ValidarStatusContaContabil(ListaDeSelecaoEventArg<ContaContabilDoSap> contaContabilArg)
        {
            var sboContaAtivas = contaContabilArg.ObjetoSelecionado.Ativo == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim);
            var sboAInativa = contaContabilArg.ObjetoSelecionado.Inativo == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim);
            var contaAtivas = contaContabilArg.ObjetoSelecionado.EstaAtivo;
            var contaInativa = contaContabilArg.ObjetoSelecionado.EstaInativo;

            if ((sboContaAtivas && !contaAtivas) || (sboAInativa && contaInativa))
                throw new Exception("A conta contábil escolhida encontra-se atualmente inativa");
        }

        /// <summary>
        /// Runs before the pick list opens to set the database and filter conditions. Without a
        /// connected company database it stops the list and shows the error.
        /// </summary>
        private void AntesDeSelecionarContaContabil(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> contaArgs)
        {
            try
            {
                if (this._empresaDoSapConectada?.CompanyDb == null)
                {
                    contaArgs.PararExecucao = true;
                    throw new Exception("Banco de dados não encontrado!");
                }

                contaArgs.BancoDeDados = this._empresaDoSapConectada.CompanyDb;

                // This model only supplies the ContaControle and ContaTitulo values that match a
                // non-control title account; both conditions below use them joined by E.
                var contaModelo = new ContaContabilDoSap
                {
                    EhContaControle = false,
                    EhContaTitulo = true
                };

                contaArgs.CondicaoLista = new List<CondicaoListaDeSelecao>
                {
                    new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.E,
                        Propriedade = "ContaControle",
                        ValorDaPropriedade = contaModelo.ContaControle,
                    },
                    new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.E,
                        Propriedade = "ContaTitulo",
                        ValorDaPropriedade = contaModelo.ContaTitulo,
                    },
                };
            }
            catch (Exception exception) { this.ShowMessageError(exception); }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception exception) { this.ShowMessageError(exception); }
        }

        /// <summary>
        /// Properties are filled before asking so the message names the type from the selected tab.
        /// Declining leaves the filled values in PagamentoManual without posting; an exception from
        /// the service shows an error and keeps the dialog open.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherPropriedadePagamentoManual();

                var mensagemConfirmacao = $"Deseja baixar as parcelas com meio de pagamento [{ObterDescricaoDoPagamentoselecioanda()}]?";
                var comfirmarOperacao = this.MessageBox(mensagemConfirmacao, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (comfirmarOperacao != DialogResult.Yes) return;

                this.ParcelasComErro = this._servicoDePagamento.BaixarPorPagamentoManual(this.PagamentoManual);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exception) { this.ShowMessageError(exception); }
        }

        /// <summary>
        /// Looks up the description of the current type by comparing enum values as integers.
        /// </summary>
        private object ObterDescricaoDoPagamentoselecioanda()
        {
            var ienumeradoresPagamentoManual = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoDePagamentoManualEnum>();
            return ienumeradoresPagamentoManual.FirstOrDefault(c => c.ID.To<int>() == PagamentoManual.TipoDePagamentoManualEnum.To<int>()).Description;
        }

        private void PreencherPropriedadePagamentoManual()
        {
            this._formularioParametroPagamentoManual.PreencherPropriedades(this.PagamentoManual);
            // Null when Gerar was never run, since the grid then has no data source.
            PagamentoManual.Cheques = this.gridDeCheques.DataSource as List<PagamentoManualCheque>;

            PreencherPropriedadeTipoParaTipoDePgamento();
        }

        private void PreencherPropriedadeTipoParaTipoDePgamento()
        {
            this.PagamentoManual.TipoDePagamentoManualEnum = ObterTipoDePagamentoSelecioando();
            this.PagamentoManual.DataPagamento = ObterDataPagamento();
        }

        /// <summary>
        /// Each type takes its date from its own tab's field; any other value yields
        /// DateTime.MinValue.
        /// </summary>
        private DateTime ObterDataPagamento()
        {
            switch (PagamentoManual.TipoDePagamentoManualEnum)
            {
                case TipoDePagamentoManualEnum.Cheque: { return this.txtDataVencimentoCheque.DateTime; }
                case TipoDePagamentoManualEnum.Transferencia: { return this.txtDataTransferencia.DateTime; }
                case TipoDePagamentoManualEnum.Dinheiro: { return this.txtDataPagamento.DateTime; }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Tab index plus one becomes the enum value, so the tab order Cheque, Transferência,
        /// Dinheiro must match the enum's numbering; the transfer tab at index 1 gives value 2.
        /// </summary>
        private TipoDePagamentoManualEnum ObterTipoDePagamentoSelecioando()
        {
            return (TipoDePagamentoManualEnum)(this.tabTipoDePagamento.SelectedTabPageIndex + 1);
        }

        /// <summary>
        /// The account number is read before anything else, then the form and the type and date are
        /// copied so the service works from current values. ContaCorrenteCheque is null when the
        /// blank account is selected or no account matches.
        /// </summary>
        private void cmdGerar_Click(object sender, EventArgs e)
        {
            try
            {
                string numeroDaContaCorrente = (this.cboContacorrenteCheque.SelectedItem ?? string.Empty).ToString();

                this._formularioParametroPagamentoManual.PreencherPropriedades(this.PagamentoManual);
                PreencherPropriedadeTipoParaTipoDePgamento();

                // Resolved by account number among the accounts of the chosen bank.
                var codigoBancoSelecionado = this.cbBanco.ObterCodigo<string>();
                this.PagamentoManual.ContaCorrenteCheque = this._sboContasBancaria.FirstOrDefault(c => c.CodigoDoBanco == codigoBancoSelecionado && c.NumeroDaConta == numeroDaContaCorrente);
                this.PagamentoManual.Cheques = this._servicoDePagamento.GerarPagamentosChequeDe(this.PagamentoManual);

                this.PreencherGridPagamentoManualCheque();
            }
            catch (Exception exception) { this.ShowMessageError(exception); }
        }

        /// <summary>
        /// Clearing the source first makes the grid rebind even if the service returns a list it
        /// already showed.
        /// </summary>
        private void PreencherGridPagamentoManualCheque()
        {
            this.gridDeCheques.DataSource = null;
            this.gridDeCheques.DataSource = this.PagamentoManual.Cheques;
            this.gridViewDeCheques.BestFitColumns();
        }

        #endregion

        #region >> Propridedade
        /// <summary>
        /// The single payment object that the constructor, Gerar and OK all fill and send to the
        /// service.
        /// </summary>
        private PagamentoManual PagamentoManual { get; set; }
        /// <summary>
        /// Set only after a confirmed, successful OK; stays null after Cancel or a failure.
        /// </summary>
        public List<Parcela> ParcelasComErro { get; private set; }
        #endregion
    }
}
