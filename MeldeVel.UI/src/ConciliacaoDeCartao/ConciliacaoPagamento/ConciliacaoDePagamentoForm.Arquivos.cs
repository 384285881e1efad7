/*
 * Sets up and fills the grid of imported card statement files, shows the lines of the focused
 * file, and runs bulk removal and approval on the checked files. Searches build their filters from
 * the form's editors: file searches mutate and collect filter objects held in form fields, while
 * the card movement search builds a fresh FiltroMovimentoDeCartao. FormataGridArquivos must run
 * before data is bound so the columns, focus handler and checkbox selection exist. After a removal
 * or approval, AplicarFiltroDeImportacaoDeArquivo queries the service again with the current
 * filters, so the grid reflects the server state.
 */
using Ninject;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using log4net;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
    {
        #region CarregaGridArquivos

        /// <summary>
        /// Defines the file grid columns against ImportacaoDeMovimentoDeCartao. Combo columns store
        /// a code and display its text from lookup lists loaded here once, so lookup changes made
        /// later are not seen until this runs again. Calling it twice would attach the
        /// FocusedRowChanged handler a second time.
        /// </summary>
        private void FormataGridArquivos()
        {
           var todosConsolidadores = _todosConsolidadorDeCartao.ObterTodos();

            var todosOsStatus = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores();

            // Turned into a list of key/value pairs so the combo column can use Key as the stored
            // value and Value as the text; 1 and 2 are the only processing types the column can
            // display.
            var todosOsTiposDeProcessamentoDeArquivo = new Dictionary<int, string>()
            {
                { 1, "Diario" },
                { 2, "Repocessamento" },
            }.ToList();

            var todosOsTiposDeExtratoDoContrato = _todosOsTiposDeExtratoDoContrato.ObterTodos();


            ViewArquivos
                .DefinirColunasCom<ImportacaoDeMovimentoDeCartao>()
                .IncluirCampo(c => c.Codigo, "Nº").ComoNumerico()
                .IncluirCampo(c => c.Status, "Status").ComoCombo(todosOsStatus, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.ConsolidadorCodigo, "Consolidador").ComoCombo(todosConsolidadores, c => c.Codigo, c => string.Format("{0} - {1}", c.Codigo, c.Nome))
                .IncluirCampo(c => c.LayoutDoArquivo, "Tipo de Extrato").ComoCombo(todosOsTiposDeExtratoDoContrato, c => c.Codigo, c => string.Format("{0} - {1}", c.Codigo, c.Descricao))
                .IncluirCampo(c => c.NomeDoArquivo, "Descrição")
                .IncluirCampo(c => c.DataDoArquivo, "Data do Extrato").ComoData()
                .IncluirCampo(c => c.DataDeCriacao, "Data de Atualização").ComoDataHora()
                .IncluirCampo(c => c.UsuarioDoProcesso, "Usuário")
                .IncluirCampo(c => c.TipoDeProcessamento, "Tipo de Arquivo").ComoCombo(todosOsTiposDeProcessamentoDeArquivo, c => c.Key, c => c.Value);

            // Focus changes on this grid drive the loading of the lines grid.
            ViewArquivos.FocusedRowChanged += ViewArquivosFocusedRowChanged;

            ViewArquivos.CreateMenuExport();

            ViewArquivos.MultiSelecaoComCheckoBox();
        }
        #endregion

        /// <summary>
        /// Takes both views as arguments, so it works with any master/detail pair whose master rows
        /// are ImportacaoDeMovimentoDeCartao.
        /// </summary>
        private void PreencheGridVendasAbertos(GridView viewConciliacao, GridView viewVendas)
        {
            // A focus handle that is not a valid row, or a focused row of another type, leaves the
            // detail grid as it was.
            if (!viewConciliacao.IsValidRowHandle(viewConciliacao.FocusedRowHandle)) return;

            var movimento = viewConciliacao.GetFocusedRow() as ImportacaoDeMovimentoDeCartao;
            if (movimento == null) return;

            // The lines are fetched again on every focus change and stored on the focused object
            // before being bound.
            movimento.Linhas = _todasImportacaoDeMovimentoDeCartaoLinha.ObterPorMovimento(movimento.Codigo);

            viewVendas.GridControl.DataSource = movimento.Linhas;
        }

        /// <summary>
        /// The filter objects are form fields reused on every call; their properties are
        /// overwritten here rather than recreated. The origin, both date filters and the status
        /// filter are always in the list; consolidator and statement type are added only when
        /// chosen.
        /// </summary>
        private List<IFiltraImportacaoDeMovimentoDeCartao> ObterListaDeFiltrosParaArquivo()
        {
            var listaDeFiltros = new List<IFiltraImportacaoDeMovimentoDeCartao>();

            // Both conciliation origins are added to the origin filter on each call.
            _filtraImportacaoDeMovimentoDeCartaoPorOrigem.Origem.Add(TipoDeConciliacao.ConsolidadorCartao);
            _filtraImportacaoDeMovimentoDeCartaoPorOrigem.Origem.Add(TipoDeConciliacao.Autorizacao);
            listaDeFiltros.Add(_filtraImportacaoDeMovimentoDeCartaoPorOrigem);


            // A blank or whitespace code means no consolidator is chosen, so the filter is left
            // out.
            var consolidadorCodigo = consolidadorCombo.ObterCodigoGenerico<string>();
            if (!string.IsNullOrWhiteSpace(consolidadorCodigo))
            {
                _filtraImportacaoDeMovimentoDeCartaoPorConsolidador.CodigoDoConsolidador = consolidadorCodigo;
                listaDeFiltros.Add(_filtraImportacaoDeMovimentoDeCartaoPorConsolidador);
            }

            var tipoDeExtratoCodigo = tipoDeExtratoCombo.ObterCodigoGenerico<string>();
            if (!string.IsNullOrWhiteSpace(tipoDeExtratoCodigo))
            {
                _filtraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato.CodigoDoTipoDeExtrato = tipoDeExtratoCodigo;
                listaDeFiltros.Add(_filtraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato);
            }

            // Both date filters are added even when their editors are empty; the empty case is
            // handled by ObterNullIfDateMin on each bound.
            _filtraImportacaoDeMovimentoDeCartaoPorDataDoExtrato.DataDeInicio = dataDoExtratoInicialEdit.DateTime.ObterNullIfDateMin();
            _filtraImportacaoDeMovimentoDeCartaoPorDataDoExtrato.DataDeTermino = dataDoExtratoFinalEdit.DateTime.ObterNullIfDateMin();
            listaDeFiltros.Add(_filtraImportacaoDeMovimentoDeCartaoPorDataDoExtrato);

            _filtraImportacaoDeMovimentoDeCartaoPorDataDeCriacao.DataDeInicio = dataDeCriacaoInicialEdit.DateTime.ObterNullIfDateMin();
            _filtraImportacaoDeMovimentoDeCartaoPorDataDeCriacao.DataDeTermino = dataDeCriacaoFinalEdit.DateTime.ObterNullIfDateMin();
            listaDeFiltros.Add(_filtraImportacaoDeMovimentoDeCartaoPorDataDeCriacao);

            // Only checked values 0 and 1 matter: 0 sets Aberto, 1 sets Aprovado. With nothing
            // checked both flags are false.
            var statusVinculo = ckbComboBoxEditArquivoStatus.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            _filtraImportacaoDeMovimentoDeCartaoPorStatus.Aberto = statusVinculo.Contains(0);
            _filtraImportacaoDeMovimentoDeCartaoPorStatus.Aprovado = statusVinculo.Contains(1);
            listaDeFiltros.Add(_filtraImportacaoDeMovimentoDeCartaoPorStatus);

            return listaDeFiltros;
        }

        /// <summary>
        /// Builds a new filter each call, so nothing carries over between searches. Origin is fixed
        /// to the consolidator conciliation type; the other fields are set only when their editor
        /// has a value.
        /// </summary>
        private FiltroMovimentoDeCartao ObterListaDeFiltrosParaMovimentoDeCartao()
        {
            var filtros = new FiltroMovimentoDeCartao()
            {
                Origem = Convert.ToInt32(TipoDeConciliacao.ConsolidadorCartao)
            };

            var consolidadorCodigo = consolidadorConciliacaoCombo.ObterCodigoGenerico<string>();
            if (!string.IsNullOrWhiteSpace(consolidadorCodigo))
            {
                filtros.ConsolidadorCodigo = consolidadorCodigo;
            }

            var operadora = operadoraConciliacaoCombo.ObterCodigoGenerico<string>();
            if (!string.IsNullOrWhiteSpace(operadora))
            {
                filtros.Operadora = operadora;
            }

            var filiaisDoContrato = new List<int>();
            // A contract id above zero adds it to ContratoIds; the contract's branches feed the
            // branch filter only when it is consolidated.
            var contratoId = contratosCombo.ObterCodigoGenerico<int>();
            if (contratoId > 0)
            {
                var selecionado = contratosCombo.ObterSelecionadoGenerico<ContratoDeCartaoDeCredito>();

                if (selecionado.ConciliacaoConsolidada)
                {
                    var filiais =
                    _todasAsFilialDoContrato.ObterPor(contratoId);
                    filiaisDoContrato =
                        filiais
                        .Select(x => x.FilialId).ToList();
                }
                filtros.ContratoIds.Add(contratoId);
            }

            // A chosen branch is appended to any contract branches. Example: consolidated contract
            // with branches {1, 2} and branch 7 chosen gives {1, 2, 7}.
            var filialId = filialCombo.ObterCodigoGenerico(0);
            if (filialId > 0)
            {
                filiaisDoContrato.Add(filialId);
            }
            else
            {
                // With no branch chosen and the user limited to their own branches, contract
                // branches outside the user's set are dropped; with no contract branch left, the
                // user's own branches are used. Example: contract branches {1, 2, 5},
                // user branches {2, 3} gives {2}.
                if (_exibirSomenteTituloFilialUsuario)
                {
                    var filiaisDoUsuario = _filiaisUsuario.Select(c => c.FilialCodigo).ToList();

                    filiaisDoContrato =
                        filiaisDoContrato
                        .Where(x => filiaisDoUsuario.Contains(x)).Distinct().ToList();
                    if (!filiaisDoContrato.Any())
                        filiaisDoContrato = filiaisDoUsuario.Distinct().ToList();
                }
            }

            // An empty branch list leaves FilialIds unset instead of assigning an empty list.
            if (filiaisDoContrato.Any())
            {
                filtros.FilialIds = filiaisDoContrato;
            }

            filtros.DataTransacaoInicio = vendaInicioEdit.DateTime.ObterNullIfDateMin();
            filtros.DataTransacaoTermino = vendaFinalEdit.DateTime.ObterNullIfDateMin();
            filtros.DataVencimentoInicio = vencimentoInicioEdit.DateTime.ObterNullIfDateMin();
            filtros.DataVencimentoTermino = vencimentoFinalEdit.DateTime.ObterNullIfDateMin();
            filtros.DataDebitoCreditoInicio = debitoCreditoInicioEdit.DateTime.ObterNullIfDateMin();
            filtros.DataDebitoCreditoTermino = debitoCreditoFinalEdit.DateTime.ObterNullIfDateMin();

            // Only statuses 0 and 2 are passed on. Example: checked {0, 1, 2} gives StatusIds {0,
            // 2}; checking only 1 gives none.
            var statusIds = ckbStatusDaConciliacao.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            if (statusIds.Contains(0))
            {
                filtros.StatusIds.Add(0);
            }

            if (statusIds.Contains(2))
            {
                filtros.StatusIds.Add(2);
            }

            // Zero means no movement type chosen and adds nothing.
            var tipoDeMovimentoId = tipoDeMovimentoCombo.ObterCodigoGenerico<int>();
            if (tipoDeMovimentoId != 0)
            {
                filtros.TipoDeMovimentos.Add(tipoDeMovimentoId);
            }

            return filtros;
        }
        /// <summary>
        /// Queries the files with the current editor filters and rebinds the file grid. The lines
        /// grid is cleared only when no file is found; otherwise it stays bound to the previous
        /// lines until focus moves.
        /// </summary>
        private void AplicarFiltroDeImportacaoDeArquivo()
        {
            var filtros = ObterListaDeFiltrosParaArquivo();
            // Sorted by Codigo descending. Example: codes 3, 7, 5 are shown as 7, 5, 3.
            var lista =
                _servicoDeImportacaoDeMovimentoDeCartao
                .ObterPor(filtros.ToArray())
                .OrderByDescending(x => x.Codigo);

            if (!lista.Any())
                grdArquivoLinhas.DataSource = new List<ImportacaoDeMovimentoDeCartaoLinha>();

            grdArquivos.DataSource = lista;
            ViewArquivos.BestFitColumns();

            // Focus is set to this handle after binding, before any focus change from the user
            // loads lines.
            ViewArquivos.FocusedRowHandle = -100;
        }
        #region Realiza a remoção de arquivos 
        /// <summary>
        /// Removes each checked file after a permission check and a confirmation showing the count.
        /// Files are removed one at a time; if one fails, the loop stops, files already removed
        /// stay removed, and the grid is not requeried because the refresh comes after the loop.
        /// </summary>
        private void cmdRemover_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission call runs before the empty grid check, so it happens even when
                // there is nothing to remove.
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoRemover, TipoDePermissaoEnum.ControleDeAcesso, true);

                if (ViewArquivos.RowCount == 0) return;

                var lista = ObterArquivosSelecionados();

                if (!lista.Any()) return;

                if (!this.ConfirmQuertion($"Deseja remover o(s) arquivo(s) [{lista.Count}] selecionado(s)?")) return;

                Cursor.Current = Cursors.WaitCursor;

                foreach (var mov in lista)
                {
                    _servicoDeImportacaoDeMovimentoDeCartao.Remover(mov);
                }

                AplicarFiltroDeImportacaoDeArquivo();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }
        #endregion

        /// <summary>
        /// Shared by removal and approval; an empty result makes either command return without
        /// asking the user.
        /// </summary>
        private List<ImportacaoDeMovimentoDeCartao> ObterArquivosSelecionados()
        {
            #region Lista de movimento selecionados.
            var lista = ViewArquivos
                .GetRowsSelected<ImportacaoDeMovimentoDeCartao>();
            #endregion
            return lista;
        }
        #region Realiza a aprovação de arquivos
        /// <summary>
        /// Approves each checked file after a permission check and a confirmation. The button is
        /// hidden while the loop runs and shown again in the finally block, so it comes back even
        /// on failure. A failure stops the loop, leaving earlier approvals in place and skipping
        /// the refresh.
        /// </summary>
        private void cmdAprovar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoAprovar,
                    TipoDePermissaoEnum.ControleDeAcesso, true);

                if (ViewArquivos.RowCount == 0) return;

                var lista = ObterArquivosSelecionados();

                if (!lista.Any()) return;

                if (!this.ConfirmQuertion($"Deseja realizar as aprovações do(s) arquivo(s) [{lista.Count}] selecionado(s) ?")) return;

                Cursor.Current = Cursors.WaitCursor;

                cmdAprovar.Visible = false;
                foreach (var mov in lista)
                {
                    _servicoDeImportacaoDeMovimentoDeCartao.Aprovar(mov);
                }

                // The success message is shown before the refresh, so the grid still shows the old
                // rows while the message is open.
                ShowSucessfullMessage("Operação realizada com sucesso.");
                AplicarFiltroDeImportacaoDeArquivo();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                cmdAprovar.Visible = true;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the splitter in the middle on each resize; integer division rounds down, so a
        /// width of 801 puts it at 400.
        /// </summary>
        private void spliContainer1_Resize(object sender, EventArgs e)
        {
            ((SpliContainer)sender).SplitterPosition = ((SpliContainer)sender).Width / 2;
        }
    }
}
