/*
 * Sets up the card payment reconciliation screen and runs its menu actions that generate or cancel
 * manual accounting entries (LCMs) for card movements. PreparaTela fills the screen's combos,
 * filters and menus in a fixed order and wires Esc to close the form. The generate and cancel
 * handlers share one pipeline: a permission check, collecting the movements, validating them
 * through the card movement service, a confirmation dialog, processing with AtualizarProgresso as
 * the progress callback, an elapsed-time message on the SAP status bar, and re-running the
 * movement filter. The form fields _filiais, _filiaisUsuario and the injected services carry state
 * between these methods.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FluentValidation;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.Conciliacao.Arquivos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI;
using Obberel.DI.B1;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using Ninject;
using SAPbobsCOM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Infra.Tipos;
using MeldeVel.Dominio.ConciliacaoDeCartao;
using Application = System.Windows.Forms.Application;
namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
    {

        /// <summary>
        /// Fills the file-status checklist with every status except Conciliado, each pre-checked,
        /// so the default file filter covers all remaining statuses until the user unchecks some.
        /// </summary>
        private void DefinirEscolhasParaComoboDeStatusDoArquivo()
        {
            var todosStatusDoMovimentoDeCartao = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores();
            // Dictionary keys are ints, so the enum is converted to its underlying value before
            // comparing.
            var lista = todosStatusDoMovimentoDeCartao.Where(x => x.Key != Convert.ToInt32(StatusDoMovimentoDeCartaoEnum.Conciliado)).ToList();

            var chlkItems = new List<CheckedListBoxItem>();
            foreach (var item in lista)
            {
                chlkItems.Add(new CheckedListBoxItem()
                {
                    Value = item.Key,
                    CheckState = CheckState.Checked,
                    Description = item.Value,
                    Enabled = true
                });
            }
            ckbComboBoxEditArquivoStatus.Properties.Items.AddRange(chlkItems.ToArray());
        }

        /// <summary>
        /// Mirror of the file-status fill, but for the reconciliation checklist it drops EmAberto
        /// instead of Conciliado; both read the same status source.
        /// </summary>
        private void DefinirEscolhasParaComoboDeStatusDaConciliacao()
        {
            var todosStatusDoMovimentoDeCartao = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores();
            var lista = todosStatusDoMovimentoDeCartao.Where(x => x.Key != Convert.ToInt32(StatusDoMovimentoDeCartaoEnum.EmAberto)).ToList();

            var chlkItems = new List<CheckedListBoxItem>();
            foreach (var item in lista)
            {
                chlkItems.Add(new CheckedListBoxItem()
                {
                    Value = item.Key,
                    CheckState = CheckState.Checked,
                    Description = item.Value,
                    Enabled = true
                });
            }
            ckbStatusDaConciliacao.Properties.Items.AddRange(chlkItems.ToArray());
        }
        /// <summary>
        /// The cursor is reset on both the success and the error path, since a failing filter would
        /// otherwise leave the wait cursor showing.
        /// </summary>
        private void ListarArquivoButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                AplicarFiltroDeImportacaoDeArquivo();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
                Cursor = Cursors.Default;
            }
        }

        private void LimparConciliacaoButton_Click(object sender, EventArgs e)
        {
            DefinirLimpezaDeFiltrosDeArquivo();
        }

        /// <summary>
        /// Text and items are cleared first so types from a previously chosen consolidator don't
        /// remain. With one type the combo is disabled and that type is preselected; with three it
        /// is enabled and nothing is selected; with none it stays empty and disabled.
        /// </summary>
        private void PreecherTipoDeExtratoCombo(ConsolidadorDeCartao consolidador)
        {
            tipoDeExtratoCombo.Text = "";
            tipoDeExtratoCombo.Properties.Items.Clear();
            var todosTipoDeExtratoDoContrato = ObterTiposDeExtratoDoConsolidador(consolidador);
            tipoDeExtratoCombo.PreencherComboCom(todosTipoDeExtratoDoContrato, c => c.Codigo, tipo => tipo.Descricao);
            tipoDeExtratoCombo.Enabled = todosTipoDeExtratoDoContrato.Count > 1;
            if (todosTipoDeExtratoDoContrato.Count == 1)
            {
                tipoDeExtratoCombo.SelectedItem = tipoDeExtratoCombo.Properties.Items[0];
            }
        }

        /// <summary>
        /// Gathers statement types across every credit card contract whose ConsolidadorCodigo
        /// matches. Payment statements are kept whatever their status, while consolidator
        /// statements are kept only when Ativa. Results are concatenated per contract without
        /// de-duplication, and the list is empty when no contract matches.
        /// </summary>
        private List<TipoDeExtratoDoContrato> ObterTiposDeExtratoDoConsolidador(ConsolidadorDeCartao consolidador)
        {
            var contratosDeCartaoDeCredito = _servicoDeContratoDeCartaoDeCredito.ObterTodos()
                .Where(c => c.ConsolidadorCodigo == consolidador.Codigo);
            List<TipoDeExtratoDoContrato> todosTipoDeExtrato = new();
            foreach (var item in contratosDeCartaoDeCredito)
            {
                var lista = _todosOsTiposDeExtratoDoContrato.ObterPorContrato(item.Codigo)
                    .Where(x => x.TipoEnum == TipoDeConciliacao.ExtratoPagamento
                                || ((x.TipoEnum == TipoDeConciliacao.ExtratoConsolidador) && x.StatusEnum == StatusDoContratoEnum.Ativa)).ToList();

                lista.ForEach(c =>
                {
                    todosTipoDeExtrato.Add(c);
                });
            }
            return todosTipoDeExtrato;
        }

        /// <summary>
        /// _filiais is built by PreencherFilialUsuario before the branch combo is filled. Filters
        /// are reset before the status checklists and the movement type combo are populated, and
        /// the default debit/credit dates are set after the filter reset.
        /// </summary>
        private void PreparaTela()
        {
            FormataGrid();
            PreencherFilialUsuario();
            PreencherComboFilial();
            PreencherConsolidadores();
            DefinirLimpezaDeFiltrosDeArquivo();
            DefinirLimpezaDeFiltrosDaConciliacao();
            DefinirEscolhasParaComoboDeStatusDoArquivo();
            DefinirEscolhasParaComoboDeStatusDaConciliacao();
            PreencherTipoDeMovimentoDaConciliacao();
            DefinirFiltroInicialDataDebitoCredito();
            CriaMenuOrigemDeImportacaoDeCartao();

            // KeyPreview lets the form see key presses before the focused control, so Esc
            // (character code 27) closes the form from anywhere on it.
            KeyPreview = true;
            KeyPress += new KeyPressEventHandler((sender, args) =>
            {
                try
                {
                    if (args.KeyChar == 27)
                    {
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex, false);
                }
            });
        }

        /// <summary>
        /// When _exibirSomenteTituloFilialUsuario is set, branches are limited to those whose
        /// Codigo appears among the connected user's FilialUsuario entries; otherwise all branches
        /// are used.
        /// </summary>
        private void PreencherFilialUsuario()
        {
            var todasFiliais = _todasAsFiliais.ObterTodas();
            _filiaisUsuario = new List<FilialUsuario>();
            if (_exibirSomenteTituloFilialUsuario)
            {
                _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
                _filiais = todasFiliais.Where(x => _filiaisUsuario.Select(f => f.FilialCodigo)
                                                 .Contains(x.Codigo))
                                                 .ToList();
            }
            else
            {
                _filiais = todasFiliais;
            }
            // A synthetic "Todas as filiais" entry using _codigoParaTodasAsFiliais is always
            // placed first, in both branches of the if.
            _filiais.Insert(0, new Filial { Codigo = _codigoParaTodasAsFiliais, NomeDaEmpresa = "Todas as filiais" });
        }

        /// <summary>
        /// Without general parameters the date edits keep whatever values they had. For example,
        /// with DiasParaFiltroDeMovimentosDeCartao set to 30, the range runs from today minus 30
        /// days up to today.
        /// </summary>
        private void DefinirFiltroInicialDataDebitoCredito()
        {
            var parametrosGerais = _todosOsParametrosGerais.Obter();
            if (parametrosGerais == null)
                return;
            var diasParaFiltro = parametrosGerais.DiasParaFiltroDeMovimentosDeCartao;
            var hoje = DateTime.Today;
            var primeiraDataDoFiltro = hoje.AddDays(-diasParaFiltro);
            debitoCreditoInicioEdit.DateTime = primeiraDataDoFiltro;
            debitoCreditoFinalEdit.DateTime = hoje;
        }

        private void PreencherTipoDeMovimentoDaConciliacao()
        {
            var tiposDeMovimentoPermitido = new List<TipoDeMovimentoCartaoEnum>
            { 
                TipoDeMovimentoCartaoEnum.Tarifa,
                TipoDeMovimentoCartaoEnum.RotativoDeCredito,
                TipoDeMovimentoCartaoEnum.Pagamento,
                TipoDeMovimentoCartaoEnum.Estorno,
                TipoDeMovimentoCartaoEnum.EstornoTQ,
                TipoDeMovimentoCartaoEnum.LiquidacaoDeRotativoDeCredito,
                TipoDeMovimentoCartaoEnum.Originacao,
                TipoDeMovimentoCartaoEnum.AjusteLancamentoFuturo,
                TipoDeMovimentoCartaoEnum.TarifaOriginacao
            };

            var tiposDeMovimentoParaPesquisa = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>(0, "Todos") };

            tiposDeMovimentoParaPesquisa.AddRange(_tipoDeMovimentos.Where(c => tiposDeMovimentoPermitido.Contains(c.ID)).Select(c => new KeyValuePair<int, string>(c.ID.To<int>(), c.Description)));

            tipoDeMovimentoCombo.PreencherComboCom(tiposDeMovimentoParaPesquisa.ToList(), c => c.Key, (c) => c.Value);
            tipoDeMovimentoCombo.AtribuirElementoPorCodigo(0);
        }

        /// <summary>
        /// MontaLista must run before OrigensDeImportacaoDeCartao is read, because it builds the
        /// origins for payment statements. Each origin becomes one menu entry, and a left click on
        /// cmdAdicionar opens the menu at the cursor position instead of needing a right click.
        /// </summary>
        private void CriaMenuOrigemDeImportacaoDeCartao()
        {
            var menu = new ContextMenuStrip();

            _fabricaDeOrigemDeImportacaoDeCartao.MontaLista(TipoDeConciliacao.ExtratoPagamento);

            foreach (var origem in _fabricaDeOrigemDeImportacaoDeCartao.OrigensDeImportacaoDeCartao)
            {
                IncluirOrigemDeImportacaoDeCartao(menu, origem.Value);
            }

            cmdAdicionar.ContextMenuStrip = menu;
            cmdAdicionar.Click += (sender, args) => cmdAdicionar.ContextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Two entries route to the generate and cancel handlers below, and a left click on cmdLcms
        /// pops the menu at the cursor.
        /// </summary>
        private void CriaMenuLcms()
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add("Gerar LCMs", null, gerarLcms_Click);
            menu.Items.Add("Cancelar LCMs", null, cancelarLcms_Click);

            cmdLcms.ContextMenuStrip = menu;
            cmdLcms.Click += (sender, args) => cmdLcms.ContextMenuStrip.Show(Cursor.Position);
        }
        /// <summary>
        /// The permission check runs before anything is read from the grid. Any exception it raises
        /// lands in the outer catch, and the finally block still restores the UI.
        /// </summary>
        private void cancelarLcms_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoGerarLcms, TipoDePermissaoEnum.Incluir);
                Cursor.Current = Cursors.WaitCursor;
                var movimentosConciliados = ObterMovimentosConciliadosSelecionados();

                // A null selection skips this check and the validation below, leaving
                // movimentosConciliadosConfere as the empty list. The empty-result check after
                // validation then throws, so a null selection still ends in an error message.
                if (movimentosConciliados != null && !movimentosConciliados.Any())
                {
                    throw new Exception("Não existe Movimentoss conciliados disponivel para cancelar os Lançamentos contábeis manual!");
                }

                var movimentosConciliadosConfere = new List<MovimentoDeCartao>();
                // A validation failure is shown here but not rethrown. The empty list created
                // above is kept, so the next check also throws, and the user sees two messages.
                try
                {
                    if (movimentosConciliados != null)
                    {
                        AtualizarProgresso("[BankPlus] Realizando a validação dos movimentos conciliados com Lcms ...");
                        movimentosConciliadosConfere = _servicoDeMovimentoDeCartao.ValidaCancelamentoAutomaticaLancamentoContabilDePagamento(movimentosConciliados);
                    }
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex, false);
                }

                if (movimentosConciliadosConfere != null && !movimentosConciliadosConfere.Any())
                {
                    throw new Exception("Nenhum movimento conciliado foi encontrato disponivel para o cancelamento dos Lançamentos contábeis!");
                }

                // The confirmation form receives the validated movements plus the reconciliation
                // type "Pagamento" and the process code "C_LCM"; generation passes "G_LCM"
                // instead.
                var formConfirmaProssegueMovimentos = this.Resolve<ConfirmacaoDeContasReceberForm>(
                    new("movimentos", movimentosConciliadosConfere),
                    new("tipoConciliacao", "Pagamento"),
                    new("tipoProcesso", "C_LCM")

                );

                if (formConfirmaProssegueMovimentos.ShowDialog(this) != DialogResult.OK) return;

                if (movimentosConciliadosConfere != null && !movimentosConciliadosConfere.Any()) return;

                var mensagem = "Deseja cancelar os lançamentos contábeis agrupados dos movimentos de cartão selecionados?\nTodos os movimentos de cartão voltarão a ficarem em aberto!\nDeseja continuar mesmo assim?";
                // Cancelling asks a second Yes/No question after the dialog, because it returns
                // every selected movement to open status. Generation has no such second prompt.
                if (MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                // Processing works on the result of Copy() rather than the list handed to the
                // confirmation form.
                var movimentosConciliadosClone = movimentosConciliadosConfere.Copy();
                var inicio = DateTime.Now;
                // Hiding cmdLcms keeps the menu from being reopened mid-run. DoEvents repaints the
                // label before the long synchronous service call blocks the UI thread.
                cmdLcms.Visible = false;
                lblMsgProcessamento.Text = "Aguarde o Cancelamento dos Lançamentos contábeis!!!!!";
                lblMsgProcessamento.Visible = true;
                Application.DoEvents();
                _servicoDeMovimentoDeCartao.ProcessarCancelamentoDeLancamentoContabilDeMovimentoDeCartao(movimentosConciliadosClone, AtualizarProgresso);
                var fim = DateTime.Now;
                var totalDuraçãoProcessamento = fim - inicio;

                // Hours come from the truncated TotalHours rather than Hours, so runs longer than
                // a day still read correctly; 25 h 3 min 7 s prints as 25:03:07.
                var saidaEfilasExecutadas = $"Cancelamento de Lançamentos contábeis de Pagamento de cartão, Inicio [{inicio}], termino [{fim}], tempo gasto [{(int)totalDuraçãoProcessamento.TotalHours:00}:{totalDuraçãoProcessamento.Minutes:00}:{totalDuraçãoProcessamento.Seconds:00}]";
                ApplicationSAP.GetInstance().StatusBar(saidaEfilasExecutadas);
                // A failure while refreshing the grid is reported on its own, after processing has
                // already finished and the status bar has been updated.
                try
                {
                    AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
                    AplicarFiltroDeMovimentoDeCartao();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex, false);
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                cmdLcms.Visible = true;
                lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Returns the rows selected in the reconciled-movements grid view, typed as
        /// MovimentoDeCartao.
        /// </summary>
        private List<MovimentoDeCartao> ObterMovimentosConciliadosSelecionados()
        {
            return ViewMovimentoConciliado.GetRowsSelected<MovimentoDeCartao>();
        }


        /// <summary>
        /// Same pipeline as the cancel handler, but it starts from the acquirer statement lines and
        /// uses the selected branch during validation.
        /// </summary>
        private void gerarLcms_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoGerarLcms, TipoDePermissaoEnum.Incluir);
                Cursor.Current = Cursors.WaitCursor;
                var extratoDaAdquirente = ObterExtratosDaAdquirente();

                // A null result skips this check and the validation below.
                // movimentosDoExtratoFiltrados then stays an empty list, so the following check
                // throws.
                if (extratoDaAdquirente != null && !extratoDaAdquirente.Any())
                {
                    throw new Exception("Não existe nenhum extrato da adquitente disponivel para gerar os Lançamentos contábeis manual!");
                }

                // The branch code is read once, before validation, and passed to the service so
                // that it can filter statement movements by branch.
                var filialSelecionadaCodigo = filialCombo.ObterCodigoGenerico<int>();

                var movimentosDoExtratoFiltrados = new List<MovimentoDeCartao>();
                try
                {
                    if (extratoDaAdquirente != null)
                    {
                        AtualizarProgresso("[BankPlus] Realizando a validação dos comprovantes do extrato da adquirente ...");
                        // The statement sequence is materialized with ToList before it is handed
                        // to the validator.
                        movimentosDoExtratoFiltrados = _servicoDeMovimentoDeCartao.ValidaGeracaoAutomaticaLancamentoContabilDePagamento(extratoDaAdquirente.ToList(), filialSelecionadaCodigo);
                    }
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex, false);
                }

                if (movimentosDoExtratoFiltrados != null && !movimentosDoExtratoFiltrados.Any())
                {
                    throw new Exception("Nenhum movimento de extrato da foi encontrato para geração de Lançamentos contábeis!");

                }

                var formConfirmaProssegueMovimentos = this.Resolve<ConfirmacaoDeContasReceberForm>(
                     new("movimentos", movimentosDoExtratoFiltrados),
                     new("tipoConciliacao", "Pagamento"),
                     new("tipoProcesso", "G_LCM")

                 );

                // Cancelling the confirmation form ends the action quietly; the finally block
                // still resets the UI.
                if (formConfirmaProssegueMovimentos.ShowDialog(this) != DialogResult.OK) return;

               
                if (movimentosDoExtratoFiltrados != null && !movimentosDoExtratoFiltrados.Any()) return;

                var movimentosDoExtratoFiltradosClone = movimentosDoExtratoFiltrados.Copy();
                var inicio = DateTime.Now;
                cmdLcms.Visible = false;
                lblMsgProcessamento.Text = "Aguarde a geração dos Lançamentos contábeis!!!!!";
                lblMsgProcessamento.Visible = true;
                Application.DoEvents();
                // The generation service reports progress through AtualizarProgresso while it runs
                // on the UI thread.
                _servicoDeMovimentoDeCartao.ProcessarGeracaoDeLancamentoContabilDePagamento(movimentosDoExtratoFiltradosClone, AtualizarProgresso);
                var fim = DateTime.Now;
                var totalDuraçãoProcessamento = fim - inicio;

                var saidaEfilasExecutadas = $"Geração de Lançamentos contábeis de Pagamento de cartão, Inicio [{inicio}], termino [{fim}], tempo gasto [{(int)totalDuraçãoProcessamento.TotalHours:00}:{totalDuraçãoProcessamento.Minutes:00}:{totalDuraçãoProcessamento.Seconds:00}]";
                ApplicationSAP.GetInstance().StatusBar(saidaEfilasExecutadas);
                try
                {
                    AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
                    // The movement filter is re-applied, not the file filter, so the reconciled
                    // grid reflects the newly generated entries.
                    AplicarFiltroDeMovimentoDeCartao();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex, false);
                }


            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                cmdLcms.Visible = true;
                lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
