/*
 * Filters card sales report rows, shows them in a checkbox grid, totals the selected rows, and
 * generates or cancels the administration-fee accounting entries (LCMs) for the selection. The
 * constructor stores the services, builds the controls and calls PreparaTela, which loads
 * `_filiais`, defines the grid columns, wires the consolidator → operator → contract cascade,
 * resets the filters and attaches the button handlers. Listar turns the filter controls into a
 * FiltroMovimentoDeCartao and binds the service's rows to the grid. Each LCM menu action takes the
 * selected rows, keeps those with or without an existing entry id, passes them to the service with
 * AtualizarProgresso as a progress callback, and then reruns the same filter so the grid shows the
 * new ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeMovimentosDeCartao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Infra.Tipos;
using Obberel.UI;
using Obberel.UI.Helpers;
using DevExpress.XtraGrid.Views.Base;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using Application = System.Windows.Forms.Application;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class RelatorioAnaliseDeVendaForm : Obberel.UI.Form
    {
        private readonly IServicoDeContratoDeCartaoDeCredito _servicoDeContratoDeCartaoDeCredito;
        private readonly ITodosStatusDoMovimentoDeCartao _todosStatusDoMovimentoDeCartao;
        private readonly ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        private readonly IServicoDeMovimentoDeCartao _servicoDeMovimentoDeCartao;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly ITodasAsFilialDoContrato _todasAsFilialDoContrato;
        private readonly ITodasAsOperadoras _todasAsOperadoras;
        /// <summary>
        /// Loaded once by PreencherComboFilial and read again by FormataGridExtratoAdquirente for
        /// the Filial column. It is filled even when the filial combo stays disabled, so the grid
        /// can still show filial names.
        /// </summary>
        private List<Filial> _filiais;
        private readonly IPermissao _permissao;
        /// <summary>
        /// Passed as the fallback to ObterCodigoGenerico&lt;int&gt;. The `&gt; 0` checks in the
        /// filter builder then treat 0 as "nothing selected".
        /// </summary>
        private const int NumeroZero = 0;

        public RelatorioAnaliseDeVendaForm(IServicoDeContratoDeCartaoDeCredito servicoDeContratoDeCartaoDeCredito, ITodosStatusDoMovimentoDeCartao todosStatusDoMovimentoDeCartao, ITodosConsolidadorDeCartao todosConsolidadorDeCartao, IServicoDeMovimentoDeCartao servicoDeMovimentoDeCartao, ITodasAsFiliais todasAsFiliais, IDetalhesDaEmpresa detalhesDaEmpresa, ITodasAsFilialDoContrato todasAsFilialDoContrato, ITodasAsOperadoras todasAsOperadoras)
        {
            _servicoDeContratoDeCartaoDeCredito = servicoDeContratoDeCartaoDeCredito;
            _todosStatusDoMovimentoDeCartao = todosStatusDoMovimentoDeCartao;
            _todosConsolidadorDeCartao = todosConsolidadorDeCartao;
            _servicoDeMovimentoDeCartao = servicoDeMovimentoDeCartao;
            _todasAsFiliais = todasAsFiliais;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _todasAsFilialDoContrato = todasAsFilialDoContrato;
            _todasAsOperadoras = todasAsOperadoras;
            // Controls must exist before `_permissao` is resolved and before PreparaTela wires
            // handlers and fills the combos.
            InitializeComponent();
            _permissao = this.Resolve<IPermissao>();
            // Called with the Criar permission for sales reconciliation. The LCM actions call the
            // same check again with Editar and a different security key.
            _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendas, TipoDePermissaoEnum.Criar);

            cmdOK.Click += (a, b) =>
            {
                try
                {
                    Close();
                }
                catch (Exception e)
                {
                    ShowMessageError(e);
                }
            };
            // Anchors the tab control to all four sides so the grid tab grows and shrinks with the
            // form.
            tbcVendas.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            // Runs last because it needs both the injected services and the controls created
            // above.
            PreparaTela();
        }

        private void DefinirEscolhasParaComoboDeStatusDaConciliacao()
        {
            // Every status except Novo is offered, so the report cannot be filtered to new
            // movements.
            var listaDeStatusCombo = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores()
                .Where(x => x.Key != Convert.ToInt32(StatusDoMovimentoDeCartaoEnum.Novo));

            statusCombo.PreencherComboCom(listaDeStatusCombo.ToList(), c => c.Key, c => c.Value);
            // Selects the first remaining status. The filter builder always adds the selected
            // status code, so some status is always part of the query.
            statusCombo.SelectedIndex = 0;
        }

        private void PreencherComboFilial()
        {
            _filiais = _todasAsFiliais.ObterTodas();
            // A null company-details result counts as multiple filiais being off.
            var multiplasFiliaisAtivada = _detalhesDaEmpresa.Obter()?.MultiplasFiliaisAtivada == true;
            filialCombo.Enabled = multiplasFiliaisAtivada;

            // When the feature is off, the combo stays disabled and empty. ObterCodigoGenerico
            // then yields 0, and no filial id is added to the filter.
            if (!multiplasFiliaisAtivada)
                return;

            // `{e.Codigo,-15}` left-aligns the code in 15 characters. For example, code 7 becomes
            // "7" plus 14 spaces, then " - " and the company name.
            filialCombo.PreencherComboCom(_filiais, c => c.Codigo, e => $"{e.Codigo,-15} - {e.NomeDaEmpresa}");
        }

        private void PreencherConsolidadores()
        {
            var consolidadores = _todosConsolidadorDeCartao.ObterTodos();
            consolidadorConciliacaoCombo.PreencherComboCom(consolidadores,o => o.Codigo, o => o.Codigo + " - " + o.Nome);
            // These handlers form the cascade. Choosing a consolidator refills the operators, and
            // choosing an operator refills the contracts.
            consolidadorConciliacaoCombo.EditValueChanged += ConsolidadorConciliacaoCombo_EditValueChanged;
            operadoraConciliacaoCombo.EditValueChanged += OperadoraConciliacaoCombo_EditValueChanged;
        }

        private void OperadoraConciliacaoCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Contracts are cleared first, so a blank or unmatched operator leaves the
                // contract combo empty instead of stale.
                contratosCombo.Text = "";
                contratosCombo.Properties.Items.Clear();
                if (string.IsNullOrEmpty(((ComboBoxSimple)sender).EditValue?.ToString()))
                    return;

                var operadora = operadoraConciliacaoCombo.ObterSelecionadoGenerico<OperadoraDeCartao>();

                if (operadora == null)
                    return;

                // Only the operator is passed, so contracts are matched on both the operator's
                // consolidator and the operator code.
                PreecherContratosDoConsolidador(operadora: operadora);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ConsolidadorConciliacaoCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the operator combo here also leads to its own handler clearing the
                // contracts when its value changes.
                operadoraConciliacaoCombo.Text = "";
                operadoraConciliacaoCombo.Properties.Items.Clear();

                if (string.IsNullOrEmpty(((ComboBoxSimple)sender).EditValue?.ToString()))
                    return;

                var consolidador = consolidadorConciliacaoCombo.ObterSelecionadoGenerico<ConsolidadorDeCartao>();

                if (consolidador == null)
                    return;

                PreecherOperadorasDoConsolidador(consolidador);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Both callers reset the combo first, so repeated selections never accumulate items.
        /// </summary>
        private void PreecherContratosDoConsolidador(ConsolidadorDeCartao consolidador = null, OperadoraDeCartao operadora = null)
        {
            contratosCombo.Text = "";
            contratosCombo.Properties.Items.Clear();

            var contratos = ObterContratosDoConsolidadorOuOperadora(consolidador, operadora);

            contratosCombo.PreencherComboCom(contratos.ToList(), c => c.Codigo, contrato => $"{contrato.Codigo} - {contrato.Descricao} ");
        }

        private List<ContratoDeCartaoDeCredito> ObterContratosDoConsolidadorOuOperadora(ConsolidadorDeCartao consolidador = null, OperadoraDeCartao operadora = null)
        {
            // With neither argument there is nothing to match, and an empty list is returned
            // instead of every contract.
            if (consolidador == null && operadora == null)
                return new List<ContratoDeCartaoDeCredito>();
            // The consolidator takes priority. For example, if both are passed, only
            // ConsolidadorCodigo is compared and the operator is ignored.
            if (consolidador != null)
                return _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(c => c.ConsolidadorCodigo == consolidador.Codigo).ToList();
            return _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(c => c.ConsolidadorCodigo == operadora.ConsolidadorCodigo && c.OperadoraCodigo == operadora.Codigo).ToList();
        }

        private void PreecherOperadorasDoConsolidador(ConsolidadorDeCartao consolidador)
        {
            operadoraConciliacaoCombo.Text = "";
            operadoraConciliacaoCombo.Properties.Items.Clear();

            var operadoras = ObterOperadorasDoConsolidador(consolidador);

            operadoraConciliacaoCombo.PreencherComboCom(operadoras.ToList(), c => c.Codigo, operadoraDeCartao => operadoraDeCartao.Codigo + " - " + operadoraDeCartao.Nome + " ");

            // With exactly one operator it is selected automatically. This fires
            // OperadoraConciliacaoCombo_EditValueChanged, which fills the contracts without user
            // action.
            if (operadoras.Count == 1)
            {
                operadoraConciliacaoCombo.SelectedItem = operadoraConciliacaoCombo.Properties.Items[0];
            }

            // The combo stays enabled only when there is a real choice. With zero or one operator
            // it is disabled.
            operadoraConciliacaoCombo.Enabled = operadoraConciliacaoCombo.Properties.Items.Count > 1;
        }

        private List<OperadoraDeCartao> ObterOperadorasDoConsolidador(ConsolidadorDeCartao consolidador)
        {
            // Fetches every contract and keeps those of this consolidator. Each contract then
            // contributes its operator.
            var containsConsolidador = _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(c => c.ConsolidadorCodigo == consolidador.Codigo);

            var listaComOperadoras = new List<OperadoraDeCartao>();
            foreach (var contrato in containsConsolidador)
            {
                var operadoraDoContrato = _todasAsOperadoras.ObterPor(consolidador.Codigo, contrato.OperadoraCodigo);
                // Removes duplicates by operator code. For example, contracts with operator codes
                // A, B and A produce two operators, A and B, in first-seen order.
                if (listaComOperadoras.Count(x => x.Codigo == operadoraDoContrato.Codigo) < 1)
                    listaComOperadoras.Add(operadoraDoContrato);
            }

            return listaComOperadoras;
        }

        private void FormataGrid()
        {
            FormataGridExtratoAdquirente();
        }

        private void FormataGridExtratoAdquirente()
        {
            var statsuEscolhidos = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores();
            var consolidadorEscolhidos = _todosConsolidadorDeCartao.ObterTodosChavesEValores();


            // Status, Consolidador and Filial are stored as codes and shown through combo lookups.
            // The three money columns are summed in the footer with two decimals.
            ViewExtratoAdquirente.DefinirColunasCom<RelatorioAnaliseDeVenda>()

                .IncluirCampo(o => o.Status, "Status")
                    .ComoCombo(statsuEscolhidos, k => k.Key, v => v.Value)

                .IncluirCampo(o => o.ConsolidadorCodigo, "Consolidador").ComoCombo(consolidadorEscolhidos, f => f.Key, f => f.Value)
                .IncluirCampo(o => o.FilialCodigo, "Filial").ComoCombo(_filiais, f => f.Codigo, f => f.NomeDaEmpresa)
                .IncluirCampo(o => o.DataDaVenda, "Data da Venda")
                .IncluirCampo(o => o.Operadora, "Operadora")
                .IncluirCampo(o => o.ContratoCodigo, "Contrato")
                .IncluirCampo(o => o.Produto, "Produto")

                .IncluirCampo(o => o.ValorBruto, "Venda Bruta").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.Desconto, "Taxa de Administração").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorLiquido, "Valor Líquido").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")

                .IncluirCampo(o => o.LancamentoContabilDeTaxaId, "Lançamento Contábil de Taxas")

                .ComSetaLaranja(BoLinkedObject.lf_JournalPosting);

            // Checkbox multi-select sets the rows read by both SomarTotalizador and
            // ObterRelatorioAnaliseSelecionado.
            ViewExtratoAdquirente.MultiSelecaoComCheckoBox();
            ViewExtratoAdquirente.CreateMenuExport();

            // Every change in the selection recomputes the label below the grid.
            ViewExtratoAdquirente.SelectionChanged += ViewExtratoAdquirente_SelectionChanged;
        }

        private void ViewExtratoAdquirente_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                SomarTotalizador();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        
        private void SomarTotalizador()
        {
            // Above 5000 selected rows the label shows only the count and skips reading and
            // summing every row.
            var qtdMaximaPara = 5000;
            if (ViewExtratoAdquirente.SelectedRowsCount > qtdMaximaPara)
            {
                lblExtratoAdquirenteSelecionado.Visible = true;
                lblExtratoAdquirenteSelecionado.Text = $"Muitos Registros Selecionados: {ViewExtratoAdquirente.SelectedRowsCount}";
            }
            else
            {
                var relatorios = new List<RelatorioAnaliseDeVenda>();
                for (int i = 0; i < ViewExtratoAdquirente.SelectedRowsCount; i++)
                {
                    // Rows that do not cast to RelatorioAnaliseDeVenda come back null and are
                    // skipped, so they count toward neither the number nor the total.
                    var relatorio = ViewExtratoAdquirente.GetRow(ViewExtratoAdquirente.GetSelectedRows()[i]) as RelatorioAnaliseDeVenda;
                    if (relatorio == null)
                        continue;

                    relatorios.Add(relatorio);
                }

                // Only ValorBruto is totalled. For example, selected rows of 100, 250.50 and 49.50
                // give 3 records and a total of 400 shown with two decimals.
                var total = relatorios.Sum(x=>x.ValorBruto);
                AtualizarLabelExtratoAdquirenteSelecionados(relatorios.Count(), total);
            }

        }

        private void AtualizarLabelExtratoAdquirenteSelecionados(int totalDocSel, decimal sumTotal = 0)
        {
            // A count of 0 hides the label. Callers pass (0, 0) to clear it whenever the grid data
            // is about to change.
            lblExtratoAdquirenteSelecionado.Visible = totalDocSel > 0;
            lblExtratoAdquirenteSelecionado.Text = $"Registros Selecionados: {totalDocSel} Total R$ :  {sumTotal:N2} ";
        }

        private FiltroMovimentoDeCartao ObterListaDeFiltrosParaMovimentoDeCartao()
        {
            var filtroConciliacaoCartao = new FiltroMovimentoDeCartao();

            // The consolidator filter is set only when a non-blank code is selected. Otherwise it
            // stays at the filter object's default.
            var consolidadorCodigo = consolidadorConciliacaoCombo.ObterCodigoGenerico<string>();
            if (!string.IsNullOrWhiteSpace(consolidadorCodigo))
            {
                filtroConciliacaoCartao.ConsolidadorCodigo = consolidadorCodigo;
            }

            // The operator filter takes the code of the selected operator, not the displayed text.
            var operadora = operadoraConciliacaoCombo.ObterCodigoGenerico<string>();
            if (!string.IsNullOrWhiteSpace(operadora))
            {
                filtroConciliacaoCartao.Operadora = operadora;
            }

            var listaDeFiliaisDoContrato = new List<int>();
            // ObterCodigoGenerico<int> with NumeroZero yields 0 when no contract is chosen, which
            // skips the contract block.
            var contratoCodigo = contratosCombo.ObterCodigoGenerico<int>(NumeroZero);
            if (contratoCodigo > 0)
            {
                var contrato = contratosCombo.ObterSelecionadoGenerico<ContratoDeCartaoDeCredito>();
                // For a consolidated contract, every filial linked to the contract is added to the
                // filial list as well as the contract id itself.
                if (contrato.ConciliacaoConsolidada)
                {
                    var todasAsFilialDoContrato = _todasAsFilialDoContrato.ObterPor(contratoCodigo);
                    listaDeFiliaisDoContrato = todasAsFilialDoContrato.Select(x => x.FilialId).ToList();
                }
                filtroConciliacaoCartao.ContratoIds = new List<int> { contratoCodigo };
            }

            var filial = filialCombo.ObterCodigoGenerico<int>(NumeroZero);
            if (filial > 0)
            {
                // The chosen filial is appended to the contract's filiais. For example, a
                // consolidated contract with filiais 1 and 2 plus filial 3 in the combo gives
                // FilialIds [1, 2, 3].
                listaDeFiliaisDoContrato.Add(filial);
            }

            // FilialIds is assigned only when at least one id was collected, leaving it at the
            // filter's default otherwise.
            if (listaDeFiliaisDoContrato.Any())
            {
                filtroConciliacaoCartao.FilialIds = listaDeFiliaisDoContrato;
            }

            // Both dates go through ObterNullIfDateMin before being stored in the filter.
            filtroConciliacaoCartao.DataTransacaoInicio = vendaInicioEdit.DateTime.ObterNullIfDateMin();
            filtroConciliacaoCartao.DataTransacaoTermino = vendaFinalEdit.DateTime.ObterNullIfDateMin();

            var status = statusCombo.ObterCodigoGenerico<int>(NumeroZero);
            // Added unconditionally, so an empty status selection adds code 0.
            filtroConciliacaoCartao.StatusIds.Add(status);

            return filtroConciliacaoCartao;
        }

        
        private void AplicarFiltroDeMovimentoDeCartao()
        {
            // The label is cleared before rebinding because the old selection no longer applies to
            // the new rows.
            AtualizarLabelExtratoAdquirenteSelecionados(0, 0);
            var filtro = ObterListaDeFiltrosParaMovimentoDeCartao();

            var extratosAdquirentes = _servicoDeMovimentoDeCartao.ObterRelatorioAnaliseDeVenda(filtro);
            grdExtratoAdquirente.DataSource = extratosAdquirentes;
            // Column widths are recomputed for each new result set.
            ViewExtratoAdquirente.BestFitColumns();
        }

        private void DefinirLimpezaDeFiltrosDaConciliacao()
        {
            // The dates are cleared with an empty string rather than null.
            vendaInicioEdit.EditValue = "";
            vendaFinalEdit.EditValue = "";
            AtualizarLabelExtratoAdquirenteSelecionados(0, 0);

            filialCombo.EditValue = null;
            // Setting the consolidator and operator to null runs their change handlers, which
            // empty the operator and contract lists. The contract combo is not reset directly
            // here.
            consolidadorConciliacaoCombo.EditValue = null;
            operadoraConciliacaoCombo.EditValue = null;
            statusCombo.SelectedIndex = 0;

            // Binds an empty typed list so the grid keeps its columns but shows no rows.
            ViewExtratoAdquirente.GridControl.DataSource = new List<RelatorioAnaliseDeVenda>();
        }


        private void PreparaTela()
        {
            // Must run before FormataGrid, because the Filial column lookup reads `_filiais`.
            PreencherComboFilial();
            FormataGrid();
            PreencherConsolidadores();

            // Runs after the cascade handlers are attached, so resetting the combos also clears
            // their dependent lists.
            DefinirLimpezaDeFiltrosDaConciliacao();
            // Fills the status combo and selects its first item after the reset above.
            DefinirEscolhasParaComoboDeStatusDaConciliacao();
            cmdListarConciliacao.Click += CmdListarConciliacao_Click;
            cmdLimparConciliacao.Click += CmdLimparConciliacao_Click;

            // KeyPreview lets the form see Escape before the focused control does, so Escape
            // closes the form from any field.
            KeyPreview = true;
            KeyPress += (sender, args) =>
            {
                try
                {
                    if (args.KeyChar == (char)Keys.Escape)
                        Close();
                }
                catch (Exception e)
                {
                    ShowMessageError(e);
                }
            };

            CriaMenuLcms();
        }

        private void CriaMenuLcms()
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add("Gerar LCMs", null, new EventHandler(gerarLcms_Click));
            menu.Items.Add("Cancelar LCMs", null, new EventHandler(cancelarLcms_Click));
            cmdLcms.ContextMenuStrip = menu;

            // The button has no action of its own. A click opens the generate/cancel menu at the
            // mouse position.
            cmdLcms.Click += (sender, args) => cmdLcms.ContextMenuStrip.Show(Cursor.Position);
        }

        private void cancelarLcms_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoGerarLcms, TipoDePermissaoEnum.Editar);
                Cursor.Current = Cursors.WaitCursor;
                // Cancelling applies only to selected rows that already have an entry id
                // (LancamentoContabilDeTaxaId > 0).
                var recibosSelecionados = ObterRelatorioAnaliseSelecionado().Where(x => x.LancamentoContabilDeTaxaId > 0).ToList();

                if (!recibosSelecionados.Any())
                {
                    // The thrown message goes to the catch below and is shown through
                    // ShowMessageError. The finally block still restores the button, label and
                    // cursor.
                    throw new Exception("Não existe nenhum movimento selecionado disponivel para o cancelamento os Lançamentos contábeis manual das Taxas de Administração!");
                }

                AtualizarLabelExtratoAdquirenteSelecionados(0, 0);

                var inicio = DateTime.Now;
                
                // The LCM button is hidden while processing so it cannot be clicked again. The
                // finally block shows it again on success or failure.
                cmdLcms.Visible = false;
                lblMsgProcessamento.Text = "Aguarde o cancelamento dos Lançamentos contábeis!!!!!";
                lblMsgProcessamento.Visible = true;
                // Lets the label repaint before the long synchronous service call blocks the UI
                // thread.
                Application.DoEvents();

                // AtualizarProgresso is passed as a callback, so the service can report progress
                // to the label and status bar while it runs.
                _servicoDeMovimentoDeCartao.ProcessarCancelamentoDeLancamentoContabilDeTaxaAdministracaoDeVenda(recibosSelecionados, AtualizarProgresso);

                var termino = DateTime.Now;
                var tempoGasto = termino - inicio;
                // Hours come from TotalHours cast to int, so runs longer than a day keep counting.
                // For example, 26 h 5 min 9 s prints "26:05:09".
                var mensagem = $"Cancelamento de Lançamentos contábeis de Taxa de Administração de cartão, Inicio [{inicio}], termino [{termino}], tempo gasto [{(int)tempoGasto.TotalHours:00}:{tempoGasto.Minutes:00}:{tempoGasto.Seconds:00}]";
                AtualizarProgresso(mensagem);
                // Refreshes the grid so the changed entry ids are visible. Errors during the
                // refresh are shown from inside the callback.
                WaitingStatusHelper.WaintigFor(() => {
                    try
                    {
                        AplicarFiltroDeMovimentoDeCartao();
                    }
                    catch (Exception exception)
                    {
                        ShowMessageError(exception);
                    }
                }, "[MeldeVel] Aplicando os filtros novamente ...");
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                cmdLcms.Visible = true;
                lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }


        private void gerarLcms_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoGerarLcms, TipoDePermissaoEnum.Editar);
                Cursor.Current = Cursors.WaitCursor;
                // Generation applies only to selected rows without an entry id (zero or negative),
                // the opposite of the cancel action.
                var recibosSelecionados = ObterRelatorioAnaliseSelecionado().Where(x => x.LancamentoContabilDeTaxaId <= 0).ToList();
                if (!recibosSelecionados.Any())
                {
                    throw new Exception("Não existe nenhum movimento selecionado disponivel para gerar os Lançamentos contábeis manual das Taxas de Administração!");
                }

                AtualizarLabelExtratoAdquirenteSelecionados(0, 0);

                var inicio = DateTime.Now;
                
                cmdLcms.Visible = false;
                lblMsgProcessamento.Text = "Aguarde a geração dos Lançamentos contábeis!!!!!";
                lblMsgProcessamento.Visible = true;
                Application.DoEvents();

                // The same progress callback is used as in cancellation, and the grid is refreshed
                // with the current filters afterwards.
                _servicoDeMovimentoDeCartao.ProcessarGeracaoDeLancamentoContabilDeTaxaAdministracaoDeVenda(recibosSelecionados, AtualizarProgresso);

                var termino = DateTime.Now;
                var tempoGasto = termino - inicio;
                var mensagem = $"Geração de Lançamentos contábeis de Taxa de Administração de cartão, Inicio [{inicio}], termino [{termino}], tempo gasto [{(int)tempoGasto.TotalHours:00}:{tempoGasto.Minutes:00}:{tempoGasto.Seconds:00}]";
                AtualizarProgresso(mensagem);


                WaitingStatusHelper.WaintigFor(() => {
                    try
                    {
                        AplicarFiltroDeMovimentoDeCartao();
                    }
                    catch (Exception exception)
                    {
                        ShowMessageError(exception);
                    }
                }, "[MeldeVel] Aplicando os filtros novamente ...");
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                cmdLcms.Visible = true;
                lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }

        private void AtualizarProgresso(string mensagemProgresso)
        {
            // Shows the message with an "Aguarde..." prefix in the form label, and posts the raw
            // message to ApplicationSAP's status bar as a long success message.
            lblMsgProcessamento.Text = "Aguarde..." + mensagemProgresso;
            ApplicationSAP.GetInstance().StatusBar(mensagemProgresso, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Success);
            // Pumps the message loop so the label and status bar repaint while the calling service
            // work is still running.
            Application.DoEvents();
        }


        /// <summary>
        /// Same row walk as SomarTotalizador but with no 5000-row limit: every selected row that
        /// casts to RelatorioAnaliseDeVenda is returned.
        /// </summary>
        private List<RelatorioAnaliseDeVenda> ObterRelatorioAnaliseSelecionado()
        {
            var lista = new List<RelatorioAnaliseDeVenda>();
            for (int i = 0; i < ViewExtratoAdquirente.SelectedRowsCount; i++)
            {
                var extratoContab = ViewExtratoAdquirente.GetRow(ViewExtratoAdquirente.GetSelectedRows()[i]) as RelatorioAnaliseDeVenda;
                if (extratoContab == null)
                    continue;

                lista.Add(extratoContab);
            }

            return lista;
        }

        private void CmdLimparConciliacao_Click(object sender, EventArgs e)
        {
            try
            {
                DefinirLimpezaDeFiltrosDaConciliacao();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void CmdListarConciliacao_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the form's own Cursor, not Cursor.Current. The finally block restores it
                // even when the query throws.
                Cursor = Cursors.WaitCursor;
                AplicarFiltroDeMovimentoDeCartao();
                Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
