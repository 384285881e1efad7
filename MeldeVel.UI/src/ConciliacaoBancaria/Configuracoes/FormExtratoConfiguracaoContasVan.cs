/*
 * Edits the bank-account rows (agency, account, branch) of an ExtratoConfiguracao in a grid bound
 * directly to its Contas list. The constructor builds the columns and selection lists before
 * binding the data. Account choices are limited to the configuration's bank, and picking one fills
 * both Agencia and Conta of the focused row, or of a row appended when none is focused. Typing
 * into the grid's new-item row creates a row through CellValueChanged. Account selections, new
 * rows and the delete-menu callback switch the form to update mode unless it is in add mode. Ok
 * drops incomplete rows and closes with DialogResult.OK; Cancel closes with DialogResult.Cancel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.Filiais;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes
{
    public partial class FormExtratoConfiguracaoContasVan : Obberel.UI.Form
    {
        private readonly ExtratoConfiguracao _extratoConfiguracao;
        /// <summary>
        /// Declared here rather than in the designer file, but assigned by InitializeComponent, so
        /// it stays null until that call.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewExtratoConfiguracaoContas;
        /// <summary>
        /// Cast to BoLinkedObject and passed to ComoSetaLaranja for both the Agencia and Conta
        /// columns.
        /// </summary>
        private readonly int _houseBankAccounts = 231;


        /// <summary>
        /// The order matters: InitializeComponent creates the grid view that FormatarControles
        /// configures, and the columns exist before PreencherGridParametrosApis binds the data.
        /// </summary>
        public FormExtratoConfiguracaoContasVan(ExtratoConfiguracao extratoConfiguracao)
        {
            _extratoConfiguracao = extratoConfiguracao;
            this.Resolve<ServicoDeExtratoConfiguracao>();
            this.InitializeComponent();
            FormatarControles();
            PreencherGridParametrosApis();
        }

        /// <summary>
        /// The later lookups by field name ("Agencia", "Conta", "CodigoDaFilial") depend on the
        /// columns defined here. The Filial column is a combo keyed by Codigo that shows text such
        /// as "10 - CompanyName".
        /// </summary>
        private void FormatarControles()
        {
            var todasFilias = this.Resolve<ITodasAsFiliais>().ObterTodas();

            viewExtratoConfiguracaoContas.DefinirColunasCom<ExtratoConfiguracaoContas>()
                .IncluirCampo<ExtratoConfiguracaoContas, string>(p => p.Agencia, "Agência")
                .PermitirEdicao()
                .IncluirCampo<ExtratoConfiguracaoContas, string>(p => p.Conta, "Conta Bancária")
                .PermitirEdicao()
                .IncluirCampo<ExtratoConfiguracaoContas, int>(p => p.CodigoDaFilial, "Filial")
                .PermitirEdicao()
                .ComoCombo(todasFilias, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}");

            viewExtratoConfiguracaoContas.CellValueChanged += gridViewExtratoConfiguracaoContas_CellValueChanged;

            viewExtratoConfiguracaoContas.IncluirMenuDeExclusao((s, e) => AtualizarModoParaUpdate());

            CriarListaDeSelecaoESetaLaranjaParaCategoriaConta();
            CriarListaDeSelecaoParaFilial();
        }

        private void CriarListaDeSelecaoParaFilial()
        {
            ITodasListaDeSelecao<Filial> todosOsParametrosFilial = this.Resolve<ITodasListaDeSelecao<Filial>>();

            ListaDeSelecaoParametroFiliais parametrosFilial = new ListaDeSelecaoParametroFiliais("Codigo");

            GridColumn codigoColuna = viewExtratoConfiguracaoContas.Columns["CodigoDaFilial"];

            codigoColuna.CriarListaDeSelecaoPara(viewExtratoConfiguracaoContas, this, todosOsParametrosFilial, parametrosFilial,
                                                 aposSelecionar: (s, e) => AposSelecionarFilial(s, e));
        }

        /// <summary>
        /// Sets only CodigoDaFilial on the focused row. Unlike the account callback, it neither
        /// restores the focus nor changes the form mode.
        /// </summary>
        private void AposSelecionarFilial(object arg1, ListaDeSelecaoEventArg<Filial> filialArg)
        {
            try
            {
                if (filialArg.ObjetoSelecionado == null)
                    return;
                
                // GetFocusedRow yields null when no data row is focused, for example on the
                // new-item row. In that case a fresh object is added to the list behind the grid.
                var extratoConfiguracoesContas = viewExtratoConfiguracaoContas.GetFocusedRow() as ExtratoConfiguracaoContas;
                if (extratoConfiguracoesContas == null)
                {
                    extratoConfiguracoesContas = new ExtratoConfiguracaoContas();
                    var extratoConfiguracaoContas = (List<ExtratoConfiguracaoContas>)viewExtratoConfiguracaoContas.DataSource ?? new List<ExtratoConfiguracaoContas>();
                    extratoConfiguracaoContas.Add(extratoConfiguracoesContas);
                }
                
                extratoConfiguracoesContas.CodigoDaFilial = filialArg.ObjetoSelecionado.Codigo;
                // RefreshData makes the grid show the value written straight to the object.
                viewExtratoConfiguracaoContas.RefreshData();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void CriarListaDeSelecaoESetaLaranjaParaCategoriaConta()
        {
            ITodasListaDeSelecao<ContaBancariaDaEmpresa> todosOsParametrosContabancaria = this.Resolve<ITodasListaDeSelecao<ContaBancariaDaEmpresa>>();

            ListaDeSelecaoParametroContaBancariaDaEmpresa parametrosContaBancaria = new ListaDeSelecaoParametroContaBancariaDaEmpresa("NumeroDaConta");

            GridColumn codigoColuna = viewExtratoConfiguracaoContas.Columns["Agencia"];

            codigoColuna.CriarListaDeSelecaoPara(viewExtratoConfiguracaoContas, this, todosOsParametrosContabancaria, parametrosContaBancaria,
                                                 antesDeSelecionar: (s, e) => AntesDeSelecionarContaBancaria(s, e),
                                                 aposSelecionar: (s, e) => AposSelecionarContaBancariaDaEmpresa(s, e));
            codigoColuna.ComoSetaLaranja((BoLinkedObject)_houseBankAccounts);

            GridColumn contaColuna = viewExtratoConfiguracaoContas.Columns["Conta"];

            contaColuna.CriarListaDeSelecaoPara(viewExtratoConfiguracaoContas, this, todosOsParametrosContabancaria, parametrosContaBancaria,
                                                antesDeSelecionar: (s, e) => AntesDeSelecionarContaBancaria(s, e),
                                                aposSelecionar: (s, e) => AposSelecionarContaBancariaDaEmpresa(s, e));
            contaColuna.ComoSetaLaranja((BoLinkedObject)_houseBankAccounts);
        }

        /// <summary>
        /// Runs before the account list opens. Without a bank code it sets PararExecucao and
        /// throws, so no list is shown. Otherwise only accounts whose CodigoDoBanco equals the
        /// configuration's BancoCodigo are offered.
        /// </summary>
        private void AntesDeSelecionarContaBancaria(object arg1, ListaDeSelecaoEventArg<ContaBancariaDaEmpresa> contaBancariaArgs)
        {
            if (_extratoConfiguracao?.BancoCodigo is null)
            {
                contaBancariaArgs.PararExecucao = true;
                throw new Exception("Por favor selecione um banco");
            }

            List<CondicaoListaDeSelecao> lstCondicaoLista = new List<CondicaoListaDeSelecao>
            {
                new CondicaoListaDeSelecao
                {
                    Operacao = CondicaoOperacaoEnum.Igual,
                    Propriedade = nameof(ContaBancariaDaEmpresa.CodigoDoBanco),
                    ValorDaPropriedade = _extratoConfiguracao.BancoCodigo
                }
            };

            contaBancariaArgs.CondicaoLista = lstCondicaoLista;
        }

        /// <summary>
        /// Both the Agencia and Conta columns route here, so choosing from either column fills both
        /// fields from the same account.
        /// </summary>
        private void AposSelecionarContaBancariaDaEmpresa(object arg1, ListaDeSelecaoEventArg<ContaBancariaDaEmpresa> contaBancariaArg)
        {
            try
            {
                if (contaBancariaArg.ObjetoSelecionado == null)
                    return;

                // The focused handle is captured before RefreshData so focus can be put back on
                // the edited row afterwards.
                int focusedRowHandle = viewExtratoConfiguracaoContas.FocusedRowHandle;

                var extratoConfiguracoesContas = viewExtratoConfiguracaoContas.GetFocusedRow() as ExtratoConfiguracaoContas;
                if (extratoConfiguracoesContas == null)
                {
                    extratoConfiguracoesContas = new ExtratoConfiguracaoContas();
                    var extratoConfiguracaoContas = (List<ExtratoConfiguracaoContas>)viewExtratoConfiguracaoContas.DataSource ?? new List<ExtratoConfiguracaoContas>();
                    extratoConfiguracaoContas.Add(extratoConfiguracoesContas);
                    // A new row sits at the end of the list. With 3 rows present, the appended one
                    // makes Count 4, so its handle is 3.
                    focusedRowHandle = extratoConfiguracaoContas.Count - 1;
                }

                extratoConfiguracoesContas.Agencia = contaBancariaArg.ObjetoSelecionado.NumeroDaAgencia;
                extratoConfiguracoesContas.Conta = contaBancariaArg.ObjetoSelecionado.NumeroDaConta;
                viewExtratoConfiguracaoContas.RefreshData();
                viewExtratoConfiguracaoContas.FocusedRowHandle = focusedRowHandle;
                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// For existing rows the grid binding has already written the value, so the handler returns
        /// early. It only acts when the edited row has no bound object behind it, as on the
        /// new-item row at the bottom.
        /// </summary>
        private void gridViewExtratoConfiguracaoContas_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                if (viewExtratoConfiguracaoContas.GetRow(e.RowHandle) is ExtratoConfiguracaoContas extratoConfiguracaoContas)
                    return;

                BaseEdit editor = (sender as GridView)?.ActiveEditor;
                var extratoConfiguracaoContasNovo = new ExtratoConfiguracaoContas();
                var extratoContas = (List<ExtratoConfiguracaoContas>)viewExtratoConfiguracaoContas.DataSource ?? new List<ExtratoConfiguracaoContas>();
                extratoContas.Add(extratoConfiguracaoContasNovo);

                // Reflection copies the editor value into the property named by the column's
                // FieldName. Typing "1234" in Conta sets Conta = "1234". Nothing is copied if the
                // property is missing or the editor value is null.
                var propriedade = extratoConfiguracaoContasNovo.GetType().GetProperty(e.Column.FieldName);
                if (propriedade != null &&
                    editor?.EditValue != null)
                    propriedade.SetPropertyValue(extratoConfiguracaoContasNovo, editor?.EditValue);

                viewExtratoConfiguracaoContas.RefreshData();
                AtualizarModoParaUpdate();

                // The appended object is last, so Count - 1 focuses it.
                viewExtratoConfiguracaoContas.FocusedRowHandle = extratoContas.Count - 1;
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Add mode is kept as it is; any other mode becomes update mode through the Ok button.
        /// </summary>
        private void AtualizarModoParaUpdate()
        {
            if (FormMode != BoFormMode.fm_ADD_MODE)
                UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
        }

        private void PreencherGridParametrosApis()
        {
            // Contas is bound by reference, so grid edits change the objects the caller passed in.
            dataGridExtratoConfiguracaoContas.DataSource = _extratoConfiguracao.Contas;
            viewExtratoConfiguracaoContas.BestFitColumns();
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before the cleanup. An exception from RemoverLinhasInvalidas
                // is shown to the user, and the close is then skipped.
                this.DialogResult = DialogResult.OK;
                RemoverLinhasInvalidas();
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Only closes. Edits already written into the bound Contas objects are not undone.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Keeps rows whose Conta and Agencia are both non-empty; CodigoDaFilial is not checked.
        /// With rows (Agencia "0001", Conta "") and (Agencia "0001", Conta "123"), only the second
        /// stays. Contas is replaced by a new list rather than changed in place.
        /// </summary>
        private void RemoverLinhasInvalidas()
        {
            var contas = _extratoConfiguracao.Contas.Where(x => !string.IsNullOrEmpty(x.Conta) &&
                                                                !string.IsNullOrEmpty(x.Agencia)).ToList();
            _extratoConfiguracao.Contas = contas;
        }
    }
}
