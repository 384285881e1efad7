/*
 * Runs a modal dialog in which the user chooses how a batch of receivable instalments is settled:
 * cheques entered in a grid, a bank transfer or cash, each posted against a chart-of-accounts
 * entry. The constructor takes the BaixarContaAReceber model, resolves the settlement service and
 * the logged-in company, maps model properties to controls and fills the screen from the model.
 * While the user works, the grid and lookup handlers write straight into the model's cheque rows.
 * Each cheque's value is suggested from whatever part of the payment total is still uncovered. On
 * Ok the screen is copied back into the model and the type is taken from the selected tab. After
 * the user confirms and the service validates, the dialog closes with DialogResult.OK. Cancel
 * closes it with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;

using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.BaixarDeContasAReceber
{
    /// <summary>
    /// The BaixarContaAReceber given to the constructor is edited in place, not copied. Its
    /// settlement type, its cheque rows and even its Cheques list reference change while the dialog
    /// is open, so the caller sees these changes whatever DialogResult ends up being.
    /// </summary>
    public class FormMeioDePagamento : Obberel.UI.Form
    {
        /// <summary>
        /// Stays null until FormatarControles builds it. PreecnherControles and
        /// PreecherDadosMeioDePagamento both need it, which is one reason PreparaTela calls
        /// FormatarControles first.
        /// </summary>
        private IFormulario<BaixarContaAReceber> _formularioMeioDePagamento;
        /// <summary>
        /// Resolved in CarregarDadosAuxiliares. It supplies the default cheque account, fills
        /// cheque data from a barcode, and runs the final validation on Ok.
        /// </summary>
        private IServicoDeBaixarContaAReceber _servicoDeBaixarContaAReceber;
        /// <summary>
        /// Supplies the company database that every lookup handler passes on. When its BancoDeDados
        /// is null, the account lookups are stopped.
        /// </summary>
        private IEmpresaLocalLogada _empresaLocalLogada;
        private Obberel.UI.TabControl tabMeiodePagamento;
        private DevExpress.XtraTab.XtraTabPage pagCheque;
        private DevExpress.XtraTab.XtraTabPage pagTransferencia;
        private DevExpress.XtraTab.XtraTabPage pagDinheiro;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.DataGrid gridCheque;
        private DevExpress.XtraGrid.Views.Grid.GridView viewCheque;
        private Obberel.UI.EditText txtNumReferenciaTransf;
        private Obberel.UI.StaticText staticText26;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.EditDateTime txtDataTransferencia;
        private Obberel.UI.EditTextButton txtContaContabilTransf;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.EditTextButton txtContaContabilTransfNome;
        private Obberel.UI.EditTextButton txtContaContabilDinheiro;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditTextButton txtContaContabilDinheiroNome;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditDateTime txtDataLancamento;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.EditDateTime txtDataVencimento;
        private Obberel.UI.StaticText staticText5;
        private Obberel.UI.EditDateTime txtDataDocumento;
        private Obberel.UI.StaticText staticText9;
        private Obberel.UI.EditTextButton txtValorTotalPagamento;
        private Obberel.UI.EditTextButton txtValorTotalDesconto;
        private Obberel.UI.StaticText staticText15;
        private Obberel.UI.EditTextButton txtValorTotalMulta;
        private Obberel.UI.StaticText staticText11;
        private Obberel.UI.EditTextButton txtValorTotalJuros;
        private Obberel.UI.StaticText staticText12;
        private Obberel.UI.CheckBox chkAlterarStatusBoletosParaLiquidado;
        private Obberel.UI.StaticText lblSaldo;
        private Obberel.UI.EditTextButton txtValorDinheiro;
        private Obberel.UI.StaticText lbValorDinheiro;
        private Obberel.UI.EditTextButton txtContaContabilCheque;
        private Obberel.UI.StaticText staticText6;
        private Obberel.UI.EditTextButton txtContaContabilChequeNome;
        /// <summary>
        /// Set once in the constructor and read by the caller after the dialog closes. The private
        /// setter keeps the reference fixed, but its properties and its Cheques list are replaced
        /// as the user edits.
        /// </summary>
        public BaixarContaAReceber BaixarContaAReceber { get; private set; }

        private IContainer components = null;

        public FormMeioDePagamento(BaixarContaAReceber baixarContaAReceber)
        {
            // Assigned before anything else because CarregarDadosAuxiliares writes its settlement
            // type and PreparaTela reads its instalments, totals and cheques.
            BaixarContaAReceber = baixarContaAReceber;

            InitializeComponent();
            CarregarDadosAuxiliares();
            // InitializeComponent must run first because every later step touches the controls.
            // CarregarDadosAuxiliares must then run before PreparaTela, because PreparaTela uses
            // the service and company resolved there.
            PreparaTela();
            // Starts the balance label at zero. Only the optional sumTotal argument reaches the
            // text, so this shows "Saldo R$ : 0,00" until a cheque value changes.
            AtualizarLabelSaldoProvisioado(Decimal.Zero.To<int>());
        

        }

        /// <summary>
        /// The steps are ordered. FormatarControles builds the binding map and the grid columns
        /// that PreecnherControles then fills. The cheque tab is hidden only after the grid is
        /// bound. Subscribing the cash focus handler last means it is not attached while the screen
        /// is being filled.
        /// </summary>
        private void PreparaTela()
        {
            FormatarControles();
            PreecnherControles();
            MostraAbachequeCasoNecessario();
            AssinarEventosControles();
        }

        /// <summary>
        /// The cast to Control subscribes to the standard WinForms GotFocus event of the cash
        /// editor. That handler proposes a cash amount whenever the box is entered.
        /// </summary>
        private void AssinarEventosControles()
        {
          ((Control)txtValorDinheiro).GotFocus += TxtValorDinheiro_GotFocus;
        }

        /// <summary>
        /// Proposes the cash part as the payment total minus the cheques. For example, 1000.00
        /// minus 600.00 gives 400.00. It is set to zero when the cheques sum to zero or less, or
        /// when they already cover the whole total.
        /// </summary>
        private void TxtValorDinheiro_GotFocus(object sender, EventArgs e)
        {
            // The ?. makes the sum nullable. With a null list both comparisons below are false, so
            // execution reaches the last line, where decimal minus null gives null and the box is
            // cleared. An empty list sums to 0 and takes the first branch.
            var vlrChq = BaixarContaAReceber.Cheques?.Sum(c => c.Valor);
            if (vlrChq <= 0)
            {
                txtValorDinheiro.EditValue = Decimal.Zero;
                return;

            }
            if (BaixarContaAReceber.ValorTotalDoPagamento == vlrChq)
            {
                txtValorDinheiro.EditValue = Decimal.Zero;
                return;
            }
            txtValorDinheiro.EditValue = BaixarContaAReceber.ValorTotalDoPagamento - vlrChq;
        }



        private void MostraAbachequeCasoNecessario()
        {

            // This is true only when every instalment shares one (CodigoParceiro, FilialId) pair.
            // Two customers, or one customer across two branches, give a count of 2, which makes
            // it false.
            var parceirosDiferentes = BaixarContaAReceber.Parcelas.GroupBy(c => new { c.CodigoParceiro, c.FilialId }).Count() == 1;
            // The warning only goes to the status bar. The dialog stays open and the transfer and
            // cash tabs remain usable.
            if (!parceirosDiferentes) SetTextOnStatusBar("Não é possílvel recebimento de cheque, quando selecionado mais de 1 cliente ou documentos com filiais diferente!", BoMessageTime.WaitFiveSeconds, BoStatusBarMessageType.smt_Warning);
            // The cheque tab and the cash amount are offered only for a single partner and branch.
            // AntesDeSelecionarUmaContaBancaria relies on this when it takes the partner from the
            // first instalment.
            pagCheque.PageVisible = txtValorDinheiro.Visible = lbValorDinheiro.Visible= parceirosDiferentes;
        }

        /// <summary>
        /// Runs after FormatarControles so that the binding map exists. PreencherTela copies the
        /// model into every mapped control first. The default cheque account is applied last, so a
        /// default returned by the service wins over the model's cheque account.
        /// </summary>
        private void PreecnherControles()
        {
            _formularioMeioDePagamento.PreencherTela(BaixarContaAReceber);
            PreecherValoresTotais();
            PreencherGridCheque();
            PrecherContaContabelCheuquePadraoSeNecessario();
        }

        /// <summary>
        /// The default cheque account is optional. When the service returns none, the fields keep
        /// whatever PreencherTela set.
        /// </summary>
        private void PrecherContaContabelCheuquePadraoSeNecessario()
        {
            var contaCheuqePadrao = _servicoDeBaixarContaAReceber.ObterContaContabilChequePadrao();
            if (contaCheuqePadrao == null) return;

            txtContaContabilCheque.EditValue = contaCheuqePadrao.Codigo;
            txtContaContabilChequeNome.EditValue = contaCheuqePadrao.Nome;
        }

        private void PreencherGridCheque()
        {
            gridCheque.DataSource = null;
            // BindingList wraps the given list rather than copying it, so rows added or edited in
            // the grid land in BaixarContaAReceber.Cheques. Clearing DataSource first forces the
            // grid to rebind.
            gridCheque.DataSource = new BindingList<BaixarContaAReceberCheque>(BaixarContaAReceber.Cheques);

        }

        /// <summary>
        /// These four totals are display only. Their boxes are disabled in the designer and are not
        /// in the binding map, so PreencherPropriedades never writes them back into the model.
        /// </summary>
        private void PreecherValoresTotais()
        {
            txtValorTotalPagamento.EditValue = BaixarContaAReceber.ValorTotalDoPagamento;
            txtValorTotalMulta.EditValue = BaixarContaAReceber.ValorTotalMulta;
            txtValorTotalJuros.EditValue = BaixarContaAReceber.ValorTotalDeJuros;
            txtValorTotalDesconto.EditValue = BaixarContaAReceber.ValorTotalDesconto;
        }

        private void FormatarControles()
        {
            // Binds model properties to controls. PreencherTela and PreencherPropriedades move
            // values in both directions through this map.
            _formularioMeioDePagamento = this.DefinirControlesPara<BaixarContaAReceber>()
                .Para(c => c.DataLancamento, txtDataLancamento)
                .Para(c => c.DataVencimento, txtDataVencimento)
                .Para(c => c.DataDocumento, txtDataDocumento)
                .Para(c => c.ContaContabilTransf, txtContaContabilTransf)
                .Para(c => c.ContaContabilTransfNome, txtContaContabilTransfNome)
                .Para(c => c.DataTransferencia, txtDataTransferencia)
                .Para(c => c.ReferenciaTransf, txtNumReferenciaTransf)
                .Para(c => c.ContaContabilDinheiro, txtContaContabilDinheiro)
                .Para(c => c.ContaContabilDinheiroNome, txtContaContabilDinheiroNome)
                .Para(c => c.AlterarStatusBoletosParaLiquidado, chkAlterarStatusBoletosParaLiquidado)
                .Para(c => c.ValorTotalDinheiro, txtValorDinheiro)
                .Para(c => c.ContaContabilCheque, txtContaContabilCheque)
                .Para(c => c.ContaContabilChequeNome, txtContaContabilChequeNome);


            // The grid columns must exist before the account lookups are attached, because
            // FormatarGrid finds them by property name.
            FormatarGrid();
            // Transfer, cash and cheque each have their own code/name pair of account boxes, and
            // each pair is wired the same way.
            FormatarListaDeSelecaoParaContaContabil(txtContaContabilTransf, txtContaContabilTransfNome);
            FormatarListaDeSelecaoParaContaContabil(txtContaContabilDinheiro, txtContaContabilDinheiroNome);
            FormatarListaDeSelecaoParaContaContabil(txtContaContabilCheque, txtContaContabilChequeNome);


        }

        /// <summary>
        /// Both the code box and the name box open the same chart-of-accounts list, and either one
        /// fills both, so the pair stays consistent.
        /// </summary>
        private void FormatarListaDeSelecaoParaContaContabil(EditTextButton txtContaCodigo, EditTextButton txtContaNome)
        {
            // One list source serves both boxes of the pair. Only the filter field below differs
            // between them.
            var todosContaContabil = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();

            // The code box searches the list by Codigo and the name box by Nome. Both then share
            // the same before-handler.
            var filtroContaCodigo = new ListaDeSelecaoParametroSboContaContabil("Codigo");
            var filtroContaNome = new ListaDeSelecaoParametroSboContaContabil("Nome");

            txtContaCodigo.CriarListaDeSelecaoPara(this, todosContaContabil, filtroContaCodigo, AntesDeSelecionarContaContabil,
                                (object o, ListaDeSelecaoEventArg<ContaContabilDoSap> s) =>
                                {
                                    try
                                    {
                                        // Closing the list without a choice leaves both boxes
                                        // unchanged.
                                        if (s.ObjetoSelecionado == null) return;

                                        txtContaCodigo.EditValue = s.ObjetoSelecionado.Codigo;
                                        txtContaNome.EditValue = s.ObjetoSelecionado.Nome;
                                    }
                                    catch (Exception ex) { ShowMessageError(ex); }
                                });

            txtContaNome.CriarListaDeSelecaoPara(this, todosContaContabil, filtroContaNome,
                               AntesDeSelecionarContaContabil,
                               (object o, ListaDeSelecaoEventArg<ContaContabilDoSap> s) =>
                               {
                                   try
                                   {
                                       if (s.ObjetoSelecionado == null) return;

                                       txtContaCodigo.EditValue = s.ObjetoSelecionado.Codigo;
                                       txtContaNome.EditValue = s.ObjetoSelecionado.Nome;
                                   }
                                   catch (Exception ex) { ShowMessageError(ex); }
                               });
        }



        /// <summary>
        /// Without a company database the lookup is stopped. Otherwise only accounts matching the
        /// template below are listed.
        /// </summary>
        private void AntesDeSelecionarContaContabil(object arg1,
                                              ListaDeSelecaoEventArg<ContaContabilDoSap> contaArgs)
        {
            try
            {
                if (_empresaLocalLogada.BancoDeDados == null)
                {
                    contaArgs.PararExecucao = true;
                    // PararExecucao is set before the throw, so the flag is already in place when
                    // the catch below shows the message and the handler returns.
                    throw new Exception("Banco de dados não encontrado");
                }

                // The account list is queried in the logged-in company's database.
                contaArgs.BancoDeDados = _empresaLocalLogada.BancoDeDados;

                // The template turns the two flags into the stored ContaControle and ContaTitulo
                // values that the filter compares against.
                var contaContabil = new ContaContabilDoSap()
                {
                    EhContaControle = false,
                    EhContaTitulo = true,

                };
                // A new list is assigned every time the lookup opens, so conditions never pile up
                // across openings. Both conditions must match.
                contaArgs.CondicaoLista = new List<CondicaoListaDeSelecao>() {

                    new CondicaoListaDeSelecao(){
                        Operacao=CondicaoOperacaoEnum.Igual,
                        Propriedade="ContaControle",
                        ValorDaPropriedade= contaContabil.ContaControle
                    },
                    
                    new CondicaoListaDeSelecao(){
                        Operacao=CondicaoOperacaoEnum.Igual,
                        Propriedade="ContaTitulo",
                        ValorDaPropriedade=contaContabil.ContaTitulo
                    }                  
                };
            }
            catch (Exception ex) { ShowMessageError(ex); }

        }
        /// <summary>
        /// The lookups attached below look columns up by the names Banco, BancoNome, ContaCorrente
        /// and Agencia. Those properties must therefore stay included in this chain under those
        /// names.
        /// </summary>
        private void FormatarGrid()
        {
            viewCheque.DefinirColunasCom<BaixarContaAReceberCheque>()
                .IncluirCampo(c => c.CodigoDeBarraCheque, "Código de Barras do Cheque", false)
                .PermitirEdicao()
                .IncluirCampo(c => c.DataVencimento, "Vencimento", false)
                .PermitirEdicao()
                .ComoData()
                .IncluirCampo(c => c.Banco, "Banco", false)
                .PermitirEdicao()
                .IncluirCampo(c => c.BancoNome, "Banco Nome", false)
                .PermitirEdicao()
                .IncluirCampo(c => c.ContaCorrente, "Nº da Conta", false)
                .PermitirEdicao()
                .IncluirCampo(c => c.Agencia, "Agência", false)
                .PermitirEdicao()
                .IncluirCampo(c => c.NumeroDoCheque, "Número do cheque", false)
                .PermitirEdicao()
                .ComoNumerico()
                .IncluirCampo(c => c.Valor, "Valor", false)
                .ComoDecimal(2)
                .PermitirEdicao()
                .IncluirCampo(c => c.Pais, "País", false)
                .PermitirEdicao();

            var filtroPaises = new List<string> { "Pais" };
            // Country cannot be typed. It comes only from the selected bank.
            viewCheque.SetEditable(filtroPaises, false);

            // These are attached after the columns exist because they index viewCheque.Columns by
            // name.
            PrepararListaDeSelecaoDeBancos();
            PrepararListaDeSelecaoDeConta();

            // Every committed cell edit goes through ViewCheque_CellValueChanged. That handler
            // suggests the value, updates the balance and performs the barcode lookup.
            viewCheque.CellValueChanged += ViewCheque_CellValueChanged;
            viewCheque.IncluirMenuDeExclusao();
        }


        /// <summary>
        /// Handles each cell edit in the cheque grid. For example, with a total of 1000.00 and no
        /// other cheques, entering a bank code on a row whose Valor is 0 sets Valor to 1000.00
        /// before the grid refreshes, because the summed cheques are 0 and 1000.00 - 0 = 1000.00.
        /// </summary>
        private void ViewCheque_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            BaixarContaAReceberCheque item;
            try
            {


                item = viewCheque.GetFocusedRow() as BaixarContaAReceberCheque;
                if (item == null)
                {
                    // A change with no focused row creates a new cheque and appends it to the
                    // model list, not to the grid's list.
                    item = new BaixarContaAReceberCheque();
                    BaixarContaAReceber.Cheques.Add(item);
                }

                // The cash box is copied into the model before ObterValorCheque. In mixed mode
                // that method subtracts ValorTotalDinheiro, and a stale value would give the wrong
                // suggestion.
                if (txtValorDinheiro?.EditValue is decimal valor) BaixarContaAReceber.ValorTotalDinheiro = valor;

                // A suggested value is filled in only while the row's Valor is still zero, so an
                // amount the user typed is never overwritten. Editing the Valor column itself
                // skips this and recomputes the balance instead.
                if (e.Column.FieldName != "Valor" && item.Valor == Decimal.Zero)
                    item.Valor = ObterValorCheque();

                // The balance label changes only here, on a direct edit of Valor. Values suggested
                // by ObterValorCheque, here or in the lookups, do not refresh it.
                if (e.Column.FieldName == "Valor") SomarTotalizador();

                // A barcode entry lets the service fill the other cheque fields from the scanned
                // code.
                if (e.Column.FieldName == "CodigoDeBarraCheque") _servicoDeBaixarContaAReceber.PrencherDadosChequeComCodigoDeBarra(item, e.Value?.ToString());

                // Values written straight onto the row object, such as a suggested Valor or the
                // data filled from a barcode, appear only after this refresh.
                AtualizarDadosGrid();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The account number and branch columns share one list source, the same before-handler and
        /// the same after-handler. Only the field searched by the filter differs.
        /// </summary>
        private void PrepararListaDeSelecaoDeConta()
        {
            var todasContasBanco = this.Resolve<ITodasListaDeSelecao<ContaBancariaDoParceiro>>();
            var filtronumeroContaBancarioDoParceiro =
                new ListaDeSelecaoParametroContaBancariaDoParceiro(nameof(ContaBancariaDoParceiro.NumeroDaConta));
            viewCheque.Columns["ContaCorrente"].CriarListaDeSelecaoPara(viewCheque, this,
                                        todasContasBanco,
                                        filtronumeroContaBancarioDoParceiro,
                                        AntesDeSelecionarUmaContaBancaria,
                                        AposSelecionarUmaContaBancaria);

            //** numero agencia

            var filtronumeroAgenciaBancariaBancoPaisParceiro =
               new ListaDeSelecaoParametroContaBancariaDoParceiro(nameof(ContaBancariaDoParceiro.NumeroDaAgencia));
            viewCheque.Columns["Agencia"].CriarListaDeSelecaoPara(viewCheque, this,
                                            todasContasBanco,
                                            filtronumeroAgenciaBancariaBancoPaisParceiro,
                                            AntesDeSelecionarUmaContaBancaria,
                                            AposSelecionarUmaContaBancaria);
        }


        /// <summary>
        /// The bank account lookup needs a bank already chosen on the focused row. Without one,
        /// execution is stopped and the message is shown.
        /// </summary>
        private void AntesDeSelecionarUmaContaBancaria(object arg1 ,ListaDeSelecaoEventArg<ContaBancariaDoParceiro> contaArg)
        {
            try
            {
                if (_empresaLocalLogada.BancoDeDados == null)
                {
                    contaArg.PararExecucao = true;
                    throw new Exception("Empresa não informada!");
                }

                var item = viewCheque.GetFocusedRow() as BaixarContaAReceberCheque;
                if (item == null)
                {
                    contaArg.PararExecucao = true;
                    throw new Exception("Banco não informado!");
                }

                if (string.IsNullOrEmpty(item.Banco))
                {
                    contaArg.PararExecucao = true;
                    throw new Exception("Banco não informado!");
                }

                // The database is handed over only after all three checks pass, so a stopped
                // lookup never receives it.
                contaArg.BancoDeDados = _empresaLocalLogada.BancoDeDados;

                // The partner comes from the first instalment. This matches the others because
                // cheques are offered only when all instalments share one partner and branch.
                var contaBanco = new ContaBancariaDoParceiro() { CodigoDoBanco = item.Banco, CodigoDoParceiro = BaixarContaAReceber.Parcelas.FirstOrDefault().CodigoParceiro };
                // Only accounts of this partner at the chosen bank are listed.
                contaArg.CondicaoLista = new List<CondicaoListaDeSelecao>() {

                    new CondicaoListaDeSelecao(){
                        Operacao=CondicaoOperacaoEnum.Igual,
                        Propriedade="CodigoDoBanco",
                        ValorDaPropriedade=contaBanco.CodigoDoBanco
                    },
                    new CondicaoListaDeSelecao(){
                        Operacao=CondicaoOperacaoEnum.Igual,
                        Propriedade="CodigoDoParceiro",
                        ValorDaPropriedade=contaBanco.CodigoDoParceiro
                    }
                };
            }
            catch (Exception ex) { ShowMessageError(ex); }
        }

        /// <summary>
        /// Picking an account fills both the account and branch numbers, whichever column opened
        /// the list. Valor gets a suggestion only if it is still zero.
        /// </summary>
        private void AposSelecionarUmaContaBancaria(object arg1, ListaDeSelecaoEventArg<ContaBancariaDoParceiro> contaArg)
        {
            try
            {
                // Closing the list without a choice leaves the row unchanged.
                if (contaArg.ObjetoSelecionado == null) return;

                var item = viewCheque.GetFocusedRow() as BaixarContaAReceberCheque;
                if ( item == null)
                {
                    // The new cheque is added to BaixarContaAReceber.Cheques. The grid shows it
                    // only while that list is still the one its BindingList wraps.
                    item = new BaixarContaAReceberCheque();
                    BaixarContaAReceber.Cheques.Add(item);
                }
                item.ContaCorrente = contaArg.ObjetoSelecionado.NumeroDaConta;
                item.Agencia = contaArg.ObjetoSelecionado.NumeroDaAgencia;
                // Example: with a total of 500.00 and other cheques summing to 200.00, this row
                // gets 300.00 when its Valor is still 0.
                if (item.Valor == Decimal.Zero)
                    item.Valor = ObterValorCheque();

                AtualizarDadosGrid();
            }
            catch (Exception ex) { ShowMessageError(ex); }
        }

        /// <summary>
        /// Both the bank code and the bank name columns open the bank list. No before-handler is
        /// passed, so this form adds no conditions and no database to the bank lookup.
        /// </summary>
        private void PrepararListaDeSelecaoDeBancos()
        {
            var bancoColumnEdit = viewCheque.Columns["Banco"];
            var todosBancos = this.Resolve<ITodasListaDeSelecao<Dominio.Bancos.Banco>>();
            var filtroBancoCodigo = new ListaDeSelecaoParametroBanco("Codigo");
            
            bancoColumnEdit.CriarListaDeSelecaoPara(viewCheque, this, todosBancos,
                filtroBancoCodigo, null,
                AposSelecionarUmBanco);
            var bancoNomeColumnEdit = viewCheque.Columns["BancoNome"];
           
            var filtroBancoNome = new ListaDeSelecaoParametroBanco("Nome");
            bancoNomeColumnEdit.CriarListaDeSelecaoPara(viewCheque, this,
                todosBancos, filtroBancoNome,
                null,
                AposSelecionarUmBanco);
           
        }

        /// <summary>
        /// Picking a bank by code or by name fills code, name and country. This is why the country
        /// column is read-only.
        /// </summary>
        private void AposSelecionarUmBanco(object arg1 , ListaDeSelecaoEventArg<Dominio.Bancos.Banco> bancoEventArg)
        {
            try
            {
                if (bancoEventArg.ObjetoSelecionado == null) return;

                var item = viewCheque.GetFocusedRow() as BaixarContaAReceberCheque;
                if (item == null)
                {
                    item = new BaixarContaAReceberCheque();
                    BaixarContaAReceber.Cheques.Add(item);
                }
                item.Banco = bancoEventArg.ObjetoSelecionado.Codigo;
                item.BancoNome = bancoEventArg.ObjetoSelecionado.Nome;
                item.Pais = bancoEventArg.ObjetoSelecionado.Pais;
                if (item.Valor == Decimal.Zero)
                    item.Valor = ObterValorCheque();

                AtualizarDadosGrid();
            }
            catch (Exception ex) { ShowMessageError(ex); }
        }

        /// <summary>
        /// Re-reads the rows after objects were changed directly, then fits the column widths to
        /// the new content.
        /// </summary>
        private void AtualizarDadosGrid()
        {
            gridCheque.RefreshDataSource();
            viewCheque.RefreshData();
            viewCheque.BestFitColumns();
        }

        /// <summary>
        /// Suggests a value for a cheque row: whatever part of the payment total is still
        /// uncovered. For example, with a total of 1000.00 and cheques summing 600.00, it returns
        /// 400.00. In cheque plus cash mode with 100.00 cash, it returns 300.00. When the cheques
        /// already equal the total, it returns 0.
        /// </summary>
        private decimal ObterValorCheque()
        {
            // The grid's own list is summed, so rows typed into the grid are counted even when
            // they were never added to the model list.
            var cheques = gridCheque.DataSource as BindingList<BaixarContaAReceberCheque>;
            var somaCheque = cheques.Sum(c => c.Valor);

            // Side effects: entering cheque values switches the settlement type to Cheque and
            // replaces BaixarContaAReceber.Cheques with a copy of the grid rows.
            BaixarContaAReceber.TipoDeBaixaContaAReceberEnum = TipoDeBaixarContaAReceberEnum.Cheque;

            // From here on, Cheques and the grid's BindingList are separate lists over the same
            // cheque objects. Edits to existing rows reach both, but rows later added in the grid
            // reach only the grid list until the next copy, here or in
            // PreecherDadosMeioDePagamento.
            if (cheques != null) BaixarContaAReceber.Cheques = cheques.ToList();
            
            // In mixed mode the cash amount is also subtracted, so ValorTotalDinheiro must be
            // current before this runs.
            if (BaixarContaAReceber.EhPagamentoChequeDinheiro)
            {
                if (cheques == null && somaCheque == BaixarContaAReceber.ValorTotalDoPagamento) return BaixarContaAReceber.ValorTotalDoPagamento - BaixarContaAReceber.ValorTotalDinheiro;
                if (cheques != null && somaCheque== BaixarContaAReceber.ValorTotalDoPagamento)  return 0.00M;

                return BaixarContaAReceber.ValorTotalDoPagamento - (somaCheque + BaixarContaAReceber.ValorTotalDinheiro);
            }
            else
            {
                if (cheques == null && somaCheque == BaixarContaAReceber.ValorTotalDoPagamento) return BaixarContaAReceber.ValorTotalDoPagamento ;
                if (cheques != null && somaCheque == BaixarContaAReceber.ValorTotalDoPagamento) return 0.00M;
            }
                // Reached only outside mixed mode. No lower bound applies, so cheques of 1100.00
                // against a total of 1000.00 return -100.00.
                return BaixarContaAReceber.ValorTotalDoPagamento - somaCheque ;

         
        }


        private void CarregarDadosAuxiliares()
        {
            // Cheque is the starting type, which matches the Cheque tab the designer selects by
            // default. On Ok, ObterTipoDeBaixa replaces it with the type of the selected tab.
            BaixarContaAReceber.TipoDeBaixaContaAReceberEnum = TipoDeBaixarContaAReceberEnum.Cheque;
            _servicoDeBaixarContaAReceber = this.Resolve<IServicoDeBaixarContaAReceber>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
        }

        /// <summary>
        /// Closing with Cancel leaves the model as it was last filled. Callers should check
        /// DialogResult.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex) { ShowMessageError(ex); }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The model is filled before the question is asked, so the method named in the
                // message matches the selected tab.
                PreecherDadosMeioDePagamento();


                var mensagemConfirmacao = $"Deseja baixar as parcelas com meio de pagamento " +
                                     $"[{ObterDescricaoMeioDePagamentoselecioando()}]?";

                // Answering No keeps the dialog open, but the model has already been filled from
                // the screen by the call above.
                if (MessageBox(mensagemConfirmacao, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                // Validation runs only after the user answers Yes. If it throws, the error is
                // shown and the dialog stays open with no result.
                _servicoDeBaixarContaAReceber.ValidarBaixairContaAReceber(BaixarContaAReceber);

                // Reached only after a Yes and a validation that did not throw.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex) { ShowMessageError(ex); }
        }

        /// <summary>
        /// Returns the text shown inside the brackets of the confirmation question. The mixed case
        /// is composed from two enum descriptions, and every other case is looked up in the enum
        /// list resolved from the container.
        /// </summary>
        private object ObterDescricaoMeioDePagamentoselecioando()
        {
            var enumeradores = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoDeBaixarContaAReceberEnum>();

            // Mixed cheque and cash payments are described as "Cheque/Dinheiro" instead of through
            // the enum list.
            if (BaixarContaAReceber.EhPagamentoChequeDinheiro)
                return TipoDeBaixarContaAReceberEnum.Cheque.GetDescription() + "/" + TipoDeBaixarContaAReceberEnum.Dinheiro.GetDescription();

            // Entries are matched by integer value, because ID and the enum are both converted
            // with To<int>. An entry whose ID is 2 matches the enum member whose value is 2.
            return enumeradores.FirstOrDefault(c => c.ID.To<int>() == BaixarContaAReceber.TipoDeBaixaContaAReceberEnum.To<int>()).Description;



        }

        /// <summary>
        /// Copies the screen into the model. The type comes from the selected tab, and the cheque
        /// grouping flag follows the cheque tab's visibility, that is, the single partner and
        /// branch rule.
        /// </summary>
        private void PreecherDadosMeioDePagamento()
        {
            // Must run first, so that the type reflects the tab selected at the moment Ok is
            // pressed.
            BaixarContaAReceber.TipoDeBaixaContaAReceberEnum = ObterTipoDeBaixa();

            // Reads every mapped control back, including the cash value and all three account
            // pairs, whichever tab is selected.
            _formularioMeioDePagamento.PreencherPropriedades(BaixarContaAReceber);

            // True only when MostraAbachequeCasoNecessario found a single partner and branch pair.
            BaixarContaAReceber.EhChequeAgrupadoMesmoParceiro = pagCheque.PageVisible;


            // Taken from the grid's list, so rows added in the grid since ObterValorCheque last
            // copied them are included.
            var cheques = gridCheque.DataSource as BindingList<BaixarContaAReceberCheque>;

            // The model gets its own copy, so later grid edits after confirmation do not alter it.
            BaixarContaAReceber.Cheques = new List<BaixarContaAReceberCheque>(cheques);
        }

        /// <summary>
        /// The tab order sets the mapping. Cheque at index 0 gives value 1, Transferência at index
        /// 1 gives 2, and Dinheiro at index 2 gives 3, so reordering the tabs in
        /// InitializeComponent changes the settlement type.
        /// </summary>
        private TipoDeBaixarContaAReceberEnum ObterTipoDeBaixa()
           => (TipoDeBaixarContaAReceberEnum)(tabMeiodePagamento.SelectedTabPageIndex + 1);

        /// <summary>
        /// The balance label shows the sum of all cheque values in the grid.
        /// </summary>
        private void SomarTotalizador()
        {
            var listaItensSelecionado = new List< BaixarContaAReceberCheque>();

            var cheques = viewCheque.DataSource as BindingList<BaixarContaAReceberCheque>;
            // Sums every row, including rows whose Valor was suggested rather than typed.
            var sumTotal = cheques.Sum(x => x.Valor);

            AtualizarLabelSaldoProvisioado(listaItensSelecionado.Count, sumTotal);
        }

        /// <summary>
        /// N2 follows the current culture, so 1234.5 appears as 1.234,50 under pt-BR and as
        /// 1,234.50 under en-US.
        /// </summary>
        private void AtualizarLabelSaldoProvisioado(int totalDocSel, decimal sumTotal = 0)
        {
            lblSaldo.Text = $"Saldo R$ : { sumTotal:N2} ";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The pages are added as Cheque, Transferência, Dinheiro, an order that
        /// ObterTipoDeBaixa depends on. The Ok and Cancel buttons are wired to their click handlers
        /// here. The three date editors use a day/month/year regex mask, and the totals and cash
        /// boxes use an n2 numeric format.
        /// </summary>
        private void InitializeComponent()
        {
            tabMeiodePagamento = new Obberel.UI.TabControl();
            pagCheque = new DevExpress.XtraTab.XtraTabPage();
            txtContaContabilCheque = new Obberel.UI.EditTextButton();
            staticText6 = new Obberel.UI.StaticText();
            txtContaContabilChequeNome = new Obberel.UI.EditTextButton();
            gridCheque = new Obberel.UI.DataGrid();
            viewCheque = new DevExpress.XtraGrid.Views.Grid.GridView();
            pagTransferencia = new DevExpress.XtraTab.XtraTabPage();
            txtNumReferenciaTransf = new Obberel.UI.EditText();
            staticText26 = new Obberel.UI.StaticText();
            staticText4 = new Obberel.UI.StaticText();
            txtDataTransferencia = new Obberel.UI.EditDateTime();
            txtContaContabilTransf = new Obberel.UI.EditTextButton();
            fornecedorStatic = new Obberel.UI.StaticText();
            txtContaContabilTransfNome = new Obberel.UI.EditTextButton();
            pagDinheiro = new DevExpress.XtraTab.XtraTabPage();
            txtContaContabilDinheiro = new Obberel.UI.EditTextButton();
            staticText1 = new Obberel.UI.StaticText();
            txtContaContabilDinheiroNome = new Obberel.UI.EditTextButton();
            txtValorDinheiro = new Obberel.UI.EditTextButton();
            lbValorDinheiro = new Obberel.UI.StaticText();
            cmdOk = new Obberel.UI.Button();
            cmdCancelar = new Obberel.UI.Button();
            staticText2 = new Obberel.UI.StaticText();
            txtDataLancamento = new Obberel.UI.EditDateTime();
            staticText3 = new Obberel.UI.StaticText();
            txtDataVencimento = new Obberel.UI.EditDateTime();
            staticText5 = new Obberel.UI.StaticText();
            txtDataDocumento = new Obberel.UI.EditDateTime();
            staticText9 = new Obberel.UI.StaticText();
            txtValorTotalPagamento = new Obberel.UI.EditTextButton();
            txtValorTotalDesconto = new Obberel.UI.EditTextButton();
            staticText15 = new Obberel.UI.StaticText();
            txtValorTotalMulta = new Obberel.UI.EditTextButton();
            staticText11 = new Obberel.UI.StaticText();
            txtValorTotalJuros = new Obberel.UI.EditTextButton();
            staticText12 = new Obberel.UI.StaticText();
            chkAlterarStatusBoletosParaLiquidado = new Obberel.UI.CheckBox();
            lblSaldo = new Obberel.UI.StaticText();
            ((ISupportInitialize)(tabMeiodePagamento)).BeginInit();
            tabMeiodePagamento.SuspendLayout();
            pagCheque.SuspendLayout();
            ((ISupportInitialize)(txtContaContabilCheque.Properties)).BeginInit();
            ((ISupportInitialize)(txtContaContabilChequeNome.Properties)).BeginInit();
            ((ISupportInitialize)(gridCheque)).BeginInit();
            ((ISupportInitialize)(viewCheque)).BeginInit();
            pagTransferencia.SuspendLayout();
            ((ISupportInitialize)(txtNumReferenciaTransf.Properties)).BeginInit();
            ((ISupportInitialize)(txtDataTransferencia.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(txtDataTransferencia.Properties)).BeginInit();
            ((ISupportInitialize)(txtContaContabilTransf.Properties)).BeginInit();
            ((ISupportInitialize)(txtContaContabilTransfNome.Properties)).BeginInit();
            pagDinheiro.SuspendLayout();
            ((ISupportInitialize)(txtContaContabilDinheiro.Properties)).BeginInit();
            ((ISupportInitialize)(txtContaContabilDinheiroNome.Properties)).BeginInit();
            ((ISupportInitialize)(txtValorDinheiro.Properties)).BeginInit();
            ((ISupportInitialize)(txtDataLancamento.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(txtDataLancamento.Properties)).BeginInit();
            ((ISupportInitialize)(txtDataVencimento.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(txtDataVencimento.Properties)).BeginInit();
            ((ISupportInitialize)(txtDataDocumento.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(txtDataDocumento.Properties)).BeginInit();
            ((ISupportInitialize)(txtValorTotalPagamento.Properties)).BeginInit();
            ((ISupportInitialize)(txtValorTotalDesconto.Properties)).BeginInit();
            ((ISupportInitialize)(txtValorTotalMulta.Properties)).BeginInit();
            ((ISupportInitialize)(txtValorTotalJuros.Properties)).BeginInit();
            SuspendLayout();
            // 
            // tabMeiodePagamento
            // 
            tabMeiodePagamento.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            tabMeiodePagamento.Location = new System.Drawing.Point(12, 75);
            tabMeiodePagamento.Name = "tabMeiodePagamento";
            tabMeiodePagamento.SelectedTabPage = pagCheque;
            tabMeiodePagamento.Size = new System.Drawing.Size(776, 339);
            tabMeiodePagamento.TabIndex = 0;
            tabMeiodePagamento.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            pagCheque,
            pagTransferencia,
            pagDinheiro});
            // 
            // pagCheque
            // 
            pagCheque.Controls.Add(txtContaContabilCheque);
            pagCheque.Controls.Add(staticText6);
            pagCheque.Controls.Add(txtContaContabilChequeNome);
            pagCheque.Controls.Add(gridCheque);
            pagCheque.Name = "pagCheque";
            pagCheque.Size = new System.Drawing.Size(769, 312);
            pagCheque.Text = "Cheque";
            // 
            // txtContaContabilCheque
            // 
            txtContaContabilCheque.DataSourceInformation = null;
            txtContaContabilCheque.EditValue = "";
            txtContaContabilCheque.Location = new System.Drawing.Point(127, 10);
            txtContaContabilCheque.Name = "txtContaContabilCheque";
            txtContaContabilCheque.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtContaContabilCheque.Properties.Appearance.Options.UseFont = true;
            txtContaContabilCheque.Properties.Appearance.Options.UseTextOptions = true;
            txtContaContabilCheque.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilCheque.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilCheque.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContaContabilCheque.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContaContabilCheque.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtContaContabilCheque.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilCheque.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContaContabilCheque.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContaContabilCheque.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContaContabilCheque.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtContaContabilCheque.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilCheque.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilCheque.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContaContabilCheque.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContaContabilCheque.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtContaContabilCheque.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilCheque.Properties.AutoHeight = false;
            txtContaContabilCheque.Properties.DisplayFormat.FormatString = "f0";
            txtContaContabilCheque.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilCheque.Properties.EditFormat.FormatString = "f0";
            txtContaContabilCheque.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilCheque.Properties.ValidateOnEnterKey = true;
            txtContaContabilCheque.Size = new System.Drawing.Size(124, 17);
            txtContaContabilCheque.TabIndex = 100;
            // 
            // staticText6
            // 
            staticText6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText6.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText6.LinkedTo = txtContaContabilCheque;
            staticText6.Location = new System.Drawing.Point(4, 10);
            staticText6.Name = "staticText6";
            staticText6.Size = new System.Drawing.Size(123, 17);
            staticText6.TabIndex = 99;
            staticText6.Text = "Conta Contábil";
            // 
            // txtContaContabilChequeNome
            // 
            txtContaContabilChequeNome.DataSourceInformation = null;
            txtContaContabilChequeNome.EditValue = "";
            txtContaContabilChequeNome.Location = new System.Drawing.Point(257, 10);
            txtContaContabilChequeNome.Name = "txtContaContabilChequeNome";
            txtContaContabilChequeNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtContaContabilChequeNome.Properties.Appearance.Options.UseFont = true;
            txtContaContabilChequeNome.Properties.Appearance.Options.UseTextOptions = true;
            txtContaContabilChequeNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilChequeNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilChequeNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContaContabilChequeNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContaContabilChequeNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtContaContabilChequeNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilChequeNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContaContabilChequeNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContaContabilChequeNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContaContabilChequeNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtContaContabilChequeNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilChequeNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilChequeNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContaContabilChequeNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContaContabilChequeNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtContaContabilChequeNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilChequeNome.Properties.AutoHeight = false;
            txtContaContabilChequeNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            txtContaContabilChequeNome.Properties.DisplayFormat.FormatString = "f0";
            txtContaContabilChequeNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilChequeNome.Properties.EditFormat.FormatString = "f0";
            txtContaContabilChequeNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilChequeNome.Size = new System.Drawing.Size(295, 17);
            txtContaContabilChequeNome.TabIndex = 98;
            // 
            // gridCheque
            // 
            gridCheque.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            gridCheque.DontSavePosition = false;
            gridCheque.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            gridCheque.Location = new System.Drawing.Point(0, 44);
            gridCheque.MainView = viewCheque;
            gridCheque.Name = "gridCheque";
            gridCheque.Size = new System.Drawing.Size(764, 266);
            gridCheque.TabIndex = 97;
            gridCheque.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            viewCheque});
            // 
            // viewCheque
            // 
            viewCheque.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCheque.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewCheque.Appearance.FocusedCell.Options.UseBackColor = true;
            viewCheque.Appearance.FocusedCell.Options.UseForeColor = true;
            viewCheque.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCheque.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewCheque.Appearance.FocusedRow.Options.UseBackColor = true;
            viewCheque.Appearance.FocusedRow.Options.UseForeColor = true;
            viewCheque.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCheque.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewCheque.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewCheque.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewCheque.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCheque.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewCheque.Appearance.SelectedRow.Options.UseBackColor = true;
            viewCheque.Appearance.SelectedRow.Options.UseForeColor = true;
            viewCheque.GridControl = gridCheque;
            viewCheque.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewCheque.Name = "viewCheque";
            viewCheque.OptionsView.ColumnAutoWidth = false;
            viewCheque.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            viewCheque.OptionsView.ShowDetailButtons = false;
            viewCheque.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            viewCheque.OptionsView.ShowGroupPanel = false;
            // 
            // pagTransferencia
            // 
            pagTransferencia.Controls.Add(txtNumReferenciaTransf);
            pagTransferencia.Controls.Add(staticText26);
            pagTransferencia.Controls.Add(staticText4);
            pagTransferencia.Controls.Add(txtDataTransferencia);
            pagTransferencia.Controls.Add(txtContaContabilTransf);
            pagTransferencia.Controls.Add(fornecedorStatic);
            pagTransferencia.Controls.Add(txtContaContabilTransfNome);
            pagTransferencia.Name = "pagTransferencia";
            pagTransferencia.Size = new System.Drawing.Size(774, 315);
            pagTransferencia.Text = "Transferência";
            // 
            // txtNumReferenciaTransf
            // 
            txtNumReferenciaTransf.DataSourceInformation = null;
            txtNumReferenciaTransf.Location = new System.Drawing.Point(126, 54);
            txtNumReferenciaTransf.Name = "txtNumReferenciaTransf";
            txtNumReferenciaTransf.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtNumReferenciaTransf.Properties.Appearance.Options.UseFont = true;
            txtNumReferenciaTransf.Properties.Appearance.Options.UseTextOptions = true;
            txtNumReferenciaTransf.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtNumReferenciaTransf.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtNumReferenciaTransf.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtNumReferenciaTransf.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtNumReferenciaTransf.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtNumReferenciaTransf.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtNumReferenciaTransf.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtNumReferenciaTransf.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtNumReferenciaTransf.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtNumReferenciaTransf.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtNumReferenciaTransf.Properties.AutoHeight = false;
            txtNumReferenciaTransf.Properties.DisplayFormat.FormatString = "n0";
            txtNumReferenciaTransf.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNumReferenciaTransf.Properties.EditFormat.FormatString = "n0";
            txtNumReferenciaTransf.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtNumReferenciaTransf.Size = new System.Drawing.Size(124, 17);
            txtNumReferenciaTransf.TabIndex = 82;
            // 
            // staticText26
            // 
            staticText26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText26.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText26.LinkedTo = txtNumReferenciaTransf;
            staticText26.Location = new System.Drawing.Point(3, 54);
            staticText26.Name = "staticText26";
            staticText26.Size = new System.Drawing.Size(123, 17);
            staticText26.TabIndex = 83;
            staticText26.Text = "Referência";
            // 
            // staticText4
            // 
            staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText4.LinkedTo = txtDataTransferencia;
            staticText4.Location = new System.Drawing.Point(3, 31);
            staticText4.Name = "staticText4";
            staticText4.Size = new System.Drawing.Size(123, 20);
            staticText4.TabIndex = 81;
            staticText4.Text = "Data Transferência";
            // 
            // txtDataTransferencia
            // 
            txtDataTransferencia.DataSourceInformation = null;
            txtDataTransferencia.EditValue = null;
            txtDataTransferencia.Location = new System.Drawing.Point(126, 31);
            txtDataTransferencia.Name = "txtDataTransferencia";
            txtDataTransferencia.Properties.Appearance.Options.UseTextOptions = true;
            txtDataTransferencia.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataTransferencia.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataTransferencia.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataTransferencia.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataTransferencia.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataTransferencia.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataTransferencia.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataTransferencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            txtDataTransferencia.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            txtDataTransferencia.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtDataTransferencia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtDataTransferencia.Properties.Mask.ShowPlaceHolders = false;
            txtDataTransferencia.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataTransferencia.Size = new System.Drawing.Size(124, 20);
            txtDataTransferencia.TabIndex = 80;
            // 
            // txtContaContabilTransf
            // 
            txtContaContabilTransf.DataSourceInformation = null;
            txtContaContabilTransf.EditValue = "";
            txtContaContabilTransf.Location = new System.Drawing.Point(126, 11);
            txtContaContabilTransf.Name = "txtContaContabilTransf";
            txtContaContabilTransf.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtContaContabilTransf.Properties.Appearance.Options.UseFont = true;
            txtContaContabilTransf.Properties.Appearance.Options.UseTextOptions = true;
            txtContaContabilTransf.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilTransf.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilTransf.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContaContabilTransf.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContaContabilTransf.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtContaContabilTransf.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilTransf.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContaContabilTransf.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContaContabilTransf.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContaContabilTransf.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtContaContabilTransf.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilTransf.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilTransf.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContaContabilTransf.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContaContabilTransf.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtContaContabilTransf.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilTransf.Properties.AutoHeight = false;
            txtContaContabilTransf.Properties.DisplayFormat.FormatString = "f0";
            txtContaContabilTransf.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilTransf.Properties.EditFormat.FormatString = "f0";
            txtContaContabilTransf.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilTransf.Properties.ValidateOnEnterKey = true;
            txtContaContabilTransf.Size = new System.Drawing.Size(124, 17);
            txtContaContabilTransf.TabIndex = 79;
            // 
            // fornecedorStatic
            // 
            fornecedorStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            fornecedorStatic.LinkedTo = txtContaContabilTransf;
            fornecedorStatic.Location = new System.Drawing.Point(3, 11);
            fornecedorStatic.Name = "fornecedorStatic";
            fornecedorStatic.Size = new System.Drawing.Size(123, 17);
            fornecedorStatic.TabIndex = 78;
            fornecedorStatic.Text = "Conta Contábil";
            // 
            // txtContaContabilTransfNome
            // 
            txtContaContabilTransfNome.DataSourceInformation = null;
            txtContaContabilTransfNome.EditValue = "";
            txtContaContabilTransfNome.Location = new System.Drawing.Point(256, 11);
            txtContaContabilTransfNome.Name = "txtContaContabilTransfNome";
            txtContaContabilTransfNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtContaContabilTransfNome.Properties.Appearance.Options.UseFont = true;
            txtContaContabilTransfNome.Properties.Appearance.Options.UseTextOptions = true;
            txtContaContabilTransfNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilTransfNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilTransfNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContaContabilTransfNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContaContabilTransfNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtContaContabilTransfNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilTransfNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContaContabilTransfNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContaContabilTransfNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContaContabilTransfNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtContaContabilTransfNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilTransfNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilTransfNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContaContabilTransfNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContaContabilTransfNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtContaContabilTransfNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilTransfNome.Properties.AutoHeight = false;
            txtContaContabilTransfNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            txtContaContabilTransfNome.Properties.DisplayFormat.FormatString = "f0";
            txtContaContabilTransfNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilTransfNome.Properties.EditFormat.FormatString = "f0";
            txtContaContabilTransfNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilTransfNome.Size = new System.Drawing.Size(295, 17);
            txtContaContabilTransfNome.TabIndex = 77;
            // 
            // pagDinheiro
            // 
            pagDinheiro.Controls.Add(txtContaContabilDinheiro);
            pagDinheiro.Controls.Add(staticText1);
            pagDinheiro.Controls.Add(txtContaContabilDinheiroNome);
            pagDinheiro.Controls.Add(txtValorDinheiro);
            pagDinheiro.Controls.Add(lbValorDinheiro);
            pagDinheiro.Name = "pagDinheiro";
            pagDinheiro.Size = new System.Drawing.Size(774, 315);
            pagDinheiro.Text = "Dinheiro";
            // 
            // txtContaContabilDinheiro
            // 
            txtContaContabilDinheiro.DataSourceInformation = null;
            txtContaContabilDinheiro.EditValue = "";
            txtContaContabilDinheiro.Location = new System.Drawing.Point(126, 11);
            txtContaContabilDinheiro.Name = "txtContaContabilDinheiro";
            txtContaContabilDinheiro.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtContaContabilDinheiro.Properties.Appearance.Options.UseFont = true;
            txtContaContabilDinheiro.Properties.Appearance.Options.UseTextOptions = true;
            txtContaContabilDinheiro.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilDinheiro.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilDinheiro.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContaContabilDinheiro.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContaContabilDinheiro.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtContaContabilDinheiro.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilDinheiro.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContaContabilDinheiro.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContaContabilDinheiro.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContaContabilDinheiro.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtContaContabilDinheiro.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilDinheiro.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilDinheiro.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContaContabilDinheiro.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContaContabilDinheiro.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtContaContabilDinheiro.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilDinheiro.Properties.AutoHeight = false;
            txtContaContabilDinheiro.Properties.DisplayFormat.FormatString = "f0";
            txtContaContabilDinheiro.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilDinheiro.Properties.EditFormat.FormatString = "f0";
            txtContaContabilDinheiro.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilDinheiro.Properties.ValidateOnEnterKey = true;
            txtContaContabilDinheiro.Size = new System.Drawing.Size(124, 17);
            txtContaContabilDinheiro.TabIndex = 82;
            // 
            // staticText1
            // 
            staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = txtContaContabilDinheiro;
            staticText1.Location = new System.Drawing.Point(3, 11);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(123, 17);
            staticText1.TabIndex = 81;
            staticText1.Text = "Conta Contábil";
            // 
            // txtContaContabilDinheiroNome
            // 
            txtContaContabilDinheiroNome.DataSourceInformation = null;
            txtContaContabilDinheiroNome.EditValue = "";
            txtContaContabilDinheiroNome.Location = new System.Drawing.Point(256, 11);
            txtContaContabilDinheiroNome.Name = "txtContaContabilDinheiroNome";
            txtContaContabilDinheiroNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtContaContabilDinheiroNome.Properties.Appearance.Options.UseFont = true;
            txtContaContabilDinheiroNome.Properties.Appearance.Options.UseTextOptions = true;
            txtContaContabilDinheiroNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilDinheiroNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilDinheiroNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContaContabilDinheiroNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContaContabilDinheiroNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtContaContabilDinheiroNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilDinheiroNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContaContabilDinheiroNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContaContabilDinheiroNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContaContabilDinheiroNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtContaContabilDinheiroNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilDinheiroNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContaContabilDinheiroNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContaContabilDinheiroNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContaContabilDinheiroNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtContaContabilDinheiroNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContaContabilDinheiroNome.Properties.AutoHeight = false;
            txtContaContabilDinheiroNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            txtContaContabilDinheiroNome.Properties.DisplayFormat.FormatString = "f0";
            txtContaContabilDinheiroNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilDinheiroNome.Properties.EditFormat.FormatString = "f0";
            txtContaContabilDinheiroNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContaContabilDinheiroNome.Size = new System.Drawing.Size(295, 17);
            txtContaContabilDinheiroNome.TabIndex = 80;
            // 
            // txtValorDinheiro
            // 
            txtValorDinheiro.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            txtValorDinheiro.DataSourceInformation = null;
            txtValorDinheiro.DataType = Obberel.UI.BoDataType.dt_SUM;
            txtValorDinheiro.EditValue = "";
            txtValorDinheiro.Location = new System.Drawing.Point(126, 34);
            txtValorDinheiro.Name = "txtValorDinheiro";
            txtValorDinheiro.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtValorDinheiro.Properties.Appearance.Options.UseFont = true;
            txtValorDinheiro.Properties.Appearance.Options.UseTextOptions = true;
            txtValorDinheiro.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorDinheiro.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtValorDinheiro.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtValorDinheiro.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtValorDinheiro.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtValorDinheiro.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorDinheiro.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtValorDinheiro.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtValorDinheiro.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtValorDinheiro.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtValorDinheiro.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorDinheiro.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtValorDinheiro.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtValorDinheiro.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtValorDinheiro.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtValorDinheiro.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorDinheiro.Properties.AutoHeight = false;
            txtValorDinheiro.Properties.DisplayFormat.FormatString = "n2";
            txtValorDinheiro.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtValorDinheiro.Properties.EditFormat.FormatString = "n2";
            txtValorDinheiro.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtValorDinheiro.Properties.Mask.EditMask = "n2";
            txtValorDinheiro.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtValorDinheiro.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtValorDinheiro.Properties.MaskSettings.Set("mask", "n2");
            txtValorDinheiro.Properties.ValidateOnEnterKey = true;
            txtValorDinheiro.Size = new System.Drawing.Size(124, 17);
            txtValorDinheiro.TabIndex = 113;
            // 
            // lbValorDinheiro
            // 
            lbValorDinheiro.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            lbValorDinheiro.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lbValorDinheiro.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lbValorDinheiro.LinkedTo = txtValorDinheiro;
            lbValorDinheiro.Location = new System.Drawing.Point(7, 34);
            lbValorDinheiro.Name = "lbValorDinheiro";
            lbValorDinheiro.Size = new System.Drawing.Size(119, 17);
            lbValorDinheiro.TabIndex = 119;
            lbValorDinheiro.Text = "Valor";
            // 
            // cmdOk
            // 
            cmdOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            cmdOk.Location = new System.Drawing.Point(14, 499);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 1;
            cmdOk.Text = "Ok";
            cmdOk.Click += new EventHandler(cmdOk_Click);
            // 
            // cmdCancelar
            // 
            cmdCancelar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            cmdCancelar.Location = new System.Drawing.Point(95, 499);
            cmdCancelar.Name = "cmdCancelar";
            cmdCancelar.Size = new System.Drawing.Size(75, 23);
            cmdCancelar.TabIndex = 1;
            cmdCancelar.Text = "Cancelar";
            cmdCancelar.Click += new EventHandler(cmdCancelar_Click);
            // 
            // staticText2
            // 
            staticText2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            staticText2.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText2.LinkedTo = txtDataLancamento;
            staticText2.Location = new System.Drawing.Point(579, 12);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(109, 20);
            staticText2.TabIndex = 2;
            staticText2.Text = "Data de Lançamento";
            // 
            // txtDataLancamento
            // 
            txtDataLancamento.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            txtDataLancamento.DataSourceInformation = null;
            txtDataLancamento.EditValue = null;
            txtDataLancamento.Location = new System.Drawing.Point(688, 12);
            txtDataLancamento.Name = "txtDataLancamento";
            txtDataLancamento.Properties.Appearance.Options.UseTextOptions = true;
            txtDataLancamento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataLancamento.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataLancamento.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataLancamento.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataLancamento.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataLancamento.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataLancamento.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataLancamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            txtDataLancamento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            txtDataLancamento.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtDataLancamento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtDataLancamento.Properties.Mask.ShowPlaceHolders = false;
            txtDataLancamento.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataLancamento.Size = new System.Drawing.Size(100, 20);
            txtDataLancamento.TabIndex = 3;
            // 
            // staticText3
            // 
            staticText3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            staticText3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText3.LinkedTo = txtDataVencimento;
            staticText3.Location = new System.Drawing.Point(579, 32);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(109, 20);
            staticText3.TabIndex = 2;
            staticText3.Text = "Data de Vencimento";
            // 
            // txtDataVencimento
            // 
            txtDataVencimento.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            txtDataVencimento.DataSourceInformation = null;
            txtDataVencimento.EditValue = null;
            txtDataVencimento.Location = new System.Drawing.Point(688, 32);
            txtDataVencimento.Name = "txtDataVencimento";
            txtDataVencimento.Properties.Appearance.Options.UseTextOptions = true;
            txtDataVencimento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimento.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataVencimento.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimento.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataVencimento.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimento.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataVencimento.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataVencimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            txtDataVencimento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            txtDataVencimento.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtDataVencimento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtDataVencimento.Properties.Mask.ShowPlaceHolders = false;
            txtDataVencimento.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataVencimento.Size = new System.Drawing.Size(100, 20);
            txtDataVencimento.TabIndex = 3;
            // 
            // staticText5
            // 
            staticText5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            staticText5.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText5.LinkedTo = txtDataDocumento;
            staticText5.Location = new System.Drawing.Point(579, 52);
            staticText5.Name = "staticText5";
            staticText5.Size = new System.Drawing.Size(109, 20);
            staticText5.TabIndex = 2;
            staticText5.Text = "Data do Documento";
            // 
            // txtDataDocumento
            // 
            txtDataDocumento.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            txtDataDocumento.DataSourceInformation = null;
            txtDataDocumento.EditValue = null;
            txtDataDocumento.Location = new System.Drawing.Point(688, 52);
            txtDataDocumento.Name = "txtDataDocumento";
            txtDataDocumento.Properties.Appearance.Options.UseTextOptions = true;
            txtDataDocumento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumento.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataDocumento.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumento.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataDocumento.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumento.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataDocumento.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocumento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            txtDataDocumento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            txtDataDocumento.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtDataDocumento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtDataDocumento.Properties.Mask.ShowPlaceHolders = false;
            txtDataDocumento.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataDocumento.Size = new System.Drawing.Size(100, 20);
            txtDataDocumento.TabIndex = 3;
            // 
            // staticText9
            // 
            staticText9.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            staticText9.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText9.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText9.LinkedTo = txtValorTotalPagamento;
            staticText9.Location = new System.Drawing.Point(542, 472);
            staticText9.Name = "staticText9";
            staticText9.Size = new System.Drawing.Size(146, 17);
            staticText9.TabIndex = 114;
            staticText9.Text = " Total do Pagamento";
            // 
            // txtValorTotalPagamento
            // 
            txtValorTotalPagamento.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            txtValorTotalPagamento.DataSourceInformation = null;
            txtValorTotalPagamento.DataType = Obberel.UI.BoDataType.dt_SUM;
            txtValorTotalPagamento.EditValue = "";
            txtValorTotalPagamento.Enabled = false;
            txtValorTotalPagamento.Location = new System.Drawing.Point(688, 472);
            txtValorTotalPagamento.Name = "txtValorTotalPagamento";
            txtValorTotalPagamento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtValorTotalPagamento.Properties.Appearance.Options.UseFont = true;
            txtValorTotalPagamento.Properties.Appearance.Options.UseTextOptions = true;
            txtValorTotalPagamento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalPagamento.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtValorTotalPagamento.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtValorTotalPagamento.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtValorTotalPagamento.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtValorTotalPagamento.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalPagamento.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtValorTotalPagamento.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtValorTotalPagamento.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtValorTotalPagamento.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtValorTotalPagamento.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalPagamento.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtValorTotalPagamento.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtValorTotalPagamento.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtValorTotalPagamento.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtValorTotalPagamento.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalPagamento.Properties.AutoHeight = false;
            txtValorTotalPagamento.Properties.DisplayFormat.FormatString = "n2";
            txtValorTotalPagamento.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtValorTotalPagamento.Properties.EditFormat.FormatString = "n2";
            txtValorTotalPagamento.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtValorTotalPagamento.Properties.Mask.EditMask = "n2";
            txtValorTotalPagamento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtValorTotalPagamento.Properties.ValidateOnEnterKey = true;
            txtValorTotalPagamento.Size = new System.Drawing.Size(100, 17);
            txtValorTotalPagamento.TabIndex = 112;
            // 
            // txtValorTotalDesconto
            // 
            txtValorTotalDesconto.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            txtValorTotalDesconto.DataSourceInformation = null;
            txtValorTotalDesconto.DataType = Obberel.UI.BoDataType.dt_SUM;
            txtValorTotalDesconto.EditValue = "";
            txtValorTotalDesconto.Enabled = false;
            txtValorTotalDesconto.Location = new System.Drawing.Point(688, 455);
            txtValorTotalDesconto.Name = "txtValorTotalDesconto";
            txtValorTotalDesconto.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtValorTotalDesconto.Properties.Appearance.Options.UseFont = true;
            txtValorTotalDesconto.Properties.Appearance.Options.UseTextOptions = true;
            txtValorTotalDesconto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalDesconto.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtValorTotalDesconto.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtValorTotalDesconto.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtValorTotalDesconto.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtValorTotalDesconto.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalDesconto.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtValorTotalDesconto.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtValorTotalDesconto.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtValorTotalDesconto.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtValorTotalDesconto.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalDesconto.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtValorTotalDesconto.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtValorTotalDesconto.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtValorTotalDesconto.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtValorTotalDesconto.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalDesconto.Properties.AutoHeight = false;
            txtValorTotalDesconto.Properties.DisplayFormat.FormatString = "n2";
            txtValorTotalDesconto.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtValorTotalDesconto.Properties.EditFormat.FormatString = "n2";
            txtValorTotalDesconto.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtValorTotalDesconto.Properties.Mask.EditMask = "n2";
            txtValorTotalDesconto.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtValorTotalDesconto.Properties.ValidateOnEnterKey = true;
            txtValorTotalDesconto.Size = new System.Drawing.Size(100, 17);
            txtValorTotalDesconto.TabIndex = 116;
            // 
            // staticText15
            // 
            staticText15.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            staticText15.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText15.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText15.LinkedTo = txtValorTotalDesconto;
            staticText15.Location = new System.Drawing.Point(545, 455);
            staticText15.Name = "staticText15";
            staticText15.Size = new System.Drawing.Size(143, 17);
            staticText15.TabIndex = 117;
            staticText15.Text = "Total Desconto";
            // 
            // txtValorTotalMulta
            // 
            txtValorTotalMulta.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            txtValorTotalMulta.DataSourceInformation = null;
            txtValorTotalMulta.DataType = Obberel.UI.BoDataType.dt_SUM;
            txtValorTotalMulta.EditValue = "";
            txtValorTotalMulta.Enabled = false;
            txtValorTotalMulta.Location = new System.Drawing.Point(688, 437);
            txtValorTotalMulta.Name = "txtValorTotalMulta";
            txtValorTotalMulta.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtValorTotalMulta.Properties.Appearance.Options.UseFont = true;
            txtValorTotalMulta.Properties.Appearance.Options.UseTextOptions = true;
            txtValorTotalMulta.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalMulta.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtValorTotalMulta.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtValorTotalMulta.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtValorTotalMulta.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtValorTotalMulta.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalMulta.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtValorTotalMulta.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtValorTotalMulta.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtValorTotalMulta.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtValorTotalMulta.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalMulta.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtValorTotalMulta.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtValorTotalMulta.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtValorTotalMulta.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtValorTotalMulta.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalMulta.Properties.AutoHeight = false;
            txtValorTotalMulta.Properties.DisplayFormat.FormatString = "n2";
            txtValorTotalMulta.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtValorTotalMulta.Properties.EditFormat.FormatString = "n2";
            txtValorTotalMulta.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtValorTotalMulta.Properties.Mask.EditMask = "n2";
            txtValorTotalMulta.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtValorTotalMulta.Properties.ValidateOnEnterKey = true;
            txtValorTotalMulta.Size = new System.Drawing.Size(100, 17);
            txtValorTotalMulta.TabIndex = 115;
            // 
            // staticText11
            // 
            staticText11.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            staticText11.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText11.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText11.LinkedTo = txtValorTotalMulta;
            staticText11.Location = new System.Drawing.Point(545, 437);
            staticText11.Name = "staticText11";
            staticText11.Size = new System.Drawing.Size(143, 17);
            staticText11.TabIndex = 118;
            staticText11.Text = "Total Multa";
            // 
            // txtValorTotalJuros
            // 
            txtValorTotalJuros.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            txtValorTotalJuros.DataSourceInformation = null;
            txtValorTotalJuros.DataType = Obberel.UI.BoDataType.dt_SUM;
            txtValorTotalJuros.EditValue = "";
            txtValorTotalJuros.Enabled = false;
            txtValorTotalJuros.Location = new System.Drawing.Point(688, 420);
            txtValorTotalJuros.Name = "txtValorTotalJuros";
            txtValorTotalJuros.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtValorTotalJuros.Properties.Appearance.Options.UseFont = true;
            txtValorTotalJuros.Properties.Appearance.Options.UseTextOptions = true;
            txtValorTotalJuros.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalJuros.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtValorTotalJuros.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtValorTotalJuros.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtValorTotalJuros.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtValorTotalJuros.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalJuros.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtValorTotalJuros.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtValorTotalJuros.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtValorTotalJuros.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtValorTotalJuros.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalJuros.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtValorTotalJuros.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtValorTotalJuros.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtValorTotalJuros.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtValorTotalJuros.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtValorTotalJuros.Properties.AutoHeight = false;
            txtValorTotalJuros.Properties.DisplayFormat.FormatString = "n2";
            txtValorTotalJuros.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtValorTotalJuros.Properties.EditFormat.FormatString = "n2";
            txtValorTotalJuros.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtValorTotalJuros.Properties.Mask.EditMask = "n2";
            txtValorTotalJuros.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtValorTotalJuros.Properties.ValidateOnEnterKey = true;
            txtValorTotalJuros.Size = new System.Drawing.Size(100, 17);
            txtValorTotalJuros.TabIndex = 113;
            // 
            // staticText12
            // 
            staticText12.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            staticText12.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText12.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText12.LinkedTo = txtValorTotalJuros;
            staticText12.Location = new System.Drawing.Point(545, 420);
            staticText12.Name = "staticText12";
            staticText12.Size = new System.Drawing.Size(143, 17);
            staticText12.TabIndex = 119;
            staticText12.Text = "Total  Juros ";
            // 
            // chkAlterarStatusBoletosParaLiquidado
            // 
            chkAlterarStatusBoletosParaLiquidado.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            chkAlterarStatusBoletosParaLiquidado.AutoSize = true;
            chkAlterarStatusBoletosParaLiquidado.DataSourceInformation = null;
            chkAlterarStatusBoletosParaLiquidado.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            chkAlterarStatusBoletosParaLiquidado.Location = new System.Drawing.Point(14, 423);
            chkAlterarStatusBoletosParaLiquidado.Name = "chkAlterarStatusBoletosParaLiquidado";
            chkAlterarStatusBoletosParaLiquidado.Size = new System.Drawing.Size(214, 17);
            chkAlterarStatusBoletosParaLiquidado.TabIndex = 120;
            chkAlterarStatusBoletosParaLiquidado.Text = "Alterar Status do boleto para Liquidado";
            chkAlterarStatusBoletosParaLiquidado.UseVisualStyleBackColor = true;
            // 
            // lblSaldo
            // 
            lblSaldo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            lblSaldo.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblSaldo.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblSaldo.LinkedTo = null;
            lblSaldo.Location = new System.Drawing.Point(374, 420);
            lblSaldo.Name = "lblSaldo";
            lblSaldo.Size = new System.Drawing.Size(143, 17);
            lblSaldo.TabIndex = 119;
            lblSaldo.Text = "Saldo:";
            // 
            // FormMeioDePagamento
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 528);
            Controls.Add(chkAlterarStatusBoletosParaLiquidado);
            Controls.Add(staticText9);
            Controls.Add(txtValorTotalDesconto);
            Controls.Add(txtValorTotalPagamento);
            Controls.Add(staticText15);
            Controls.Add(txtValorTotalMulta);
            Controls.Add(staticText11);
            Controls.Add(lblSaldo);
            Controls.Add(txtValorTotalJuros);
            Controls.Add(staticText12);
            Controls.Add(txtDataDocumento);
            Controls.Add(staticText5);
            Controls.Add(txtDataVencimento);
            Controls.Add(staticText3);
            Controls.Add(txtDataLancamento);
            Controls.Add(staticText2);
            Controls.Add(cmdCancelar);
            Controls.Add(cmdOk);
            Controls.Add(tabMeiodePagamento);
            IconOptions.ShowIcon = false;
            Name = "FormMeioDePagamento";
            Text = "Meio de Pagamento";
            ((ISupportInitialize)(tabMeiodePagamento)).EndInit();
            tabMeiodePagamento.ResumeLayout(false);
            pagCheque.ResumeLayout(false);
            ((ISupportInitialize)(txtContaContabilCheque.Properties)).EndInit();
            ((ISupportInitialize)(txtContaContabilChequeNome.Properties)).EndInit();
            ((ISupportInitialize)(gridCheque)).EndInit();
            ((ISupportInitialize)(viewCheque)).EndInit();
            pagTransferencia.ResumeLayout(false);
            ((ISupportInitialize)(txtNumReferenciaTransf.Properties)).EndInit();
            ((ISupportInitialize)(txtDataTransferencia.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(txtDataTransferencia.Properties)).EndInit();
            ((ISupportInitialize)(txtContaContabilTransf.Properties)).EndInit();
            ((ISupportInitialize)(txtContaContabilTransfNome.Properties)).EndInit();
            pagDinheiro.ResumeLayout(false);
            ((ISupportInitialize)(txtContaContabilDinheiro.Properties)).EndInit();
            ((ISupportInitialize)(txtContaContabilDinheiroNome.Properties)).EndInit();
            ((ISupportInitialize)(txtValorDinheiro.Properties)).EndInit();
            ((ISupportInitialize)(txtDataLancamento.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(txtDataLancamento.Properties)).EndInit();
            ((ISupportInitialize)(txtDataVencimento.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(txtDataVencimento.Properties)).EndInit();
            ((ISupportInitialize)(txtDataDocumento.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(txtDataDocumento.Properties)).EndInit();
            ((ISupportInitialize)(txtValorTotalPagamento.Properties)).EndInit();
            ((ISupportInitialize)(txtValorTotalDesconto.Properties)).EndInit();
            ((ISupportInitialize)(txtValorTotalMulta.Properties)).EndInit();
            ((ISupportInitialize)(txtValorTotalJuros.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
