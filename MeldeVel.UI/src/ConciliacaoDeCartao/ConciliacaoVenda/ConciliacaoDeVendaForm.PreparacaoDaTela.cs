/*
 * Sets up the card sales reconciliation screen: it fills the branch, consolidator, operator,
 * contract, statement-type and movement-type combos, sets the default transaction date range, and
 * builds the import menu behind the add button. PreparaTela runs the setup steps once in a fixed
 * order; the branch list must be built before the branch combo reads it. Combo changes cascade:
 * picking a consolidator refills the operators, and picking an operator refills the contracts.
 * Imports run the import service on a BackgroundWorker behind a modal progress form. Any exception
 * from the worker is kept in a local variable and rethrown on the UI thread, so it reaches
 * ShowMessageError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Bancos;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.ConciliacaoDeCartao;
using DevExpress.Utils;
using MeldeVel.Infra.Arquivos;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using TiposDeComunicacao = MeldeVel.Infra.Tipos.TiposDeComunicacao;
namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm : Obberel.UI.Form
    {
        /// <summary>
        /// Clears and refills the statement-type combo for one consolidator. The combo is enabled
        /// only when there is a real choice. With exactly one type, it is disabled but preselected,
        /// so the user never has to pick it. With none, it is disabled and empty. With three, it is
        /// enabled and nothing is selected.
        /// </summary>
        private void PreecherTipoDeExtratoCombo(ConsolidadorDeCartao consolidador)
        {
            tipoDeExtratoCombo.Text = "";
            tipoDeExtratoCombo.Properties.Items.Clear();
            var tiposDeExtrato = ObterTiposDeExtratoDoConsolidador(consolidador);
            tipoDeExtratoCombo.PreencherComboCom
            (
                tiposDeExtrato,
                c => c.Codigo,
                c => c.Descricao
            );
            // The int Count is implicitly widened to decimal for these comparisons with
            // decimal.One.
            tipoDeExtratoCombo.Enabled = tiposDeExtrato.Count > decimal.One;
            if (tiposDeExtrato.Count == decimal.One)
                tipoDeExtratoCombo.SelectedItem = tipoDeExtratoCombo.Properties.Items[0];
                
        }

        /// <summary>
        /// Builds the consolidator's statement types by walking every contract whose
        /// ConsolidadorCodigo matches and appending that contract's matching types in contract
        /// order. No duplicates are removed across contracts. A consolidator with no contracts
        /// yields an empty list, which leaves the combo empty and disabled.
        /// </summary>
        private List<TipoDeExtratoDoContrato> ObterTiposDeExtratoDoConsolidador(ConsolidadorDeCartao consolidador)
        {
            var contratos = _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(c => c.ConsolidadorCodigo == consolidador.Codigo);
            var todosTipoDeExtrato = new List<TipoDeExtratoDoContrato>();
            foreach (var contrato in contratos)
            {
                // Only statement types of card reconciliation that are in active status are
                // offered.
                var tiposDeExtrato = _todosOsTiposDeExtratoDoContrato.ObterPorContrato(contrato.Codigo).Where(x => x.TipoEnum == TipoDeConciliacao.Cartao && x.StatusEnum == StatusDoContratoEnum.Ativo).ToList();
                tiposDeExtrato.ForEach(c =>
                {
                    todosTipoDeExtrato.Add(c);
                });
            }
            return todosTipoDeExtrato;
        }

        /// <summary>
        /// Runs once to set up the form. PreencherFilialUsuario must run before
        /// PreencherComboFilial because it assigns the _filiais list that the combo is filled from.
        /// PreencherConsolidadores also attaches the cascading change handlers.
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
            DefinirFiltroInicialDataTransacao();
            CriaMenuOrigemDeImportacaoDeCartao();
            // KeyPreview lets the form see key presses before the focused control does, so Esc
            // (char 27) closes the form from any field.
            KeyPreview = true;
            KeyPress+= delegate(Object sender, KeyPressEventArgs args)
            {
                try{                    
                    if (args.KeyChar == (char)27)
                        Close();
                }
                catch(Exception ex){
                    ShowMessageError(ex);
                }
            };
        }        
        /// <summary>
        /// Builds _filiais. When the screen is restricted to the user's branches, only branches
        /// linked to the connected user's name are kept. Otherwise every branch is kept. In both
        /// cases a synthetic "Todas as filiais" entry using _codigoParaTodasAsFiliais goes first. A
        /// restricted user with no linked branches gets a list holding only that entry.
        /// </summary>
        private void PreencherFilialUsuario()
        {
            List<Filial> todasAsFiliais = _todasAsFiliais.ObterTodas();
            _filiaisUsuario = new List<FilialUsuario>();

            if (_exibirSomenteTituloFilialUsuario)
            {
                _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
                _filiais = todasAsFiliais.Where(x => _filiaisUsuario
                        .Select(f => f.FilialCodigo)
                        .Contains(x.Codigo))
                    .ToList();
            }
            else
            {
                // _filiais is the same list object that ObterTodas returned, so the Insert below
                // adds the entry to that object.
                _filiais = todasAsFiliais;
            }
            _filiais.Insert(0, new Filial { Codigo = _codigoParaTodasAsFiliais, NomeDaEmpresa = "Todas as filiais", NomeDaFilial = "Todas as filiais" });
        }
        /// <summary>
        /// Sets the sale date filter to end today and start DiasParaFiltroDeMovimentosDeCartao days
        /// earlier. For example, 30 gives a start 30 days before today, and 0 makes both editors
        /// today. If no general parameters exist, the editors keep whatever values they already
        /// hold.
        /// </summary>
        private void DefinirFiltroInicialDataTransacao()
        {
            var parametro = _todosOsParametrosGerais.Obter();
            if (parametro == null)
                return;
            var diasParaFiltroDeMovimentosDeCartao = parametro.DiasParaFiltroDeMovimentosDeCartao;
            var dataFinal = DateTime.Today;
            var dataInicial = dataFinal.AddDays(-diasParaFiltroDeMovimentosDeCartao);
            vendaInicioEdit.DateTime = dataInicial;
            vendaFinalEdit.DateTime = dataFinal;
        }

        private void PreencherTipoDeMovimentoDaConciliacao()
        {
            var tiposDeMovimentoPermitido = new List<TipoDeMovimentoCartaoEnum> { 
                TipoDeMovimentoCartaoEnum.AjustedeCtaCorrente,
                TipoDeMovimentoCartaoEnum.TarifaConsolidador,
                TipoDeMovimentoCartaoEnum.TarifaRecebiveis,
                TipoDeMovimentoCartaoEnum.Contestacao,
                TipoDeMovimentoCartaoEnum.PreArbitragem,
                TipoDeMovimentoCartaoEnum.Venda,
                TipoDeMovimentoCartaoEnum.OutrosCanceladosRejeitados
            };
            var opcoes = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, "Todos")
            };
            opcoes.AddRange(_tipoDeMovimentos.Where(c => tiposDeMovimentoPermitido.Contains(c.ID)).Select(c => new KeyValuePair<int, string>(c.ID.To<int>(), c.Description)));

            tipoDeMovimentoCombo.PreencherComboCom
            (
                opcoes.ToList(),
                c => (object)c.Key,
                c => c.Value
           );
            tipoDeMovimentoCombo.AtribuirElementoPorCodigo(0);
        }

        /// <summary>
        /// Asks the factory to build the card-reconciliation import origins, then adds one menu
        /// entry per origin. The menu is assigned as the button's context menu, so it opens both on
        /// right-click and, through the handler below, on a normal click at the mouse position.
        /// </summary>
        private void CriaMenuOrigemDeImportacaoDeCartao()
        {
            var menuOrigemDeImportacao = new ContextMenuStrip();
            _fabricaDeOrigemDeImportacaoDeCartao.MontaLista(TipoDeConciliacao.Cartao);
            foreach (var origemDeImportacaoDeCartao in _fabricaDeOrigemDeImportacaoDeCartao.OrigensDeImportacaoDeCartao)
            {
                IncluirOrigemDeImportacaoDeCartao(menuOrigemDeImportacao, origemDeImportacaoDeCartao.Value);
            }
            cmdAdicionar.ContextMenuStrip = menuOrigemDeImportacao;
            cmdAdicionar.Click += (sender, args) => cmdAdicionar.ContextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// File-based origins get a parent item with two sub-items: one to pick a single file and
        /// one to import every file of the selected consolidator. Every other origin gets a single
        /// item. Each clickable item carries the origin in Tag, which
        /// origemDaImportacaoDeCartaoMenu_Click casts back.
        /// </summary>
        private void IncluirOrigemDeImportacaoDeCartao(ContextMenuStrip menuOrigemDeImportacao, OrigemDeImportacaoDeCartao origemDeImportacaoDeCartao)
        {
            if (origemDeImportacaoDeCartao.TipoDeComunicacao == TiposDeComunicacao.TipoDeComunicacaoEnum.Arquivo)
            {
                var item = new ToolStripMenuItem(origemDeImportacaoDeCartao.Descricao, ObterImagemParaOMenu(origemDeImportacaoDeCartao));
                menuOrigemDeImportacao.Items.Add(item);
                var itemSelecionarArquivo = item.DropDownItems.Add("Selecionar Arquivo", ObterImagemParaOMenu(origemDeImportacaoDeCartao), origemDaImportacaoDeCartaoMenu_Click);
                itemSelecionarArquivo.Tag = origemDeImportacaoDeCartao;
                var itemTodosDoConsolidador = item.DropDownItems.Add("Todos do Consolidador", ObterImagemParaOMenu(origemDeImportacaoDeCartao), todosOsArquivosDoConsolidador_Click);
                itemTodosDoConsolidador.Tag = origemDeImportacaoDeCartao;
            }
            else
            {
                var item = menuOrigemDeImportacao.Items.Add(origemDeImportacaoDeCartao.Descricao, ObterImagemParaOMenu(origemDeImportacaoDeCartao), origemDaImportacaoDeCartaoMenu_Click);
                item.Tag = origemDeImportacaoDeCartao;
            }
        }

        /// <summary>
        /// Imports all files for the consolidator chosen in consolidadorCombo. A code of zero means
        /// no consolidator is selected and stops the import with a message. The code is formatted
        /// to three digits for the lookup, so 5 becomes "005". Only consolidators whose
        /// communication type is Arquivo are accepted.
        /// </summary>
        private void todosOsArquivosDoConsolidador_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is ToolStripMenuItem)) throw new Exception("O menu que foi clicado não uma origem de importação válida");

                // The permission check runs before any import work starts.
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendasNovo, TipoDePermissaoEnum.ArquivoExportar);

                var consolidadorCodigo = consolidadorCombo
                    .ObterCodigoGenerico<int>();


                if (consolidadorCodigo == decimal.Zero)
                {
                    throw new Exception("Selecione o consolidador para a importação dos arquivos!");
                }

                Cursor.Current = Cursors.WaitCursor;

                var consolidador = _todosConsolidadorDeCartao.ObterPor(consolidadorCodigo.ToString("000"));

                if (consolidador.TipoDeComunicacaoEnum != TiposDeComunicacao.TipoDeComunicacaoEnum.Arquivo)
                {
                    throw new Exception("Selecionar Apenas consolidadores que tenham arquivos!");
                }

                Cursor.Current = Cursors.WaitCursor;

                var worker = new BackgroundWorker();
                // Reuses FormBarraDeProgresso for the single-origin import as well.
                var frmBarraDeProgesso = new FormBarraDeProgresso(worker, decimal.One.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                // DoWork runs off the UI thread, so exceptions thrown there are stored here
                // instead of escaping. Once the modal progress form returns, the import filter is
                // reapplied even after a failure, so the grid shows what was imported, and the
                // stored exception is then rethrown into the catch below.
                Exception excessao = null;
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoDeImportacaoDeMovimentoDeCartao.ImportacaoAutomatica(consolidador, (progresso, total, mensagem) =>
                        {
                            worker.StepProgress(progresso, total, mensagem);
                        });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };
                worker.RunWorkerAsync();
                // ShowDialog blocks this handler until the progress form closes, which keeps the
                // following refresh and error check after the import.
                frmBarraDeProgesso.ShowDialog(this);
                AplicarFiltroDeImportacaoDeArquivo();

                if (excessao != null) throw excessao;
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Picks the menu icon from the origin's communication type. Arquivo, Xml and Json have
        /// resources; any other type returns null, and its item is shown without an image.
        /// </summary>
        private static Image ObterImagemParaOMenu(OrigemDeImportacaoDeCartao origemDeImportacaoDeCartao)
        {
            switch (origemDeImportacaoDeCartao.TipoDeComunicacao)
            {
                case TiposDeComunicacao.TipoDeComunicacaoEnum.Arquivo:
                    return Properties.Resources.Text;
                case TiposDeComunicacao.TipoDeComunicacaoEnum.Xml:
                    return Properties.Resources.Xml;
                case TiposDeComunicacao.TipoDeComunicacaoEnum.Json:
                    return Properties.Resources.Json;
            }
            return null;
        }

        /// <summary>
        /// Imports a single origin taken from the clicked item's Tag, wrapped in a one-item list
        /// because that is the form the import service and the parameter form receive.
        /// </summary>
        private void origemDaImportacaoDeCartaoMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is ToolStripMenuItem menuItem)) throw new Exception("O menu que foi clicado não uma origem de importação válida");

                _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendasNovo, TipoDePermissaoEnum.ArquivoExportar);

                var origemDaImportacaoDeCartao = new List<OrigemDeImportacaoDeCartao> { (OrigemDeImportacaoDeCartao)menuItem.Tag };
                var worker = new BackgroundWorker();
                var frmBarraDeProgesso = new FormBarraDeProgresso(worker, decimal.One.To<int>());
                Exception excessao = null;
                // File origins ask for a path first. Cancelling the file dialog returns silently,
                // and the finally block still resets the cursor.
                if (origemDaImportacaoDeCartao[0].TipoDeComunicacao == TiposDeComunicacao.TipoDeComunicacaoEnum.Arquivo)
                {
                    var caixaDeDialogoDeArquivos = new OpenFileDialog();
                    if (caixaDeDialogoDeArquivos.ShowDialog(this) != DialogResult.OK) return;
                    var caminhoRetorno = caixaDeDialogoDeArquivos.FileName;
                    Cursor.Current = Cursors.WaitCursor;

                    worker.WorkerReportsProgress = true;
                    worker.WorkerSupportsCancellation = true;
                    worker.DoWork += (workSender, workEvent) =>
                    {
                        try
                        {
                            // For a file import, the service receives the chosen path and a null
                            // origin list.
                            _servicoDeImportacaoDeMovimentoDeCartao.Aberto(caminhoRetorno, TipoDeConciliacao.Nenhuma, null, (progresso, total, mensagem) =>
                            {
                                worker.StepProgress(progresso, total, mensagem);
                            });
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    };
                    worker.RunWorkerAsync();
                    frmBarraDeProgesso.ShowDialog(this);
                    AplicarFiltroDeImportacaoDeArquivo();

                    if (excessao != null) throw excessao;
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                else
                {
                    // Other origins first open ParamImportacaoWebServiceForm, with the origin list
                    // passed as its constructor argument "origemDeImportacaoDeCartao". Any result
                    // other than OK is reported as a cancelled import through the error message.
                    var paramImportacaoWebService = this.Resolve<ParamImportacaoWebServiceForm>(
                        new KeyValuePair<string, Object>("origemDeImportacaoDeCartao", origemDaImportacaoDeCartao));
                    if (paramImportacaoWebService.ShowDialog(this) != DialogResult.OK)
                    {
                        throw new Exception("Operação de importação cancelada!");
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    worker.WorkerReportsProgress = true;
                    worker.WorkerSupportsCancellation = true;
                    worker.DoWork += (workSender, workEvent) =>
                    {
                        try
                        {
                            // For a non-file import, the service receives an empty path plus the
                            // origin list edited by the parameter form.
                            _servicoDeImportacaoDeMovimentoDeCartao.Aberto(string.Empty, TipoDeConciliacao.Nenhuma, origemDaImportacaoDeCartao, (progresso, total, mensagem) =>
                            {
                                worker.StepProgress(progresso, total, mensagem);
                            });
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    };
                    worker.RunWorkerAsync();
                    frmBarraDeProgesso.ShowDialog(this);
                    AplicarFiltroDeImportacaoDeArquivo();

                    if (excessao != null) throw excessao;
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// The branch combo is enabled only when company details exist and report multiple branches
        /// on. Missing details count as off, and in that case the combo is left unfilled. Items
        /// show "code - branch name" and include the "Todas as filiais" entry added to _filiais.
        /// </summary>
        private void PreencherComboFilial()
        {
            var multiplasFiliaisAtivada = _detalhesDaEmpresa.Obter()?.MultiplasFiliaisAtivada == true;
            filialCombo.Enabled = multiplasFiliaisAtivada;

            if (!multiplasFiliaisAtivada) return;

            filialCombo.PreencherComboCom
                (
                    _filiais,
                    c => (object)c.Codigo,
                    c => $"{c.Codigo} - {c.NomeDaFilial}"
                );
        }
        /// <summary>
        /// Both the file-import and the reconciliation consolidator combos are filled from one
        /// query, each item showing "code - name".
        /// </summary>
        private void PreencherConsolidadores()
        {
            var consolidadores = _todosConsolidadorDeCartao.ObterTodos();
            consolidadorCombo.PreencherComboCom
                (
                    consolidadores,
                    o => o.Codigo,
                    o => $"{o.Codigo} - {o.Nome}"
                );
            consolidadorConciliacaoCombo.PreencherComboCom
                (
                    consolidadores,
                    o => o.Codigo,
                    o => $"{o.Codigo} - {o.Nome}"
                );
            // The change handlers are attached only after both combos are filled, so none of them
            // runs while the lists are loaded here.
            consolidadorCombo.EditValueChanged += ConsolidadorCombo_EditValueChanged;
            consolidadorConciliacaoCombo.EditValueChanged += ConsolidadorConciliacaoCombo_EditValueChanged;
            operadoraConciliacaoCombo.EditValueChanged += OperadoraConciliacaoCombo_EditValueChanged;
        }

        /// <summary>
        /// On an operator change, the contract combo is always cleared first. It stays empty when
        /// the sender's EditValue is null or blank, or when no operator object is selected.
        /// Otherwise it is refilled by operator alone, with the consolidator argument left null.
        /// </summary>
        private void OperadoraConciliacaoCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                contratosCombo.Text = "";
                contratosCombo.Properties.Items.Clear();
                var consolidadorCodigo = ((Obberel.UI.ComboBoxSimple)sender).EditValue;
                if (String.IsNullOrEmpty(consolidadorCodigo?.ToString())) return;

                var operadora = operadoraConciliacaoCombo.ObterSelecionadoGenerico<OperadoraDeCartao>();
                if (operadora == null) return;
                PreecherContratosDoConsolidador(operadora: operadora);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// On a reconciliation consolidator change, the operator combo is always cleared first. It
        /// is refilled only when a consolidator object is actually selected. The contract combo
        /// then follows through the operator handler.
        /// </summary>
        private void ConsolidadorConciliacaoCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                operadoraConciliacaoCombo.Text = "";
                operadoraConciliacaoCombo.Properties.Items.Clear();
                var consolidadorCodigo = ((Obberel.UI.ComboBoxSimple)sender).EditValue;
                if (String.IsNullOrEmpty(consolidadorCodigo?.ToString())) return;

                var consolidador = consolidadorConciliacaoCombo.ObterSelecionadoGenerico<ConsolidadorDeCartao>();
                if (consolidador == null) return;
                PreecherOperadorasDoConsolidador(consolidador);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreecherContratosDoConsolidador(ConsolidadorDeCartao consolidador = null, OperadoraDeCartao operadora = null)
        {
            contratosCombo.Text = "";
            contratosCombo.Properties.Items.Clear();
            var contratosCartao = ObterContratosDoConsolidadorOuOperadora(consolidador, operadora);
            contratosCartao.Insert(0, new ContratoDeCartaoDeCredito{ Codigo = _codigoParaTodosOsContratos, Descricao = "Todos os Contratos" });
            contratosCombo.PreencherComboCom
            (
                contratosCartao,
                c => (object)c.Codigo,
                c => $"{c.Codigo} - {c.Descricao}"
            );
        }

    }
}
