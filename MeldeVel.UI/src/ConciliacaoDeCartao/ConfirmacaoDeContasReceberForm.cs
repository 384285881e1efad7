/*
 * Shows card movements in a grid so the user can confirm which ones go on to the step named by
 * tipoProcesso, and hands the chosen ones back through the list the caller passed in. The
 * constructor builds the grid columns, wires the select-all box and the project pickers, binds a
 * copy of the list and presets the selection. The OK button then rewrites the caller's list with
 * the flagged rows. A movement that needs a project and lacks one is painted OrangeRed and left
 * out of select-all. A project can be set on one row from the grid's Projeto column, or on every
 * row without a terminal serial through the Projeto fields and the Atualizar button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeMovimentoDeVendaCartao;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao
{
    /// <summary>
    /// DialogResult is set to OK only in ButtonOK_Click and to Cancel only in ButtonCancel_Click.
    /// The grid, the checkbox and the buttons all work on the same MovimentoDeCartao objects, so
    /// their edits reach the caller's objects.
    /// </summary>
    public class ConfirmacaoDeContasReceberForm : global::Obberel.UI.Form
    {
        /// <summary>
        /// This is the caller's own list, not a copy. ButtonOK_Click clears and refills it, so it
        /// is both the input and the output of the form. The other handlers loop over it to reach
        /// the same objects the grid shows.
        /// </summary>
        private readonly List<MovimentoDeCartao> _movimentos;
        /// <summary>
        /// Used only in the OK button's empty-selection prompt. The title templates receive
        /// tipoProcesso as a parameter instead.
        /// </summary>
        private readonly string _tipoProcesso;
        /// <summary>
        /// Supplies the key/value pairs for the Tipo de Movimento combo column.
        /// </summary>
        private readonly ITodosTipoDeMovimentoDeVendaComCartao _todosTipoDeMovimentoDeCartao;
        /// <summary>
        /// Stays null until a project is picked in projetoEdit or projetoNomeEdit, and
        /// cmdAtualizar_Click refuses to run while it is null. An empty pick keeps the last chosen
        /// project.
        /// </summary>
        private SboProjeto _projetoSelecionado;
        private global::Obberel.UI.GroupBox gbExtratoAdquirente;
        private GridControl gridMovimentos;
        private GridView ViewMovimentos;
        private global::Obberel.UI.Button buttonCancel;
        private global::Obberel.UI.Button cmdOk;
        private EditTextButton projetoEdit;
        private StaticText lblProjeto;
        private EditTextButton projetoNomeEdit;
        private global::Obberel.UI.Button cmdAtualizar;
        private global::Obberel.UI.CheckBox chkSelecionarTodos;
        private IContainer components = null;

        /// <summary>
        /// movimentos must not be null, because PreencherDaddos calls ToList and Count on it.
        /// tipoConciliacao is only inserted into the title and group box texts, while tipoProcesso
        /// picks which templates are used.
        /// </summary>
        public ConfirmacaoDeContasReceberForm(List<MovimentoDeCartao> movimentos,
                                              string tipoConciliacao, string tipoProcesso, ITodosTipoDeMovimentoDeVendaComCartao todosTipoDeMovimentoDeVendaComCartao)
        {
            _movimentos = movimentos;
            _tipoProcesso = tipoProcesso;
            _todosTipoDeMovimentoDeCartao = todosTipoDeMovimentoDeVendaComCartao;

            // Creates every control first, because each later call in the constructor reads or
            // configures them.
            InitializeComponent();
            // The constructor order matters. The grid columns and the checkbox handler are set up
            // before PreencherDaddos sets chkSelecionarTodos, so that assignment already runs the
            // select-all logic.
            AtualizarTituloDoFormulario(tipoConciliacao, tipoProcesso);
            FormatarListaDeMovimentoDeCartao();
            CriarListaDeSelecaoParaProjeto();
            PreencherDaddos();

            // OK and Cancel are wired after the data is loaded, while Atualizar is wired inside
            // InitializeComponent.
            cmdOk.Click += ButtonOK_Click;
            buttonCancel.Click += ButtonCancel_Click;

            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Both bottom fields pick from the same project list. They differ only in the parameter
        /// passed to the picker, PrjCode for the code field and PrjName for the name field.
        /// </summary>
        private void CriarListaDeSelecaoParaProjeto()
        {
            var todoSboProjeto = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();
            var projParam = new ListaDeSelecaoParametroSboProjeto("PrjCode");
            var projNameParam = new ListaDeSelecaoParametroSboProjeto("PrjName");

            projetoEdit.CriarListaDeSelecaoPara<SboProjeto>(this, todoSboProjeto,
                                                            projParam, null, AposSelecionarUmProjeto);

            projetoNomeEdit.CriarListaDeSelecaoPara<SboProjeto>(this, todoSboProjeto,
                                                                projNameParam, null, AposSelecionarUmProjeto);
        }

        /// <summary>
        /// Shared by the code field and the name field, so choosing a project in either one fills
        /// both. The chosen project is kept for cmdAtualizar_Click.
        /// </summary>
        private void AposSelecionarUmProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> projetoEventArg)
        {
            try
            {
                // An empty pick changes nothing, so both fields and _projetoSelecionado keep their
                // previous values.
                if (projetoEventArg.ObjetoSelecionado == null)
                    return;

                projetoEdit.EditValue = projetoEventArg.ObjetoSelecionado.PrjCode;
                projetoNomeEdit.EditValue = projetoEventArg.ObjetoSelecionado.PrjName;
                _projetoSelecionado = projetoEventArg.ObjetoSelecionado;
            }
            catch (Exception err)
            {
                ShowMessageError(err);
            }
        }

        /// <summary>
        /// Fills the {0} of each template with tipoConciliacao. For example, tipoProcesso "G_CR"
        /// with tipoConciliacao "Venda" gives the title "Confirmação de Contas a Receber de Venda
        /// de Cartão". The captions set in InitializeComponent are always replaced here.
        /// </summary>
        private void AtualizarTituloDoFormulario(string tipoConciliacao, string tipoProcesso)
        {
            var titulo = "";
            var groupBox = "";

            // Only "G_CR", "G_LCM" and "C_LCM" are handled. Any other value leaves both templates
            // empty, so the title and the group box caption come out blank.
            switch (tipoProcesso)
            {
                case "G_CR":
                    titulo = "Confirmação de Contas a Receber de {0} de Cartão";
                    groupBox = "Extrato da Adquirente disponível para geração do Contas a Receber de {0} de Cartão";
                    break;
                case "G_LCM":
                    titulo = "Confirmação de Geração de Lcms de {0} de Cartão";
                    groupBox = "Extrato da Adquirente disponível para geração do(s) LCMs de {0} de Cartão";
                    break;
                case "C_LCM":
                    titulo = "Confirmação de cancelamento de Lcms de {0} de Cartão";
                    groupBox = "Movimentos conciliados disponíveis para cancelamento de LCMs de {0} de Cartão";
                    break;
            }

            Text = String.Format(titulo, tipoConciliacao);
            gbExtratoAdquirente.Text = String.Format(groupBox, tipoConciliacao);
        }

        /// <summary>
        /// Leaves _movimentos as it came in, so after Cancel the caller's list still holds every
        /// movement it passed. Selecionado and Projeto changes already made on those objects stay.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The choice is read from each object's Selecionado flag, not from the grid's highlighted
        /// rows, so a highlighted row without the flag is not returned. If the user answers No to
        /// the prompt, the list is already cleared but the form stays open, and pressing OK again
        /// rebuilds the list from the grid.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller's list is cleared and then refilled, so on return it holds only the
                // rows the user checked. The caller reads the result through this same list
                // reference, so it must not be replaced with a new list.
                _movimentos.Clear();
                // The grid's DataSource is the copy made in PreencherDaddos, but it holds the same
                // objects. Selecionado and Projeto edits made in the grid are therefore present in
                // the objects added back here.
                var movimentos = ViewMovimentos.GridControl.DataSource as IEnumerable<MovimentoDeCartao>;

                // PreencherDaddos sets DataSource to a List of MovimentoDeCartao, so the cast
                // succeeds there. The null check only matters if a different DataSource is bound.
                if (movimentos != null)
                    _movimentos.AddRange(movimentos.Where(x => x.Selecionado).ToList());

                // An empty selection is still allowed if the user confirms. The dialog then closes
                // with OK and an empty list, so the caller has to handle zero movements.
                if (_movimentos.Count <= 0)
                {
                    if (MessageBox($"Não foram selecionados nenhum Movimento geração do(s) {_tipoProcesso}!\n" +
                                   "Deseja continuar mesmo assim?", MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception err)
            {
                ShowMessageError(err);
            }
        }

        private void PreencherDaddos()
        {
            // ToList gives the grid its own list, because ButtonOK_Click clears _movimentos while
            // the grid still reads from this copy. Binding _movimentos directly would empty the
            // source before the selection is read.
            gridMovimentos.DataSource = _movimentos.ToList();
            
            // The Projeto controls and the Atualizar button are shown only when some movement
            // needs a project and has a blank or whitespace-only terminal serial. Those are the
            // same rows that cmdAtualizar_Click updates.
            var existemMovimentosSemTerminal = _movimentos.Count(m => m.ExigeProjeto && string.IsNullOrEmpty(m.NumeroSerieTerminal?.Trim())) > 0;

            // A chained assignment, so all four controls get the same flag. Example: a movement
            // with ExigeProjeto true and NumeroSerieTerminal "  " trims to an empty string,
            // counts, and shows the controls. If every such movement has a serial, they stay
            // hidden.
            lblProjeto.Visible = projetoEdit.Visible = projetoNomeEdit.Visible = cmdAtualizar.Visible = existemMovimentosSemTerminal;

            // Setting Checked to true raises CheckStateChanged, because the handler was attached
            // in FormatarListaDeMovimentoDeCartao, which runs before this method. That sets
            // Selecionado on every row that has no missing project. If no row was selected
            // beforehand, the box is then cleared, which raises the event again and clears those
            // flags.
            chkSelecionarTodos.Checked = true;
            if (_movimentos.Count(m => m.Selecionado) == 0)
            {
                chkSelecionarTodos.Checked = false;
            }
        }

        /// <summary>
        /// Builds the grid columns with the chained builder, then hooks cell painting, the
        /// select-all box, the Projeto column picker and the export menu. All of this has to exist
        /// before PreencherDaddos binds the data and sets the checkbox.
        /// </summary>
        private void FormatarListaDeMovimentoDeCartao()
        {
            // Options for the Baixado Por combo, keyed by ID and shown by Description.
            var vetTipoAgrupadorNaBaixa = this.Resolve<ITodosOsEnumeradores>()
                .ObterTodos<TipoAgrupadorNaBaixaEnum>().ToList();
            var movimentoTipoMovimento = _todosTipoDeMovimentoDeCartao.ObterTodos();

            // Columns are declared against MovimentoDeCartao. Selecionado, Nº Doc/Nsu, Nº
            // Autorização, Nº TID, Nº do Pedido and the second Projeto entry are each followed by
            // PermitirEdicao. The footer sums use "{0:N2}", which is two decimals with group
            // separators.
            ViewMovimentos
                .DefinirColunasCom<MovimentoDeCartao>()
                .IncluirCampo(x => x.Selecionado, "Selecionado", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.TipoDeMovimento, "Tipo de Movimento", false)
                    .ComoCombo(movimentoTipoMovimento, k => k.Key, v => v.Value)
                .IncluirCampo(o => o.Operadora, "Operadora", false)
                .IncluirCampo(o => o.LancamentoContabilId, "LCM", false)
                    .ComSetaLaranja(BoLinkedObject.lf_JournalPosting)
                .IncluirCampo(o => o.ContratoCodigo, "Contrato", false)
                .IncluirCampo(o => o.FilialId, "Filial", false)
                .IncluirCampo(o => o.NumeroDoPvFilial, "Numero do PV", false)
                .IncluirCampo(o => o.DataDoProcessamento, "Data de Processamento", false)
                .IncluirCampo(o => o.NumeroDoResumo, "Nº Resumo", false)
                .IncluirCampo(o => o.DataDoResumo, "Data do Resumo", false)
                .IncluirCampo(o => o.TipoDeTransacao, "Tipo de Transação", false)
                .IncluirCampo(o => o.DataDaTransacao, "Data da Transação", false)
                .IncluirCampo(o => o.NumeroDoComprovante, "Nº Doc/Nsu", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDaAutorizacao, "Nº Autorização", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.AgrupadorNaBaixa, "Baixado Por", false)
                    .ComoCombo(vetTipoAgrupadorNaBaixa,
                               x => x.ID, x => x.Description)
                .IncluirCampo(o => o.NumeroDoCartao, "Nº do Cartão", false)
                .IncluirCampo(o => o.NumeroDeParcelas, "Parcelas", false)
                .IncluirCampo(o => o.NumeroDaParcela, "Nº Parcela", false)
                .IncluirCampo(o => o.DataDeVencimento, "Vencimento", false).ComoData()
                .IncluirCampo(o => o.ValorDaVenda, "Valor da Venda", false).ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorBrutoDaParcela, "Valor Bruto da Parcela", false).ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TaxaDeAdministracao, "Taxa de Administração", false).ComoDecimal(2)
                .ExibirRodape()
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.PercentualTaxaAdministracao, "% Taxa de Administração", false).ComoDecimal(2)
                .IncluirCampo(o => o.ValorLiquidoVenda, "Valor Liquido", false).ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.Banco, "Nº Banco", false)
                .IncluirCampo(o => o.Agencia, "Nº Agencia", false)
                .IncluirCampo(o => o.ContaCorrente, "Nº Conta", false)
                .IncluirCampo(o => o.DataDebitoCredito, "Data do Crédito", false)
                .IncluirCampo(o => o.NumeroOrdemDebitoCredito, "Nr.Ordem De Debito/Crédito", false)
                .IncluirCampo(o => o.Produto, "Produto", false)
                .IncluirCampo(o => o.Bandeira, "Bandeira", false)
                .IncluirCampo(o => o.TipoDeAjuste, "Tipo de Ajuste", false)
                .IncluirCampo(o => o.MotivoAjuste, "Motivo do Ajuste", false)
                .IncluirCampo(o => o.NumeroDoPvAjustado, "PV do Ajuste", false)
                .IncluirCampo(o => o.NumeroResumoAjustado, "Resumo do Ajuste", false)
                .IncluirCampo(o => o.ValorDoAjuste, "Valor do Ajuste", false)
                .IncluirCampo(o => o.ValorCancelado, "Valor Cancelado", false)
                .IncluirCampo(o => o.TipoDeCaptura, "Tipo de Captura", false)
                .IncluirCampo(o => o.StatusDoCredito, "Status do Crédito", false)
                .IncluirCampo(o => o.NumeroDoProcesso, "Nº do Processo", false)
                .IncluirCampo(o => o.NumeroDaCarta, "Nº da Carta", false)
                .IncluirCampo(o => o.DataDaCarta, "Data da Carta", false)
                .IncluirCampo(o => o.NumeroTid, "Nº TID", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoPedido, "Nº do Pedido", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.Projeto, "Projeto", false)
                .IncluirCampo(o => o.NumeroSerieTerminal, "Nr.Série Terminal", false)
                .IncluirCampo(o => o.Projeto, "Projeto", false)
                    .ComSetaLaranja(BoLinkedObject.lf_ProjectCodes)
                .PermitirEdicao()
                .IncluirCampo(o => o.ExigeProjeto, "Exige Projeto", false);

            ViewMovimentos.ImprimirNumeroDeLinhas();

            // Cell painting reads ExigeProjeto and Projeto on each row, so the OrangeRed marking
            // follows later edits whenever the handlers refresh the grid.
            ViewMovimentos.CustomDrawCell += ViewMovimentos_CustomDrawCell;
            chkSelecionarTodos.CheckStateChanged += ChkSelecionarTodos_CheckStateChanged;

            // Must run after the column chain above, because it looks up the Projeto column by
            // name.
            FormatarListaDeSelecaoSboProjeto();

            ViewMovimentos.CreateMenuExport();
        }

        /// <summary>
        /// Gives the grid's Projeto column a picker over the same project list the bottom fields
        /// use, keyed by PrjCode, and sends the choice to AposSelecionarSboProjeto.
        /// </summary>
        private void FormatarListaDeSelecaoSboProjeto()
        {
            var todoSboProjeto = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();
            var projParam = new ListaDeSelecaoParametroSboProjeto("PrjCode");

            var projetoColuna = ViewMovimentos.Columns["Projeto"];

            projetoColuna.CriarListaDeSelecaoPara<SboProjeto>(ViewMovimentos, this, todoSboProjeto, projParam, null, AposSelecionarSboProjeto);
        }

        /// <summary>
        /// Changes one row only, unlike cmdAtualizar_Click, which changes every row that has no
        /// terminal serial.
        /// </summary>
        private void AposSelecionarSboProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> sboProjetoArg)
        {
            try
            {
                if (sboProjetoArg.ObjetoSelecionado == null)
                    return;

                // The new project is written to the focused row. The project picker is expected to
                // be opened from a cell in that row.
                if (!(ViewMovimentos.GetFocusedRow() is MovimentoDeCartao lancamento))
                    return;

                //atualizar dados da lista
                lancamento.Projeto = sboProjetoArg.ObjetoSelecionado.PrjCode;

                // Refreshes the grid so the row is repainted. When PrjCode is not empty, its
                // OrangeRed marking goes away.
                ViewMovimentos.RefreshData();
            }
            catch (Exception err)
            {
                ShowMessageError(err);
            }
        }

        /// <summary>
        /// Drives both the Selecionado flag on each movement and the grid's row highlight, one row
        /// at a time.
        /// </summary>
        private void ChkSelecionarTodos_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Does nothing unless the sender is the form's own CheckBox type, which is the
                // only source wired to this handler.
                var chk = sender as global::Obberel.UI.CheckBox;

                if (chk == null)
                    return;
                
                // linha goes up once in every branch, so it always equals the loop position.
                // Example: with three movements where only the second needs a project and has
                // none, checking the box flags the first and third, highlights rows 0 and 2 and
                // unhighlights row 1. linha ends at 3.
                var linha = 0;
                // Indexes the grid row by position in _movimentos, which only matches while the
                // grid keeps the load order. The grid is bound to a copy of the list holding the
                // same objects, so sorting or filtering the view moves the highlighted rows but
                // not the flags set here.
                foreach (var movimento in _movimentos)
                {
                    // A movement that needs a project but has none keeps its Selecionado flag as
                    // it was, whether the box is being checked or cleared. Its row is always
                    // unhighlighted, so "select all" cannot queue it for processing.
                    if (movimento.ExigeProjeto && string.IsNullOrEmpty(movimento.Projeto?.Trim()))
                    {
                        ViewMovimentos.UnselectRow(linha);
                        linha++;
                    }
                    else if (!chk.Checked)
                    {
                        movimento.Selecionado = chk.Checked;
                        ViewMovimentos.UnselectRow(linha);
                        linha++;
                    }
                    else
                    {
                        movimento.Selecionado = chk.Checked;
                        ViewMovimentos.SelectRange(linha, linha);
                        linha++;
                    }
                }

                // Refreshes the grid so the Selecionado column shows the flags written above.
                ViewMovimentos.RefreshData();
            }
            catch (Exception err)
            {
                ShowMessageError(err);
            }
        }

        /// <summary>
        /// Paints every cell of a movement that needs a project but has none in OrangeRed, to show
        /// it cannot be selected until a project is set.
        /// </summary>
        private void ViewMovimentos_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                var gridView = sender as GridView;

                if (gridView == null)  
                    return;
                
                // Skips handles that do not point at a data row, before GetRow is used.
                if (!gridView.IsValidRowHandle(e.RowHandle))
                    return;

                if (gridView.GetRow(e.RowHandle) is MovimentoDeCartao movimento)
                {
                    // Unlike the checks elsewhere, this one does not trim. A Projeto made only of
                    // whitespace is not highlighted here, even though select-all treats it as
                    // missing.
                    if (movimento.ExigeProjeto && string.IsNullOrEmpty(movimento.Projeto))
                    {
                        e.Appearance.BackColor = Color.OrangeRed;
                    }
                }
            }
            catch (Exception err)
            {
                ShowMessageError(err);
            }
        }

        /// <summary>
        /// Applies _projetoSelecionado to many rows at once. Example: if three movements need a
        /// project and two of them have blank serials, only those two get PrjCode. Selecionado is
        /// not changed, so those rows still have to be ticked, or picked up by the select-all box
        /// now that they have a project.
        /// </summary>
        private void cmdAtualizar_Click(object sender, EventArgs e)
        {
            try
            {
                // This throws instead of returning so that the shared catch shows the message to
                // the user.
                if (_projetoSelecionado == null)
                    throw new Exception("Não há nenhum projeto selecionado para atualizar os Extrato da Adquirente");

                if (MessageBox("Deseja atualizar os projetos de todos os movimentos que não tem [Nr.Série Terminal] para o projeto selecionado?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // The target rows are chosen by a missing terminal serial, not by a missing
                // project. Rows that already have a project but no terminal serial are overwritten
                // too.
                foreach (var movimento in _movimentos.Where(m => m.ExigeProjeto && string.IsNullOrEmpty(m.NumeroSerieTerminal?.Trim())))
                {
                    movimento.Projeto = _projetoSelecionado.PrjCode;
                }

                // Refreshes the grid so the new codes appear and the updated rows lose their
                // OrangeRed cells.
                ViewMovimentos.RefreshData();
            }
            catch (Exception err)
            {
                ShowMessageError(err);
            }
        }

        /// <summary>
        /// Disposes the component container when one exists, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoPopulateColumns is off, so the grid shows only the columns built in
        /// FormatarListaDeMovimentoDeCartao. MultiSelect is on, which the select-all highlight
        /// needs to mark several rows through SelectRange. The captions set here are replaced by
        /// AtualizarTituloDoFormulario. Each BeginInit and SuspendLayout is paired with an EndInit
        /// or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            gbExtratoAdquirente = new global::Obberel.UI.GroupBox();
            chkSelecionarTodos = new global::Obberel.UI.CheckBox();
            gridMovimentos = new GridControl();
            ViewMovimentos = new GridView();
            buttonCancel = new global::Obberel.UI.Button();
            cmdOk = new global::Obberel.UI.Button();
            projetoEdit = new EditTextButton();
            lblProjeto = new StaticText();
            projetoNomeEdit = new EditTextButton();
            cmdAtualizar = new global::Obberel.UI.Button();
            gbExtratoAdquirente.SuspendLayout();
            ((ISupportInitialize)gridMovimentos).BeginInit();
            ((ISupportInitialize)ViewMovimentos).BeginInit();
            ((ISupportInitialize)projetoEdit.Properties).BeginInit();
            ((ISupportInitialize)projetoNomeEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // gbExtratoAdquirente
            // 
            gbExtratoAdquirente.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbExtratoAdquirente.Controls.Add(chkSelecionarTodos);
            gbExtratoAdquirente.Controls.Add(gridMovimentos);
            gbExtratoAdquirente.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            gbExtratoAdquirente.Location = new Point(6, 6);
            gbExtratoAdquirente.Name = "gbExtratoAdquirente";
            gbExtratoAdquirente.Size = new Size(781, 430);
            gbExtratoAdquirente.TabIndex = 56;
            gbExtratoAdquirente.TabStop = false;
            gbExtratoAdquirente.Text = "Extrato da Adquirente disponível para geração do Contas a Receber";
            gbExtratoAdquirente.UseCompatibleTextRendering = true;
            // 
            // chkSelecionarTodos
            // 
            chkSelecionarTodos.AutoSize = true;
            chkSelecionarTodos.Cursor = Cursors.WaitCursor;
            chkSelecionarTodos.DataSourceInformation = null;
            chkSelecionarTodos.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkSelecionarTodos.Location = new Point(8, 21);
            chkSelecionarTodos.Name = "chkSelecionarTodos";
            chkSelecionarTodos.Size = new Size(119, 18);
            chkSelecionarTodos.TabIndex = 57;
            chkSelecionarTodos.Text = "Selecionar Todos";
            chkSelecionarTodos.UseVisualStyleBackColor = true;
            chkSelecionarTodos.UseWaitCursor = true;
            // 
            // gridMovimentos
            // 
            gridMovimentos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridMovimentos.Location = new Point(3, 46);
            gridMovimentos.MainView = ViewMovimentos;
            gridMovimentos.Name = "gridMovimentos";
            gridMovimentos.Size = new Size(775, 381);
            gridMovimentos.TabIndex = 56;
            gridMovimentos.ViewCollection.AddRange(new BaseView[] { ViewMovimentos });
            // 
            // ViewMovimentos
            // 
            ViewMovimentos.GridControl = gridMovimentos;
            ViewMovimentos.Name = "ViewMovimentos";
            ViewMovimentos.OptionsBehavior.AutoPopulateColumns = false;
            ViewMovimentos.OptionsSelection.MultiSelect = true;
            ViewMovimentos.OptionsView.ColumnAutoWidth = false;
            ViewMovimentos.OptionsView.ShowGroupPanel = false;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonCancel.Location = new Point(81, 447);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(69, 23);
            buttonCancel.TabIndex = 117;
            buttonCancel.Text = "Cancelar";
            // 
            // cmdOk
            // 
            cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOk.Location = new Point(6, 447);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new Size(69, 23);
            cmdOk.TabIndex = 116;
            cmdOk.Text = "OK";
            // 
            // projetoEdit
            // 
            projetoEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            projetoEdit.DataSourceInformation = null;
            projetoEdit.Location = new Point(313, 447);
            projetoEdit.Name = "projetoEdit";
            projetoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            projetoEdit.Properties.Appearance.Options.UseFont = true;
            projetoEdit.Properties.Appearance.Options.UseTextOptions = true;
            projetoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            projetoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            projetoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            projetoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            projetoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            projetoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            projetoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            projetoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            projetoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            projetoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            projetoEdit.Properties.AutoHeight = false;
            projetoEdit.Properties.DisplayFormat.FormatString = "n0";
            projetoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            projetoEdit.Properties.EditFormat.FormatString = "n0";
            projetoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            projetoEdit.Size = new Size(124, 17);
            projetoEdit.TabIndex = 118;
            // 
            // lblProjeto
            // 
            lblProjeto.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblProjeto.ForeColor = Color.FromArgb(40, 40, 40);
            lblProjeto.LinkedTo = projetoEdit;
            lblProjeto.Location = new Point(250, 447);
            lblProjeto.Name = "lblProjeto";
            lblProjeto.Size = new Size(63, 17);
            lblProjeto.TabIndex = 120;
            lblProjeto.Text = "Projeto";
            // 
            // projetoNomeEdit
            // 
            projetoNomeEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            projetoNomeEdit.DataSourceInformation = null;
            projetoNomeEdit.EditValue = "";
            projetoNomeEdit.Location = new Point(443, 447);
            projetoNomeEdit.Name = "projetoNomeEdit";
            projetoNomeEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            projetoNomeEdit.Properties.Appearance.Options.UseFont = true;
            projetoNomeEdit.Properties.Appearance.Options.UseTextOptions = true;
            projetoNomeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            projetoNomeEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            projetoNomeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            projetoNomeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            projetoNomeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            projetoNomeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            projetoNomeEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            projetoNomeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            projetoNomeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            projetoNomeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            projetoNomeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            projetoNomeEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            projetoNomeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            projetoNomeEdit.Properties.AutoHeight = false;
            projetoNomeEdit.Properties.DisplayFormat.FormatString = "f0";
            projetoNomeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            projetoNomeEdit.Properties.EditFormat.FormatString = "f0";
            projetoNomeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            projetoNomeEdit.Size = new Size(235, 17);
            projetoNomeEdit.TabIndex = 119;
            // 
            // cmdAtualizar
            // 
            cmdAtualizar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdAtualizar.Location = new Point(156, 447);
            cmdAtualizar.Name = "cmdAtualizar";
            cmdAtualizar.Size = new Size(69, 23);
            cmdAtualizar.TabIndex = 117;
            cmdAtualizar.Text = "Atualizar";
            cmdAtualizar.Click += cmdAtualizar_Click;
            // 
            // ConfirmacaoDeContasReceberForm
            // 
            Appearance.Font = new Font("Tahoma", 7.85F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(792, 482);
            Controls.Add(lblProjeto);
            Controls.Add(projetoEdit);
            Controls.Add(projetoNomeEdit);
            Controls.Add(cmdAtualizar);
            Controls.Add(buttonCancel);
            Controls.Add(cmdOk);
            Controls.Add(gbExtratoAdquirente);
            Name = "ConfirmacaoDeContasReceberForm";
            Text = "Confirmação de Contas a Receber de Venda de Cartão";
            gbExtratoAdquirente.ResumeLayout(false);
            gbExtratoAdquirente.PerformLayout();
            ((ISupportInitialize)gridMovimentos).EndInit();
            ((ISupportInitialize)ViewMovimentos).EndInit();
            ((ISupportInitialize)projetoEdit.Properties).EndInit();
            ((ISupportInitialize)projetoNomeEdit.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
