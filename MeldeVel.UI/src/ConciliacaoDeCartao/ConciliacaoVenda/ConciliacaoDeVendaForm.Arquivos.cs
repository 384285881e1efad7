/*
 * Drives the imported card statement files tab of the sales reconciliation form and builds the
 * movement filter for the reconciliation side. AplicarFiltroDeImportacaoDeArquivo turns the tab's
 * controls into filter objects through ObterListaDeFiltrosParaArquivo, asks the import service for
 * matching files and binds them to the files grid. Remove and Approve check permission and act on
 * the checked files one by one through the service. Both then search again, so the grid shows the
 * new state. The file filters are form fields reused on every search, while the movement filter is
 * built new on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using Ninject;
using NLog.LayoutRenderers;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm : Obberel.UI.Form
    {
        /// <summary>
        /// The lookups are read when this runs, so the combo columns show only the codes that
        /// existed at that moment.
        /// </summary>
        private void FormataGridArquivos()
        {
            var consolidadoresDeCartao = _todosConsolidadorDeCartao.ObterTodos();
            var tipos = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores();
            // Maps the TipoDeProcessamento values 1 and 2 to the labels of the Tipo de Arquivo
            // column. It is turned into a list of pairs so that ComoCombo reads Key as the stored
            // code and Value as the shown text.
            var tiposDeArquivo = new Dictionary<int, string>
            {
                {1, "Diario"},
                {2, "Repocessamento"}
            }.ToList();
            var tiposDeExtratoDoContrato = _todosOsTiposDeExtratoDoContrato.ObterTodos();
            // Each Como... call follows the IncluirCampo whose column it formats, so a new field
            // needs its formatting call placed right after it.
            ViewArquivos.DefinirColunasCom<ImportacaoDeMovimentoDeCartao>()
                .IncluirCampo(c => c.Codigo, "Nº")
                .ComoNumerico()
                .IncluirCampo(c => c.Status, "Status")
                .ComoCombo(tipos, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.ConsolidadorCodigo, "Consolidador")
                .ComoCombo(consolidadoresDeCartao, c => c.Codigo, c => $"{c.Codigo} - {c.Nome}")
                .IncluirCampo(c => c.LayoutDoArquivo, "Tipo de Extrato")
                .ComoCombo(tiposDeExtratoDoContrato, c => c.Codigo, c => $"{c.Codigo} - {c.Descricao}")
                .IncluirCampo(c => c.NomeDoArquivo, "Descrição")
                .IncluirCampo(c => c.DataDoArquivo, "Data do Extrato")
                .ComoData()
                .IncluirCampo(c => c.DataDeCriacao, "Data de Atualização")
                .ComoDataHora()
                .IncluirCampo(c => c.UsuarioDoProcesso, "Usuário")
                .IncluirCampo(c => c.TipoDeProcessamento, "Tipo de Arquivo")
                .ComoCombo(tiposDeArquivo, c => c.Key, c => c.Value);

            ViewArquivos.FocusedRowChanged += ViewArquivosFocusedRowChanged;
            ViewArquivos.CreateMenuExport();

            // Rows are picked with check boxes, and ObterArquivosSelecionados reads those checked
            // rows for Remove and Approve.
            ViewArquivos.MultiSelecaoComCheckoBox();
        }

        /// <summary>
        /// Binds the lines of the import focused in viewConciliacao to viewVendas. When there is no
        /// valid focused row, or the focused object is not an import, it returns and the lines grid
        /// keeps what it showed before.
        /// </summary>
        private void PreencheGridVendasAbertos(GridView viewConciliacao, GridView viewVendas)
        {
            if (!viewConciliacao.IsValidRowHandle(viewConciliacao.FocusedRowHandle))
                return;

            var importacaoDeMovimentoDeCartao = viewConciliacao.GetFocusedRow() as ImportacaoDeMovimentoDeCartao;

            if (importacaoDeMovimentoDeCartao == null)
                return;

            // The lines are fetched again on every call and stored on the import object itself,
            // replacing any lines it held.
            importacaoDeMovimentoDeCartao.Linhas = _todasImportacaoDeMovimentoDeCartaoLinha.ObterPorMovimento(importacaoDeMovimentoDeCartao.Codigo);

            viewVendas.GridControl.DataSource = importacaoDeMovimentoDeCartao.Linhas;
        }

        /// <summary>
        /// The origin filter, both date-range filters and the status filter are always in the list.
        /// The consolidator and statement type filters are added only when their combos hold a
        /// non-blank code. Every filter here is a form field, so its properties are overwritten on
        /// each call.
        /// </summary>
        private List<IFiltraImportacaoDeMovimentoDeCartao> ObterListaDeFiltrosParaArquivo()
        {
            var filtros = new List<IFiltraImportacaoDeMovimentoDeCartao>();

            _filtraImportacaoDeMovimentoDeCartaoPorOrigem.Origem.Add(TipoDeConciliacao.CartaoCredito);
            _filtraImportacaoDeMovimentoDeCartaoPorOrigem.Origem.Add(TipoDeConciliacao.CartaoDebito);
            filtros.Add(_filtraImportacaoDeMovimentoDeCartaoPorOrigem);

            // A blank or whitespace code means no consolidator was chosen, so the filter is left
            // out of the list instead of being sent empty.
            var codigoConsolidador = consolidadorCombo.ObterCodigoGenerico<string>();

            if (!string.IsNullOrWhiteSpace(codigoConsolidador))
            {
                _filtraImportacaoDeMovimentoDeCartaoPorConsolidador.CodigoDoConsolidador = codigoConsolidador;
                filtros.Add(_filtraImportacaoDeMovimentoDeCartaoPorConsolidador);
            }

            var codigoDoTipoDeExtrato = tipoDeExtratoCombo.ObterCodigoGenerico<string>();

            if (!string.IsNullOrWhiteSpace(codigoDoTipoDeExtrato))
            {
                _filtraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato.CodigoDoTipoDeExtrato = codigoDoTipoDeExtrato;
                filtros.Add(_filtraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato);
            }

            // Both ends of both ranges are assigned on every call, each date passing through
            // ObterNullIfDateMin first, so a range changed in the form is changed in the filter
            // too.
            _filtraImportacaoDeMovimentoDeCartaoPorDataDoExtrato.DataDeInicio = dataDoExtratoInicialEdit.DateTime.ObterNullIfDateMin();
            _filtraImportacaoDeMovimentoDeCartaoPorDataDoExtrato.DataDeTermino = dataDoExtratoFinalEdit.DateTime.ObterNullIfDateMin();
            filtros.Add(_filtraImportacaoDeMovimentoDeCartaoPorDataDoExtrato);

            _filtraImportacaoDeMovimentoDeCartaoPorDataDeCriacao.DataDeInicio = dataDeCriacaoInicialEdit.DateTime.ObterNullIfDateMin();
            _filtraImportacaoDeMovimentoDeCartaoPorDataDeCriacao.DataDeTermino = dataDeCriacaoFinalEdit.DateTime.ObterNullIfDateMin();
            filtros.Add(_filtraImportacaoDeMovimentoDeCartaoPorDataDeCriacao);

            // Checked values 0 and 1 become the Aberto and Aprovado flags. For example, checking
            // only 1 gives Aberto false and Aprovado true, and any other checked value has no
            // effect here.
            var statusIds = ckbComboBoxEditArquivoStatus.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();

            _filtraImportacaoDeMovimentoDeCartaoPorStatus.Aberto = statusIds.Contains(0);
            _filtraImportacaoDeMovimentoDeCartaoPorStatus.Aprovado = statusIds.Contains(1);
            filtros.Add(_filtraImportacaoDeMovimentoDeCartaoPorStatus);

            return filtros;
        }

        /// <summary>
        /// The origin is always CartaoCredito, and the three date ranges are always assigned.
        /// Consolidator, operator, contract, branches, statuses and movement type are set only when
        /// chosen.
        /// </summary>
        private FiltroMovimentoDeCartao ObterListaDeFiltrosParaMovimentoDeCartao()
        {
            var filtroMovimentoDeCartao = new FiltroMovimentoDeCartao()
            {
                Origem = Convert.ToInt32(TipoDeConciliacao.CartaoCredito)
            };

            var codigoConsolidador = consolidadorConciliacaoCombo.ObterCodigoGenerico<string>();

            if (!string.IsNullOrWhiteSpace(codigoConsolidador))
            {
                filtroMovimentoDeCartao.ConsolidadorCodigo = codigoConsolidador;
            }

            var operadora = operadoraConciliacaoCombo.ObterCodigoGenerico<string>();

            if (!string.IsNullOrWhiteSpace(operadora))
            {
                filtroMovimentoDeCartao.Operadora = operadora;
            }

            var filiaisId = new List<int>();

            // A code of 0 or less means no contract. A chosen contract always goes into
            // ContratoIds, and when it is consolidated all its branches are gathered first.
            var contratoId = contratosCombo.ObterCodigoGenerico<int>();

            if (contratoId > 0)
            {
                //se a conciliação for consolidada, tenho que obter todas as filiais do contrato
                var contrato = contratosCombo.ObterSelecionadoGenerico<ContratoDeCartaoDeCredito>();

                if (contrato.ConciliacaoConsolidada)
                {
                    var todasAsFiliaisDoTitulo = _todasAsFilialDoContrato.ObterPor(contratoId);
                    filiaisId = todasAsFiliaisDoTitulo.Select(x => x.FilialId).ToList();
                }

                filtroMovimentoDeCartao.ContratoIds.Add(contratoId);
            }

            // Example: a consolidated contract has branches 1, 2 and 5, and the user's branches
            // are 2 and 3. Choosing branch 7 appends it, giving 1, 2, 5 and 7. Choosing none while
            // the user is limited to their own branches keeps only the intersection, 2. For a
            // contract that is not consolidated, the intersection is empty, so the user's branches
            // 2 and 3 are used.
            var filialId = filialCombo.ObterCodigoGenerico<int>();

            if (filialId > 0)
            {
                filiaisId.Add(filialId);
            }
            else
            {
                if (_exibirSomenteTituloFilialUsuario)
                {
                    var filiaisDoUsuario = _filiaisUsuario.Select(c => c.FilialCodigo).ToList();
                    filiaisId = filiaisId.Where(x => filiaisDoUsuario.Contains(x)).Distinct().ToList();
                    if (!filiaisId.Any())
                        filiaisId = filiaisDoUsuario.Distinct().ToList();
                }
            }

            // FilialIds is assigned only when some branch was gathered; otherwise the filter keeps
            // the value it was created with.
            if (filiaisId.Any())
            {
                filtroMovimentoDeCartao.FilialIds = filiaisId;
            }

            filtroMovimentoDeCartao.DataTransacaoInicio = vendaInicioEdit.DateTime.ObterNullIfDateMin();
            filtroMovimentoDeCartao.DataTransacaoTermino = vendaFinalEdit.DateTime.ObterNullIfDateMin();

            filtroMovimentoDeCartao.DataVencimentoInicio = vencimentoInicioEdit.DateTime.ObterNullIfDateMin();
            filtroMovimentoDeCartao.DataVencimentoTermino = vencimentoFinalEdit.DateTime.ObterNullIfDateMin();

            filtroMovimentoDeCartao.DataDebitoCreditoInicio = debitoCreditoInicioEdit.DateTime.ObterNullIfDateMin();
            filtroMovimentoDeCartao.DataDebitoCreditoTermino = debitoCreditoFinalEdit.DateTime.ObterNullIfDateMin();

            // Only Conciliado and ConciliadoParcialmente are passed on, and other checked status
            // values are ignored.
            var statusDaConciliacaoIds = ckbStatusDaConciliacao.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();

            if (statusDaConciliacaoIds.Contains((int)ConciliacaoCarteiraParcelaStatus.Conciliado))
            {
                filtroMovimentoDeCartao.StatusIds.Add((int)ConciliacaoCarteiraParcelaStatus.Conciliado);
            }

            if (statusDaConciliacaoIds.Contains((int)ConciliacaoCarteiraParcelaStatus.ConciliadoParcialmente))
            {
                filtroMovimentoDeCartao.StatusIds.Add((int)ConciliacaoCarteiraParcelaStatus.ConciliadoParcialmente);
            }

            // A movement type of 0 means none was chosen, so no type is added.
            var tipoDeMovimentoCartaoId = tipoDeMovimentoCombo.ObterCodigoGenerico<int>();

            if (tipoDeMovimentoCartaoId != 0)
            {
                filtroMovimentoDeCartao.TipoDeMovimentos.Add(tipoDeMovimentoCartaoId);
            }

            return filtroMovimentoDeCartao;
        }

        private void AplicarFiltroDeImportacaoDeArquivo()
        {
            var filtros = ObterListaDeFiltrosParaArquivo();
            var arquivos = _servicoDeImportacaoDeMovimentoDeCartao.ObterPor(filtros.ToArray()).OrderByDescending(x => x.Codigo);
            grdArquivos.DataSource = arquivos;

            // With no files found, the lines grid is emptied so it does not keep showing lines of
            // a file no longer listed.
            if (!arquivos.Any())
                grdArquivoLinhas.DataSource = new List<ImportacaoDeMovimentoDeCartaoLinha>();

            ViewArquivos.FocusedRowHandle = -100;
        }

        /// <summary>
        /// Returns without changes on an empty grid, when no row is checked or when the
        /// confirmation is refused. The finally block still restores the cursor in every case.
        /// </summary>
        private void cmdRemover_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendasRemover,
                    TipoDePermissaoEnum.Aprovar, true);

                if (ViewArquivos.RowCount == default(int))
                    return;

                var arquivos = ObterArquivosSelecionados();

                if (!arquivos.Any())
                    return;

                if (!this.ConfirmQuertion($"Deseja remover o(s) arquivo(s) [{arquivos.Count}] selecionado(s)?"))
                    return;

                Cursor.Current = Cursors.WaitCursor;

                // Files are removed one at a time. If one fails, those before it stay removed, the
                // rest are skipped and the grid is not reloaded.
                foreach (var importacaoDeMovimentoDeCartao in arquivos)
                {
                    _servicoDeImportacaoDeMovimentoDeCartao.Remover(importacaoDeMovimentoDeCartao);
                }

                AplicarFiltroDeImportacaoDeArquivo();

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception, false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Uses the same checks as removal. The Approve button is hidden while the loop runs and
        /// shown again in finally, even when an approval throws.
        /// </summary>
        private void cmdAprovar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendasAprovar,
                    TipoDePermissaoEnum.Aprovar, true);

                if (ViewArquivos.RowCount == default(int))
                    return;

                var arquivos = ObterArquivosSelecionados();

                if (!arquivos.Any())
                    return;

                if (!this.ConfirmQuertion($"Deseja realizar as aprovações do(s) arquivo(s) [{arquivos.Count}] selecionado(s) ?"))
                    return;

                Cursor.Current = Cursors.WaitCursor;
                cmdAprovar.Visible = false;

                // A failure stops the loop with the earlier files already approved, and neither
                // the success message nor the reload happens.
                foreach (var importacaoDeMovimentoDeCartao in arquivos)
                {
                    _servicoDeImportacaoDeMovimentoDeCartao.Aprovar(importacaoDeMovimentoDeCartao);
                }
                ShowSucessfullMessage("Operação realizada com sucesso.");

                AplicarFiltroDeImportacaoDeArquivo();

            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception, false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                cmdAprovar.Visible = true;
            }
        }

        private List<ImportacaoDeMovimentoDeCartao> ObterArquivosSelecionados()
        {
            return ViewArquivos.GetRowsSelected<ImportacaoDeMovimentoDeCartao>();
        }
        
        /// <summary>
        /// Keeps the splitter in the middle on every resize; for example, a width of 1001 gives
        /// position 500 through integer division. The cast throws an InvalidCastException if the
        /// sender is not a SpliContainer.
        /// </summary>
        private void spliContainer1_Resize(object sender, EventArgs e)
        {
            var spliContainer = (SpliContainer) sender;
            spliContainer.SplitterPosition = spliContainer.Width/2;
        }
    }
}
