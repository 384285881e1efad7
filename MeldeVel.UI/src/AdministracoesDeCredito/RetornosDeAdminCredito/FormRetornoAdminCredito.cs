/*
 * Lists credit administration return files for one selected agreement across three tabs (open,
 * validated, processed), and runs import, removal, validation, cancellation and processing on
 * them. The constructor resolves services and loads lookup data, formats six grids as three
 * returns/lines pairs, then fills the combos. Choosing an agreement stores _convenioSelecionado
 * and rebuilds the import menu, and every later action reads that field. Listing turns the status
 * combo and the date editors into a filter and reloads one or all returns grids. Focusing a return
 * loads its occurrences into the paired lines grid. Validation and processing run the service on a
 * BackgroundWorker behind a modal progress form, and the completion handlers reload the grids the
 * return leaves and enters.
 */
using System;
using FormBarraDeProgresso = MeldeVel.UI.Comum.BarrasDeProgesso.FormBarraDeProgresso;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.DadosCadastraisXml;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.AdministracoesDeCredito.Configuracoes;
using MeldeVel.UI.CobrancaEletronica.RertornosBancario.RetornosDeCobranca;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
namespace MeldeVel.UI.AdministracoesDeCredito.RetornosDeAdminCredito
{
    public partial class FormRetornoAdminCredito : Obberel.UI.Form
    {
        public FormRetornoAdminCredito()
        {
            // Creates every control and grid view that the later setup steps touch, so it has to
            // run before anything reads a control.
            this.InitializeComponent();

            // _permissao is readonly, so the constructor is the only place it can be assigned.
            this._permissao = this.Resolve<IPermissao>();
            // The screen permission is checked before any service is resolved or any data is
            // loaded.
            this._permissao.TemPermisssao(Seguranca.AdminCreditoRet);
            // Must run before PrepararTela. FormatarGridLinhaRetorno reads _todosOsEnumeradores,
            // and the combo fillers read _statusRetorno and _convenioAdminCredito, so swapping the
            // two calls would leave those fields null when they are read.
            this.CarregarDadosAuxiliares();
            this.PrepararTela();
        }

        #region [ Methods ]

        private void CarregarDadosAuxiliares()
        {
            // Busca enuradores da página dos Selects
            this._todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            this._servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            // Supplies the status combo items. Each entry's ID becomes the combo value and its
            // Description the shown text.
            this._statusRetorno = this._todosOsEnumeradores.ObterTodos<AdminCreditoRetornoStatusEnum>();
            this._servicoDeEmpresaLocal.ObterTodas();

            // Chamada dos serviços
            this._servicoAdminCreditoRetorno = this.Resolve<IServicoAdminCreditoRetorno>();
            this._servicoDeConvenioAdminCredito = this.Resolve<IServicoDeConvenioAdminCredito>();

            // Layout de remessa
            this._serasaCob130LayoutRec = this.Resolve<SerasaCob130LayoutRec>();
            // Both layout objects are resolved only to read their CodigoDoLayout, which
            // CriarMenusParaNovosRetornos keeps out of the import menu.
            this._layoutDadosCadastraisXml = this.Resolve<LayoutDadosCadastraisXml>();
            // Only agreements that are active and have at least one active layout are offered in
            // the combo.
            this._convenioAdminCredito = this._servicoDeConvenioAdminCredito.ObterTodos().Where(f => !f.Inativo && f.LayoutsDoConvenio.Any(x => x.Ativo)).ToList();
        }

        private void PrepararTela()
        {
            // Columns and the FocusedRowChanged handlers are set up before any data source is
            // bound, so the first focus change after a listing already loads lines.
            this.FormatarControles();
            // Events are subscribed before the combos are filled. Selecting the first agreement in
            // PreencherComboConvenio then raises SelectedValueChanged, which loads
            // _convenioSelecionado and builds the import menu without any user click.
            this.AssinarEventos();
            this.PreencherControles();
        }

        private void FormatarControles()
        {
            // Each returns view is paired with the lines view on the same tab. Focusing a return
            // therefore fills only that tab's lines grid.
            this.FormatarGridRetorno(this.ViewRetornoEmAberto, this.ViewLinhaEmAberto);
            this.FormatarGridRetorno(this.ViewRetornoValidado, this.ViewLinhaValidado);
            this.FormatarGridRetorno(this.ViewRetornoProcessado, this.ViewLinhaProcessado);

            // FormatarGridLinhaRetorno compares each view's Name with ViewLinhaEmAberto's, so only
            // the validated and processed lines views get row colouring.
            this.FormatarGridLinhaRetorno(ViewLinhaEmAberto);
            this.FormatarGridLinhaRetorno(ViewLinhaValidado);
            this.FormatarGridLinhaRetorno(ViewLinhaProcessado);
        }

        private void AssinarEventos()
        {
            // This handler is the only place that sets _convenioSelecionado and builds the import
            // menu.
            this.cboConvenio.SelectedValueChanged += this.cboConvenio_OnSelectedValueChanged;
        }

        private void PreencherControles()
        {
            // The agreement combo is filled first, and its selection event sets
            // _convenioSelecionado. Filling the status combo afterwards triggers no listing,
            // because no handler is attached to it.
            this.PreencherComboConvenio();
            this.PreencherComboStatus();
        }

        private void AplicarFiltroRetorno()
        {
            // When nothing is selected in the status combo, the value is read as 0 and then cast
            // to the enum. A value with no matching case ends in the default branch, which throws.
            var status = (AdminCreditoRetornoStatusEnum)(this.cboStatusRetorno.Selected.Value ?? (object)decimal.Zero).To<int>();
            
            // The status is read before this check, so an empty status combo and a missing
            // agreement both fail before any grid is touched.
            if (this._convenioSelecionado == null)
                throw new Exception("Não há nenhum convenio selecionado!");

            // For a single status, the tab index is the enum's integer value minus one. The tab
            // order in InitializeComponent is open, validated, processed, so a status whose value
            // is 2 selects index 1, the Validados tab.
            tabelaControleRetorno.SelectedTabPageIndex = status == AdminCreditoRetornoStatusEnum.TODOS ? tabelaControleRetorno.SelectedTabPageIndex : status.To<int>() - 1;
            switch (status)
            {
                // Each grid gets its own service call through PreencherRetorno. An exception in
                // the first call stops the later grids from loading.
                case AdminCreditoRetornoStatusEnum.TODOS:
                    this.PreencherRetorno(AdminCreditoRetornoStatusEnum.EM_ABERTO, this.ViewRetornoEmAberto);
                    this.PreencherRetorno(AdminCreditoRetornoStatusEnum.VALIDADO, this.ViewRetornoValidado);
                    this.PreencherRetorno(AdminCreditoRetornoStatusEnum.PROCESSADO, this.ViewRetornoProcessado);
                    break;
                case AdminCreditoRetornoStatusEnum.EM_ABERTO:
                    this.PreencherRetorno(AdminCreditoRetornoStatusEnum.EM_ABERTO, this.ViewRetornoEmAberto);
                    break;
                case AdminCreditoRetornoStatusEnum.VALIDADO:
                    this.PreencherRetorno(AdminCreditoRetornoStatusEnum.VALIDADO, this.ViewRetornoValidado);
                    break;
                case AdminCreditoRetornoStatusEnum.PROCESSADO:
                    this.PreencherRetorno(AdminCreditoRetornoStatusEnum.PROCESSADO, this.ViewRetornoProcessado);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only the three returns grids are unbound here. The lines grids are not cleared directly
        /// by this method.
        /// </summary>
        private void LimparGrids()
        {
            this.grdRetornoEmAberto.DataSource = null;
            this.grdRetornoValidado.DataSource = null;
            this.grdRetornoProcessado.DataSource = null;
        }

        /// <summary>
        /// Exceptions inside the try, including an empty agreement list, are shown on the status
        /// bar and swallowed. The constructor then finishes with _convenioSelecionado still null,
        /// and listing or importing later reports that no agreement is selected.
        /// </summary>
        private void PreencherComboConvenio()
        {
            try
            {
                if (!this._convenioAdminCredito.Any())
                    throw new Exception("Não há nenhum Convênio disponível!");

                // Clearing first keeps repeated calls from adding duplicate entries. Each
                // agreement is keyed by Codigo and displayed by Descricao.
                this.cboConvenio.ValidValues.Clear();
                this._convenioAdminCredito.ForEach(c => { this.cboConvenio.ValidValues.Add(c.Codigo, c.Descricao); });
                // Selecting the first agreement fires cboConvenio_OnSelectedValueChanged, because
                // it is already subscribed.
                this.cboConvenio.Select(this._convenioAdminCredito.FirstOrDefault()?.Codigo);
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long,
                    Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
        }

        private void PreencherComboStatus()
        {
            this.cboStatusRetorno.ValidValues.Clear();
            foreach (var statusRetorno in this._statusRetorno)
            {
                // IDs are stored as int, which matches how AplicarFiltroRetorno reads the selected
                // value back and converts it with To<int>.
                this.cboStatusRetorno.ValidValues.Add(statusRetorno.ID.To<int>(), statusRetorno.Description);
            }
            this.cboStatusRetorno.Select(AdminCreditoRetornoStatusEnum.TODOS.To<int>());
        }

        /// <summary>
        /// Assigns a new ContextMenuStrip for the given agreement. The previous menu is replaced
        /// rather than cleared, so its items and their Click subscriptions are no longer reachable
        /// from AddMenu.
        /// </summary>
        private void CriarMenusParaNovosRetornos(ConvenioAdminCredito convenio)
        {
            // Se o layout do convenio for de dados cadastrais XML ou REC não mostrar no menu para importar arquivo
            var codigosLayoutsNaoPermitidos = new List<string> {this._layoutDadosCadastraisXml.CodigoDoLayout, this._serasaCob130LayoutRec.CodigoDoLayout};

            this.AddMenu = new ContextMenuStrip();

            // This query is lazy, so Any and the foreach below each run it again over
            // LayoutsDoConvenio. Layouts whose code matches either excluded layout, or that are
            // inactive, never become menu items.
            var layoutsDoConvenio = convenio.LayoutsDoConvenio.Where(f => f.Ativo && !codigosLayoutsNaoPermitidos.Contains(f.Layout));

            // This also runs when the agreement is chosen in the combo, so an agreement with only
            // excluded or inactive layouts makes the combo change handler throw.
            if (!layoutsDoConvenio.Any())
                throw new Exception("Nenhum convênio configurado para o processo de retorno");

            // One item per remaining layout. Two layouts with the same description give two items
            // with identical text but different tags.
            foreach (var layoutDoConvenio in layoutsDoConvenio)
            {
                var item = this.AddMenu.Items.Add(layoutDoConvenio.Descricao);
                // Every item shares one Click handler, which tells the items apart only by their
                // Tag.
                item.Click += this.menuItemSelecionarArquivo_Click;
                // The tag is "layout tipoMovimento" joined by one space.
                // menuItemSelecionarArquivo_Click splits it on spaces, so a layout code that
                // contains a space would shift the movement type to the wrong index.
                item.Tag = $"{layoutDoConvenio.Layout} {layoutDoConvenio.TipoMovimento}";
            }
        }

        #endregion

        #region [ Events ]

        /// <summary>
        /// Shows the import menu at the clicked button. Choosing an item then runs
        /// menuItemSelecionarArquivo_Click with that item as sender.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Each action checks its own permission at click time, separately from the screen
                // permission.
                this._permissao.TemPermisssao(Seguranca.AdminCreditoRetAdicionar);

                // A code of 0 is treated the same as having no agreement.
                if (this._convenioSelecionado == null || this._convenioSelecionado?.Codigo == 0)
                    throw new Exception("Nenhum convênio selecionado!");

                // The menu opens at offset 10,10 inside the sender. A sender that is not a Control
                // raises InvalidOperationException, which the catch shows on the status bar. If no
                // menu has been built yet, the null-conditional call does nothing and no message
                // appears.
                var _buttonImportarArquivo = sender as Control;
                this.AddMenu?.Show(_buttonImportarArquivo ?? throw new InvalidOperationException(), new Point(10, 10));
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long,
                    Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
        }
        /// <summary>
        /// Splits the item tag, asks for a file, hands agreement, path, layout and movement type to
        /// AdicionarRetorno, then relists. For example, a tag "ABC 2" gives layout "ABC" and
        /// tipoMovimento 2.
        /// </summary>
        private void menuItemSelecionarArquivo_Click(object sender, EventArgs e)
        {
            try
            {
                var _buttonImportarArquivo = sender as ToolStripItem;
                // Index 0 is the layout code and index 1 is the movement type, as written by
                // CriarMenusParaNovosRetornos.
                var inputArray = _buttonImportarArquivo.Tag.ToString().Split(' ');
                var layout = inputArray[0];
                var tipoMovimento = inputArray[1].To<int>();
                
                var openFile = new OpenFileDialog();
                // Cancelling the dialog returns before the wait cursor is set, so there is nothing
                // to restore on that path.
                if (openFile.ShowDialog(this) != DialogResult.OK) return;

                var filePath = openFile.FileName;

                Cursor.Current = Cursors.WaitCursor;
                // The agreement passed is the one fetched when the combo last changed, not an
                // entry of _convenioAdminCredito.
                this._servicoAdminCreditoRetorno.AdicionarRetorno(this._convenioSelecionado, filePath, layout, tipoMovimento, null);
                this.ShowSucessfullMessage("Operação realizada com sucesso.");
                // Relisting follows the current status and date filter, so the grids shown depend
                // on the filter and not on the return just added.
                this.AplicarFiltroRetorno();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Columns of a returns grid; focusing a return fills its lines grid with its occurrences.
        /// </summary>
        private void FormatarGridRetorno(GridView pViewRetorno, GridView pViewLinha)
        {
            pViewRetorno
                .DefinirColunasCom<AdminCreditoRetorno>()
                .IncluirCampo(r => r.Codigo, "Código")
                .ExibirRodape().QuantidadeNoRodape()
                .IncluirCampo(r => r.Descricao, "Descrição")
                .IncluirCampo(r => r.DataArquivo, "Data do Arquivo").ComoData()
                .IncluirCampo(r => r.StatusEnum, "Status")
                .IncluirCampo(r => r.ErroProcessamento, "Erro no Processamento").ComoBooleano()
                .IncluirCampo(r => r.UsuarioProcesso, "Usuário")
                .IncluirCampo(r => r.LogDoProcessamento, "Log do Processamento");

            // The lambda captures both views, so each returns grid keeps its own pairing. The
            // handler is attached once per view, when the form is set up.
            pViewRetorno.FocusedRowChanged += (s, e) => PreencheGridRetornoLinha(pViewRetorno, pViewLinha);
            pViewRetorno.CreateMenuExport();
        }

        /// <summary>
        /// Defines the occurrence columns used by all three lines views. SerialDaNf and NossoNumero
        /// are the only columns marked editable, and ValorCompromisso is summed in the footer with
        /// two decimals.
        /// </summary>
        private void FormatarGridLinhaRetorno(GridView pViewLinha)
        {
            var _todosOsEnumeradoresEmpresa = this._todosOsEnumeradores.ObterTodos<AdminCreditoStatusEnum>();

            pViewLinha
                .DefinirColunasCom<AdminCreditoRetornoOcorrencia>()
                .IncluirCampo(o => o.Codigo, "Código")
                .ExibirRodape().QuantidadeNoRodape()
                .IncluirCampo(o => o.DataOcorrencia, "Data Ocorrência").ComoData()
                .IncluirCampo(o => o.DataCompromisso, "Data Compromisso").ComoData()
                .IncluirCampo(o => o.ValorCompromisso, "Valor Compromisso").ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.Processado, "Processado").ComoBooleano()
                .IncluirCampo(o => o.SerialDaNf, "Serial da NF").PermitirEdicao()
                .IncluirCampo(o => o.NossoNumero, "Nosso Número").PermitirEdicao()
                .IncluirCampo(o => o.DataVencimento, "Data Vencimento").ComoData()
                .IncluirCampo(o => o.DataEmissao, "Data Emissão").ComoData()
                .IncluirCampo(o => o.OcorrenciaCodigo, "Código Ocorrência")
                .IncluirCampo(o => o.OcorrenciaNome, "Descrição Ocorrência")
                .IncluirCampo(o => o.LogDoProcessamento, "Log do Processamento")
                .IncluirCampo(o => o.InscricaoSacado, "Inscrição Sacado")
                .IncluirCampo(o => o.ParcelaId, "Parcela")
                .IncluirCampo(o => o.StatusEnum, "Status");

            // Adiciona a estilização de linhas
            if (pViewLinha.Name != this.ViewLinhaEmAberto.Name)
            {
                // The rule runs for every painted cell, so all cells of a row get the same colour
                // from that row's occurrence.
                pViewLinha.CustomDrawCell += (s, e) =>
                {
                    if (!(s is GridView view))
                        return;

                    if (!view.IsValidRowHandle(e.RowHandle))
                        return;

                    // Invalid handles and rows whose object is not an occurrence keep their
                    // default appearance.
                    if (!(view.GetRow(e.RowHandle) is AdminCreditoRetornoOcorrencia adminCreditoRetornoOcorrencia))
                        return;
                    // A line is painted red when it was not identified or when it has a processing
                    // log. It is painted green only when it was identified and has no log.
                    if (!adminCreditoRetornoOcorrencia.Identificado || !string.IsNullOrEmpty(adminCreditoRetornoOcorrencia.LogDoProcessamento))
                    {
                        // For example, an identified line with any log text is still red, because
                        // the log test sits in the first branch. The else branch is reached only
                        // when Identificado is true and the log is empty.
                        e.Appearance.BackColor = Color.OrangeRed;
                    }
                    else if (adminCreditoRetornoOcorrencia.Identificado)
                    {
                        e.Appearance.BackColor = Color.LightGreen;
                    }
                };
            }

            // The export menu and row numbering apply to all three lines views, including the open
            // one, which has no colouring.
            pViewLinha.CreateMenuExport();
            pViewLinha.ImprimirNumeroDeLinhas();

        }

        private void PreencheGridRetornoLinha(GridView pViewRetorno, GridView pViewLinha)
        {
            // An empty list is bound first, so a lost focus or an unexpected row type leaves the
            // lines grid empty instead of showing stale lines.
            pViewLinha.GridControl.DataSource = new List<AdminCreditoRetornoOcorrencia>();

            if (!pViewRetorno.IsValidRowHandle(pViewRetorno.FocusedRowHandle))
                return;

            if (!(pViewRetorno.GetFocusedRow() is AdminCreditoRetorno retorno))
                return;

            // Occurrences are fetched from the service on every focus change. Nothing is cached,
            // so focusing the same return again repeats the call.
            pViewLinha.GridControl.DataSource = this._servicoAdminCreditoRetorno.ObterOcorrencias(retorno.Codigo);
            pViewLinha.BestFitColumns();
        }

        /// <summary>
        /// Reloads one returns grid for the selected agreement and the given status. There is no
        /// catch here: exceptions reach the caller only after the finally block has reset the
        /// focus.
        /// </summary>
        private void PreencherRetorno(AdminCreditoRetornoStatusEnum statusEnum, GridView pView)
        {
            try
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                // Unbinding first means the grid stays empty if the agreement is null or the
                // service call throws.
                pView.GridControl.DataSource = null;
                // Without an agreement, only the column fit and the focus reset run.
                if (this._convenioSelecionado != null)
                {
                    // When both date editors are empty, the filter carries only ConvenioId and
                    // StatusEnum.
                    var filtro = new FiltroAdminCreditoRetorno
                    {
                        ConvenioId = this._convenioSelecionado.Codigo,
                        StatusEnum = statusEnum
                    };

                    // DateTime.MinValue means the date editor is empty. Each bound goes into the
                    // filter only when its editor has a date.
                    if (this.txtDataArquivoDe.DateTime != DateTime.MinValue)
                        filtro.DataArquivoDe = this.txtDataArquivoDe.Text.To<DateTime>();
                    // The date is converted from the editor's Text with To<DateTime>, not taken
                    // from its DateTime property, which is only used to detect emptiness.
                    if (this.txtDataArquivoAte.DateTime != DateTime.MinValue)
                        filtro.DataArquivoAte = this.txtDataArquivoAte.Text.To<DateTime>();

                    var lista = this._servicoAdminCreditoRetorno.ObterPor(filtro);
                    // Returns are shown newest first, by descending code.
                    lista = lista.OrderByDescending(s => s.Codigo).ToList();

                    // Example: codes 3, 9 and 5 returned by the service are shown as 9, 5, 3.
                    pView.GridControl.DataSource = lista;
                }

                pView.BestFitColumns();
            }
            finally
            {
                // Reseta o código para nenhum handlerow selecionado
                pView.FocusedRowHandle = -100;
            }
        }

        /// <summary>
        /// Also called directly by cmdProcessar_Click with null sender and arguments, which this
        /// method never reads.
        /// </summary>
        private void cmdListar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.AplicarFiltroRetorno();
            }
            catch (Exception exception)
            {
                this.ShowMensagemOuStatusBarMensagem(exception);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets DialogResult.OK before closing, for callers that opened this form as a dialog.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exception)
            {
                this.ShowMensagemOuStatusBarMensagem(exception);
            }
        }

        /// <summary>
        /// Works only on the focused row of the open returns grid. The selection check runs before
        /// the confirmation and the row type check after it, so the focus reset to a negative
        /// handle in PreencherRetorno counts as no selection here.
        /// </summary>
        private void cmdRemover_Click(object sender, EventArgs e)
        {
            try
            {
                this._permissao.TemPermisssao(Seguranca.AdminCreditoRetRemover);
                // A negative focused handle means no data row is focused.
                if (this.ViewRetornoEmAberto.FocusedRowHandle < 0)
                    throw new Exception("Não há linha selecionada!");
                if (this.MessageBox("Deseja remover permanentimente o registro selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                // A focused row that is not a return exits silently, even though the user has
                // already confirmed.
                if (!(this.ViewRetornoEmAberto.GetRow(this.ViewRetornoEmAberto.FocusedRowHandle) is AdminCreditoRetorno _linhaSelecionada))
                    return;


                this._servicoAdminCreditoRetorno.Remover(_linhaSelecionada);

                this.ShowSucessfullMessage("Operação realizada com sucesso.");
                // Only the open grid is reloaded, because removal acts on open returns only.
                this.PreencherRetorno(AdminCreditoRetornoStatusEnum.EM_ABERTO, this.ViewRetornoEmAberto);
            }
            catch (Exception exception)
            {
                this.ShowMensagemOuStatusBarMensagem(exception);
            }
        }

        private void cmdLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtDataArquivoAte.EditValue = string.Empty;
                this.txtDataArquivoDe.EditValue = string.Empty;
                this.cboStatusRetorno.Select(AdminCreditoRetornoStatusEnum.TODOS.To<int>());
                this.LimparGrids();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Validates the focused open return on a BackgroundWorker while a modal progress form is
        /// shown. Results come back to the UI thread through the captured locals excessao and
        /// idRetornoErro, which are read after ShowDialog returns and again in the finally block.
        /// </summary>
        private void cmdValidade_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can read it. Zero means that no
            // failure was recorded.
            int idRetornoErro = 0;
            try
            {
                this._permissao.TemPermisssao(Seguranca.AdminCreditoRetValidar);
                if (this.ViewRetornoEmAberto.FocusedRowHandle < 0)
                    throw new Exception("Não há linha selecionada!");
                if (this.MessageBox("Deseja validar o arquivo de retorno selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // muda o cursos para em csso
                Cursor.Current = Cursors.WaitCursor;

                // Captured by the DoWork lambda, written on the worker thread and read on the UI
                // thread after the progress dialog closes.
                Exception excessao = null;
                bool houveErro = false;

                // A row that is not a return leaves after the wait cursor was set. The finally
                // block still restores the cursor.
                if (!(this.ViewRetornoEmAberto.GetRow(this.ViewRetornoEmAberto.FocusedRowHandle) is AdminCreditoRetorno
                    retorno))
                    return;

                // The row count of the lines grid sets the size of the progress bar. If no lines
                // are loaded, it starts from an empty list and the total is 0.
                var ocorrencias = this.ViewLinhaEmAberto.DataSource as List<AdminCreditoRetornoOcorrencia> ?? new List<AdminCreditoRetornoOcorrencia>();

                // The worker is handed to the progress form before its flags and handlers are set.
                // RunWorkerAsync is called only after all of them are in place.
                var processReturnBackGround = new BackgroundWorker();
                var statusProcess = new FormBarraDeProgresso(processReturnBackGround, ocorrencias.Count);
                processReturnBackGround.WorkerReportsProgress = true;
                processReturnBackGround.WorkerSupportsCancellation = true;
                // RunWorkerCompleted is raised whether DoWork finished or threw, so the open and
                // validated grids are reloaded after both success and failure.
                processReturnBackGround.RunWorkerCompleted += this.validadeReturnBackGround_RunWorkerCompleted;
                processReturnBackGround.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // The service reports position, total and message, and each report is
                        // forwarded unchanged to the worker's StepProgress.
                        this._servicoAdminCreditoRetorno.ValidarRetorno(retorno, (posicao, total, mensagem) =>
                        {
                            processReturnBackGround.StepProgress(posicao, total, mensagem);
                        });
                    }
                    catch (Exception exception)
                    {
                        // The id is captured on the worker thread. The finally block of this
                        // handler reads it after the progress dialog closes, to flag the return
                        // with ErroProcessamento.
                        idRetornoErro = retorno.Codigo;
                        excessao = exception;
                        houveErro = true;
                    }
                    if (houveErro)
                    {
                        // The return is marked as errored on the worker thread before the
                        // exception is raised again. The new exception keeps only the original
                        // message, not its type or stack trace.
                        this._servicoAdminCreditoRetorno.AtualizarStatusRetornoComoErro(retorno);

                        // BackgroundWorker catches this and passes it to RunWorkerCompleted as
                        // e.Error. The completion handler does not read e.Error, so the UI thread
                        // reports the original excessao instead.
                        throw new Exception(excessao.Message);
                    }
                };
                processReturnBackGround.RunWorkerAsync();
                // ShowDialog blocks until the progress form closes. The worker's
                // RunWorkerCompleted handler reloads the open and validated grids.
                statusProcess.ShowDialog(this);
                // Rethrows the original exception captured on the worker, so the catch below shows
                // the service's own error.
                if (excessao != null)
                    throw excessao;

                this.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                this.ShowMensagemOuStatusBarMensagem(exception);
            } finally {

                // A positive id is set only when validation failed. The return is reloaded by id
                // before it is flagged, so the flag is written onto fresh data rather than the
                // grid row.
                if (idRetornoErro > 0) {
                    var retorno = this._servicoAdminCreditoRetorno.ObterPor(idRetornoErro);
                    retorno.ErroProcessamento = true;
                    this._servicoAdminCreditoRetorno.Atualizar(retorno);
                }                

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirrors validation for the focused validated return and its lines grid. The finally
        /// block relists through cmdListar_Click on every path, including when the user answers No
        /// or no row is focused.
        /// </summary>
        private void cmdProcessar_Click(object sender, EventArgs e)
        {
            try
            {
                this._permissao.TemPermisssao(Seguranca.AdminCreditoRetProcessar);
                if (this.ViewRetornoValidado.FocusedRowHandle < 0)
                    throw new Exception("Não há linha selecionada!");
                if (this.MessageBox("Deseja processar os arquivos de retornos selecionados? Depois de realizado não poderá ser cancelado.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                Cursor.Current = Cursors.WaitCursor;

                Exception excessao = null;
                bool houveErro = false;
                if (!(this.ViewRetornoValidado.GetRow(this.ViewRetornoValidado.FocusedRowHandle) is AdminCreditoRetorno
                    retorno))
                    return;

                var processReturnBackGround = new BackgroundWorker();

                // For example, 40 loaded occurrences pass 40 to FormBarraDeProgresso, and no
                // loaded lines pass 0.
                var ocorrencias = this.ViewLinhaValidado.DataSource as List<AdminCreditoRetornoOcorrencia> ?? new List<AdminCreditoRetornoOcorrencia>();

                var statusProcess = new FormBarraDeProgresso(processReturnBackGround, ocorrencias.Count);
                processReturnBackGround.WorkerReportsProgress = true;
                processReturnBackGround.WorkerSupportsCancellation = true;
                // Reloads the validated and processed grids when the worker ends. The finally
                // block below then reloads again according to the status filter.
                processReturnBackGround.RunWorkerCompleted += this.processReturnBackGround_RunWorkerCompleted;
                // Unlike validation, no error id is recorded here. Failure is reported only
                // through AtualizarStatusRetornoComoErro and the exception stored in excessao.
                processReturnBackGround.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        this._servicoAdminCreditoRetorno.ProcessarRetorno(retorno, (posicao, total, mensagem) =>
                        {
                            processReturnBackGround.StepProgress(posicao, total, mensagem);
                        });
                        this.ShowSucessfullMessage("Operação realizada com sucesso.");
                    }
                    catch (Exception exception)
                    {
                        excessao = exception;
                        houveErro = true;
                    }
                    if (houveErro)
                    {
                        this._servicoAdminCreditoRetorno.AtualizarStatusRetornoComoErro(retorno);
                        throw new Exception(excessao.Message);
                    }
                };
                processReturnBackGround.RunWorkerAsync();
                statusProcess.ShowDialog(this);  
                // The error caught on the worker is rethrown here on the UI thread, so it reaches
                // ShowMensagemOuStatusBarMensagem below.
                if (excessao != null)
                    throw excessao;

            }
            catch (Exception exception)
            {
                this.ShowMensagemOuStatusBarMensagem(exception);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // The list is refreshed on success, failure or when the user answers No, using the
                // current filter.
                this.cmdListar_Click(null, null);
            }
        }

        /// <summary>
        /// Cancels validation of the focused validated return after confirmation. The same
        /// selection, confirmation and row type checks as removal apply, but against the validated
        /// grid.
        /// </summary>
        private void cmdCancelarValidacao_Click(object sender, EventArgs e)
        {
            try
            {
                this._permissao.TemPermisssao(Seguranca.AdminCreditoRetCancelar);
                if (this.ViewRetornoValidado.FocusedRowHandle < 0)
                    throw new Exception("Não há linha selecionada");
                if (this.MessageBox("Deseja cancelar o arquivo de retorno selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                if (!(this.ViewRetornoValidado.GetRow(this.ViewRetornoValidado.FocusedRowHandle) is AdminCreditoRetorno
                    _linhaSelecionada))
                    return;


                this._servicoAdminCreditoRetorno.CancelarValidacao(_linhaSelecionada);
                this.ShowSucessfullMessage("Operação realizada com sucesso.");
                // Cancelling sends the return back to open, so both the validated and the open
                // grids are reloaded.
                this.PreencherRetorno(AdminCreditoRetornoStatusEnum.VALIDADO, this.ViewRetornoValidado);
                this.PreencherRetorno(AdminCreditoRetornoStatusEnum.EM_ABERTO, this.ViewRetornoEmAberto);
            }
            catch (Exception exception)
            {
                this.ShowMensagemOuStatusBarMensagem(exception);
            }
        }

        /// <summary>
        /// Opens the agreement form for the selected agreement as a non-modal window. Nothing here
        /// reloads this form or _convenioSelecionado when that window closes.
        /// </summary>
        private void convenioLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._convenioSelecionado == null)
                    return;

                var convenioAdmCred =
                    new FormAdminCreditoConvenio(this._convenioSelecionado);
                convenioAdmCred.Show();
            }
            catch (Exception exception)
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long,
                    Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
        }

        private void cboConvenio_OnSelectedValueChanged(object sender, EventArgs e)
        {
            // Only the agreement combo is expected as sender. Anything else leaves the grids and
            // the menu untouched.
            if (!(sender is Obberel.UI.ComboBox)) return;

            // Apaga os grids para evitar mistura de dados
            this.LimparGrids();

            // Busca o convenio selecionado e armazena em memoria
            var convenioId = (this.cboConvenio.Selected.Value ?? (object)0).To<int>();
            // The agreement is fetched again from the service instead of being taken from
            // _convenioAdminCredito, so the menu is built from its current layouts.
            this._convenioSelecionado = this._servicoDeConvenioAdminCredito.ObterPor(convenioId);
            // If this throws, for example for an agreement with no importable layout,
            // _convenioSelecionado already holds the new agreement and AddMenu already holds a
            // new, empty menu.
            this.CriarMenusParaNovosRetornos(this._convenioSelecionado);
        }

        /// <summary>
        /// Clears both lines grids, because the return they showed may have changed state. It then
        /// reloads the two returns grids that validation affects.
        /// </summary>
        private void validadeReturnBackGround_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Limpa os grids e recarrega os retornos
            this.grdLinhaEmAberto.DataSource = null;
            // The early return below leaves the returns grids as they were, while both lines grids
            // are already unbound.
            this.grdLinhaValidado.DataSource = null;

            if (this._convenioSelecionado == null)
                return;

            this.PreencherRetorno(AdminCreditoRetornoStatusEnum.EM_ABERTO, this.ViewRetornoEmAberto);
            this.PreencherRetorno(AdminCreditoRetornoStatusEnum.VALIDADO, this.ViewRetornoValidado);
        }

        /// <summary>
        /// Among the lines grids, only grdLinhaEmAberto is unbound directly here. The reload below
        /// covers the validated and processed returns grids that processing affects.
        /// </summary>
        private void processReturnBackGround_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Limpa os grids e recarrega os retornos
            this.grdRetornoValidado.DataSource = null;
            // The validated returns grid is cleared before the reload, so a failed reload does not
            // leave processed returns listed as validated.
            this.grdLinhaEmAberto.DataSource = null;

            if (this._convenioSelecionado == null)
                return;

            this.PreencherRetorno(AdminCreditoRetornoStatusEnum.VALIDADO, this.ViewRetornoValidado);
            this.PreencherRetorno(AdminCreditoRetornoStatusEnum.PROCESSADO, this.ViewRetornoProcessado);
        }

        private void ShowMensagemOuStatusBarMensagem(Exception exception)
        {
            // Se não for Hosted exibe a mensagem como popup, caso contrario mostra o status na barra do sap
            if (!Connection.Instance.ConnectionParameter.IsHostedEnvironment)
            {
                this.ShowMessageError(exception);
            }
            else
            {
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long,
                    Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
        }

        #endregion

        #region [ Overrides ]

        /// <summary>
        /// Disposes the components container when it exists, then lets the base form dispose itself
        /// and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region [ Designer ]

        /// <summary>
        /// Lays out the filter bar above a three-page tab control. Each page holds a split
        /// container with a returns grid, and its action panel where there is one, above the lines
        /// grid. The page order open, validated, processed is what AplicarFiltroRetorno's index
        /// arithmetic relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDataArquivoAte = new Obberel.UI.EditDateTime();
            this.txtDataArquivoDe = new Obberel.UI.EditDateTime();
            this.staticText7 = new Obberel.UI.StaticText();
            this.staticText8 = new Obberel.UI.StaticText();
            this.cmdLimpar = new Obberel.UI.Button();
            this.cmdListar = new Obberel.UI.Button();
            this.convenioLinkedButton = new Obberel.UI.LinkedButton();
            this.cboStatusRetorno = new Obberel.UI.ComboBox();
            this.cboConvenio = new Obberel.UI.ComboBox();
            this.staticText1 = new Obberel.UI.StaticText();
            this.lblConvenio = new Obberel.UI.StaticText();
            this.cmdOK = new Obberel.UI.Button();
            this.tabelaControleRetorno = new Obberel.UI.TabControl();
            this.tblOpened = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer2 = new Obberel.UI.SpliContainer();
            this.grdRetornoEmAberto = new Obberel.UI.DataGrid();
            this.ViewRetornoEmAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdRemove = new Obberel.UI.Button();
            this.cmdValidade = new Obberel.UI.Button();
            this.cmdAdd = new Obberel.UI.Button();
            this.grdLinhaEmAberto = new Obberel.UI.DataGrid();
            this.ViewLinhaEmAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tblValidated = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer1 = new Obberel.UI.SpliContainer();
            this.grdRetornoValidado = new Obberel.UI.DataGrid();
            this.ViewRetornoValidado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdCancelarValidacao = new Obberel.UI.Button();
            this.cmdProcessar = new Obberel.UI.Button();
            this.grdLinhaValidado = new Obberel.UI.DataGrid();
            this.ViewLinhaValidado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ViewOccrReason = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnUpdate = new System.Windows.Forms.Panel();
            this.tblProcessed = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer3 = new Obberel.UI.SpliContainer();
            this.grdRetornoProcessado = new Obberel.UI.DataGrid();
            this.ViewRetornoProcessado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdLinhaProcessado = new Obberel.UI.DataGrid();
            this.ViewLinhaProcessado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataArquivoAte.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataArquivoAte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataArquivoDe.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataArquivoDe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatusRetorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConvenio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabelaControleRetorno)).BeginInit();
            this.tabelaControleRetorno.SuspendLayout();
            this.tblOpened.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel1)).BeginInit();
            this.spliContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel2)).BeginInit();
            this.spliContainer2.Panel2.SuspendLayout();
            this.spliContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRetornoEmAberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewRetornoEmAberto)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhaEmAberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhaEmAberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tblValidated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel1)).BeginInit();
            this.spliContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel2)).BeginInit();
            this.spliContainer1.Panel2.SuspendLayout();
            this.spliContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRetornoValidado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewRetornoValidado)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhaValidado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhaValidado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccrReason)).BeginInit();
            this.tblProcessed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel1)).BeginInit();
            this.spliContainer3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel2)).BeginInit();
            this.spliContainer3.Panel2.SuspendLayout();
            this.spliContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRetornoProcessado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewRetornoProcessado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhaProcessado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhaProcessado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDataArquivoAte
            // 
            this.txtDataArquivoAte.DataSourceInformation = null;
            this.txtDataArquivoAte.EditValue = null;
            this.txtDataArquivoAte.Location = new System.Drawing.Point(367, 29);
            this.txtDataArquivoAte.Name = "txtDataArquivoAte";
            this.txtDataArquivoAte.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDataArquivoAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataArquivoAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtDataArquivoAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataArquivoAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtDataArquivoAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataArquivoAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDataArquivoAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataArquivoAte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataArquivoAte.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDataArquivoAte.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDataArquivoAte.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtDataArquivoAte.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txtDataArquivoAte.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            this.txtDataArquivoAte.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtDataArquivoAte.Size = new System.Drawing.Size(131, 20);
            this.txtDataArquivoAte.TabIndex = 98;
            // 
            // txtDataArquivoDe
            // 
            this.txtDataArquivoDe.DataSourceInformation = null;
            this.txtDataArquivoDe.EditValue = null;
            this.txtDataArquivoDe.Location = new System.Drawing.Point(136, 29);
            this.txtDataArquivoDe.Name = "txtDataArquivoDe";
            this.txtDataArquivoDe.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDataArquivoDe.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataArquivoDe.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtDataArquivoDe.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataArquivoDe.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtDataArquivoDe.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataArquivoDe.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDataArquivoDe.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDataArquivoDe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDataArquivoDe.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDataArquivoDe.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDataArquivoDe.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtDataArquivoDe.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txtDataArquivoDe.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            this.txtDataArquivoDe.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtDataArquivoDe.Size = new System.Drawing.Size(131, 20);
            this.txtDataArquivoDe.TabIndex = 97;
            // 
            // staticText7
            // 
            this.staticText7.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText7.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText7.LinkedTo = this.txtDataArquivoAte;
            this.staticText7.Location = new System.Drawing.Point(273, 29);
            this.staticText7.Name = "staticText7";
            this.staticText7.Size = new System.Drawing.Size(94, 20);
            this.staticText7.TabIndex = 96;
            this.staticText7.Text = "Até";
            // 
            // staticText8
            // 
            this.staticText8.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText8.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText8.LinkedTo = this.txtDataArquivoDe;
            this.staticText8.Location = new System.Drawing.Point(16, 29);
            this.staticText8.Name = "staticText8";
            this.staticText8.Size = new System.Drawing.Size(120, 20);
            this.staticText8.TabIndex = 95;
            this.staticText8.Text = "Data do Arquivo";
            // 
            // cmdLimpar
            // 
            this.cmdLimpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLimpar.Location = new System.Drawing.Point(730, 42);
            this.cmdLimpar.Name = "cmdLimpar";
            this.cmdLimpar.Size = new System.Drawing.Size(75, 21);
            this.cmdLimpar.TabIndex = 94;
            this.cmdLimpar.Text = "Limpar";
            this.cmdLimpar.Click += new System.EventHandler(this.cmdLimpar_Click);
            // 
            // cmdListar
            // 
            this.cmdListar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdListar.Location = new System.Drawing.Point(730, 17);
            this.cmdListar.Name = "cmdListar";
            this.cmdListar.Size = new System.Drawing.Size(75, 21);
            this.cmdListar.TabIndex = 93;
            this.cmdListar.Text = "Listar";
            this.cmdListar.Click += new System.EventHandler(this.cmdListar_Click);
            // 
            // convenioLinkedButton
            // 
            this.convenioLinkedButton.LinkedTo = null;
            this.convenioLinkedButton.Location = new System.Drawing.Point(116, 12);
            this.convenioLinkedButton.Name = "convenioLinkedButton";
            this.convenioLinkedButton.Size = new System.Drawing.Size(16, 11);
            this.convenioLinkedButton.TabIndex = 92;
            this.convenioLinkedButton.Text = "linkedButton1";
            this.convenioLinkedButton.Click += new System.EventHandler(this.convenioLinkedButton_Click);
            // 
            // cboStatusRetorno
            // 
            this.cboStatusRetorno.DataSourceInformation = null;
            this.cboStatusRetorno.Location = new System.Drawing.Point(136, 50);
            this.cboStatusRetorno.Name = "cboStatusRetorno";
            this.cboStatusRetorno.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboStatusRetorno.Properties.Appearance.Options.UseFont = true;
            this.cboStatusRetorno.Properties.AutoHeight = false;
            this.cboStatusRetorno.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboStatusRetorno.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboStatusRetorno.ShowTextCombo = Obberel.UI.eShowTextCombo.Description;
            this.cboStatusRetorno.Size = new System.Drawing.Size(362, 16);
            this.cboStatusRetorno.TabIndex = 90;
            this.cboStatusRetorno.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cboConvenio
            // 
            this.cboConvenio.DataSourceInformation = null;
            this.cboConvenio.Location = new System.Drawing.Point(136, 11);
            this.cboConvenio.Name = "cboConvenio";
            this.cboConvenio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboConvenio.Properties.Appearance.Options.UseFont = true;
            this.cboConvenio.Properties.AutoHeight = false;
            this.cboConvenio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboConvenio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboConvenio.ShowTextCombo = Obberel.UI.eShowTextCombo.Description;
            this.cboConvenio.Size = new System.Drawing.Size(362, 16);
            this.cboConvenio.TabIndex = 91;
            this.cboConvenio.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText1.LinkedTo = this.cboStatusRetorno;
            this.staticText1.Location = new System.Drawing.Point(16, 50);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(120, 16);
            this.staticText1.TabIndex = 88;
            this.staticText1.Text = "Status do Retorno";
            // 
            // lblConvenio
            // 
            this.lblConvenio.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConvenio.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblConvenio.LinkedTo = this.cboConvenio;
            this.lblConvenio.Location = new System.Drawing.Point(16, 11);
            this.lblConvenio.Name = "lblConvenio";
            this.lblConvenio.Size = new System.Drawing.Size(120, 16);
            this.lblConvenio.TabIndex = 89;
            this.lblConvenio.Text = "Convênio";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(13, 505);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 21);
            this.cmdOK.TabIndex = 87;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // tabelaControleRetorno
            // 
            this.tabelaControleRetorno.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabelaControleRetorno.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabelaControleRetorno.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabelaControleRetorno.Location = new System.Drawing.Point(13, 79);
            this.tabelaControleRetorno.Name = "tabelaControleRetorno";
            this.tabelaControleRetorno.SelectedTabPage = this.tblOpened;
            this.tabelaControleRetorno.Size = new System.Drawing.Size(804, 420);
            this.tabelaControleRetorno.TabIndex = 86;
            this.tabelaControleRetorno.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tblOpened,
            this.tblValidated,
            this.tblProcessed});
            this.tabelaControleRetorno.TabPageWidth = 100;
            // 
            // tblOpened
            // 
            this.tblOpened.Controls.Add(this.spliContainer2);
            this.tblOpened.Name = "tblOpened";
            this.tblOpened.Padding = new System.Windows.Forms.Padding(3);
            this.tblOpened.Size = new System.Drawing.Size(797, 393);
            this.tblOpened.Text = "Em Aberto";
            // 
            // spliContainer2
            // 
            this.spliContainer2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer2.Horizontal = false;
            this.spliContainer2.Location = new System.Drawing.Point(3, 3);
            this.spliContainer2.Name = "spliContainer2";
            this.spliContainer2.Panel1.Controls.Add(this.grdRetornoEmAberto);
            this.spliContainer2.Panel1.Controls.Add(this.panel1);
            this.spliContainer2.Panel1.Text = "Panel1";
            this.spliContainer2.Panel2.Controls.Add(this.grdLinhaEmAberto);
            this.spliContainer2.Panel2.Text = "Panel2";
            this.spliContainer2.Size = new System.Drawing.Size(791, 387);
            this.spliContainer2.SplitterPosition = 184;
            this.spliContainer2.TabIndex = 13;
            this.spliContainer2.Text = "spliContainer2";
            // 
            // grdRetornoEmAberto
            // 
            this.grdRetornoEmAberto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRetornoEmAberto.DontSavePosition = false;
            this.grdRetornoEmAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdRetornoEmAberto.Location = new System.Drawing.Point(0, 0);
            this.grdRetornoEmAberto.MainView = this.ViewRetornoEmAberto;
            this.grdRetornoEmAberto.Name = "grdRetornoEmAberto";
            this.grdRetornoEmAberto.Size = new System.Drawing.Size(791, 155);
            this.grdRetornoEmAberto.TabIndex = 1;
            this.grdRetornoEmAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewRetornoEmAberto});
            // 
            // ViewRetornoEmAberto
            // 
            this.ViewRetornoEmAberto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoEmAberto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoEmAberto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoEmAberto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoEmAberto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoEmAberto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoEmAberto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoEmAberto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoEmAberto.DetailHeight = 323;
            this.ViewRetornoEmAberto.GridControl = this.grdRetornoEmAberto;
            this.ViewRetornoEmAberto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewRetornoEmAberto.Name = "ViewRetornoEmAberto";
            this.ViewRetornoEmAberto.OptionsDetail.EnableMasterViewMode = false;
            this.ViewRetornoEmAberto.OptionsDetail.SmartDetailExpand = false;
            this.ViewRetornoEmAberto.OptionsView.ColumnAutoWidth = false;
            this.ViewRetornoEmAberto.OptionsView.ShowGroupPanel = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdRemove);
            this.panel1.Controls.Add(this.cmdValidade);
            this.panel1.Controls.Add(this.cmdAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 155);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(791, 29);
            this.panel1.TabIndex = 0;
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemove.Location = new System.Drawing.Point(631, 4);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 21);
            this.cmdRemove.TabIndex = 5;
            this.cmdRemove.Text = "Remover";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemover_Click);
            // 
            // cmdValidade
            // 
            this.cmdValidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdValidade.Location = new System.Drawing.Point(712, 4);
            this.cmdValidade.Name = "cmdValidade";
            this.cmdValidade.Size = new System.Drawing.Size(75, 21);
            this.cmdValidade.TabIndex = 4;
            this.cmdValidade.Text = "Validar";
            this.cmdValidade.Click += new System.EventHandler(this.cmdValidade_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.Location = new System.Drawing.Point(550, 4);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 21);
            this.cmdAdd.TabIndex = 3;
            this.cmdAdd.Text = "Novo";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // grdLinhaEmAberto
            // 
            this.grdLinhaEmAberto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhaEmAberto.DontSavePosition = false;
            this.grdLinhaEmAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLinhaEmAberto.Location = new System.Drawing.Point(0, 0);
            this.grdLinhaEmAberto.MainView = this.ViewLinhaEmAberto;
            this.grdLinhaEmAberto.Name = "grdLinhaEmAberto";
            this.grdLinhaEmAberto.Size = new System.Drawing.Size(791, 197);
            this.grdLinhaEmAberto.TabIndex = 1;
            this.grdLinhaEmAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewLinhaEmAberto,
            this.gridView2});
            // 
            // ViewLinhaEmAberto
            // 
            this.ViewLinhaEmAberto.DetailHeight = 323;
            this.ViewLinhaEmAberto.GridControl = this.grdLinhaEmAberto;
            this.ViewLinhaEmAberto.Name = "ViewLinhaEmAberto";
            this.ViewLinhaEmAberto.OptionsDetail.AllowZoomDetail = false;
            this.ViewLinhaEmAberto.OptionsDetail.EnableMasterViewMode = false;
            this.ViewLinhaEmAberto.OptionsDetail.ShowDetailTabs = false;
            this.ViewLinhaEmAberto.OptionsDetail.SmartDetailExpand = false;
            this.ViewLinhaEmAberto.OptionsSelection.MultiSelect = true;
            this.ViewLinhaEmAberto.OptionsView.ColumnAutoWidth = false;
            this.ViewLinhaEmAberto.OptionsView.ShowGroupPanel = false;
            this.ViewLinhaEmAberto.OptionsView.ShowIndicator = false;
            // 
            // gridView2
            // 
            this.gridView2.DetailHeight = 323;
            this.gridView2.GridControl = this.grdLinhaEmAberto;
            this.gridView2.Name = "gridView2";
            // 
            // tblValidated
            // 
            this.tblValidated.Controls.Add(this.spliContainer1);
            this.tblValidated.Name = "tblValidated";
            this.tblValidated.Padding = new System.Windows.Forms.Padding(3);
            this.tblValidated.Size = new System.Drawing.Size(797, 393);
            this.tblValidated.Text = "Validados";
            // 
            // spliContainer1
            // 
            this.spliContainer1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new System.Drawing.Point(3, 3);
            this.spliContainer1.Name = "spliContainer1";
            this.spliContainer1.Panel1.Controls.Add(this.grdRetornoValidado);
            this.spliContainer1.Panel1.Controls.Add(this.panel2);
            this.spliContainer1.Panel1.Text = "Panel1";
            this.spliContainer1.Panel2.Controls.Add(this.grdLinhaValidado);
            this.spliContainer1.Panel2.Controls.Add(this.pnUpdate);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new System.Drawing.Size(791, 387);
            this.spliContainer1.SplitterPosition = 183;
            this.spliContainer1.TabIndex = 5;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // grdRetornoValidado
            // 
            this.grdRetornoValidado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRetornoValidado.DontSavePosition = false;
            this.grdRetornoValidado.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdRetornoValidado.Location = new System.Drawing.Point(0, 0);
            this.grdRetornoValidado.MainView = this.ViewRetornoValidado;
            this.grdRetornoValidado.Name = "grdRetornoValidado";
            this.grdRetornoValidado.Size = new System.Drawing.Size(791, 158);
            this.grdRetornoValidado.TabIndex = 4;
            this.grdRetornoValidado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewRetornoValidado});
            // 
            // ViewRetornoValidado
            // 
            this.ViewRetornoValidado.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoValidado.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoValidado.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoValidado.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoValidado.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoValidado.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoValidado.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoValidado.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoValidado.DetailHeight = 323;
            this.ViewRetornoValidado.GridControl = this.grdRetornoValidado;
            this.ViewRetornoValidado.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewRetornoValidado.Name = "ViewRetornoValidado";
            this.ViewRetornoValidado.OptionsDetail.EnableMasterViewMode = false;
            this.ViewRetornoValidado.OptionsView.ColumnAutoWidth = false;
            this.ViewRetornoValidado.OptionsView.ShowGroupPanel = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdCancelarValidacao);
            this.panel2.Controls.Add(this.cmdProcessar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 158);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(791, 25);
            this.panel2.TabIndex = 0;
            // 
            // cmdCancelarValidacao
            // 
            this.cmdCancelarValidacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancelarValidacao.Location = new System.Drawing.Point(712, 2);
            this.cmdCancelarValidacao.Name = "cmdCancelarValidacao";
            this.cmdCancelarValidacao.Size = new System.Drawing.Size(75, 21);
            this.cmdCancelarValidacao.TabIndex = 7;
            this.cmdCancelarValidacao.Text = "Cancelar";
            this.cmdCancelarValidacao.Click += new System.EventHandler(this.cmdCancelarValidacao_Click);
            // 
            // cmdProcessar
            // 
            this.cmdProcessar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcessar.Location = new System.Drawing.Point(631, 2);
            this.cmdProcessar.Name = "cmdProcessar";
            this.cmdProcessar.Size = new System.Drawing.Size(75, 21);
            this.cmdProcessar.TabIndex = 6;
            this.cmdProcessar.Text = "Processar";
            this.cmdProcessar.Click += new System.EventHandler(this.cmdProcessar_Click);
            // 
            // grdLinhaValidado
            // 
            this.grdLinhaValidado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhaValidado.DontSavePosition = false;
            this.grdLinhaValidado.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLinhaValidado.Location = new System.Drawing.Point(0, 0);
            this.grdLinhaValidado.MainView = this.ViewLinhaValidado;
            this.grdLinhaValidado.Name = "grdLinhaValidado";
            this.grdLinhaValidado.Size = new System.Drawing.Size(791, 173);
            this.grdLinhaValidado.TabIndex = 13;
            this.grdLinhaValidado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewLinhaValidado,
            this.ViewOccrReason});
            // 
            // ViewLinhaValidado
            // 
            this.ViewLinhaValidado.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewLinhaValidado.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhaValidado.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewLinhaValidado.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhaValidado.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewLinhaValidado.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhaValidado.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewLinhaValidado.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhaValidado.DetailHeight = 323;
            this.ViewLinhaValidado.GridControl = this.grdLinhaValidado;
            this.ViewLinhaValidado.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewLinhaValidado.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "")});
            this.ViewLinhaValidado.Name = "ViewLinhaValidado";
            this.ViewLinhaValidado.OptionsDetail.EnableMasterViewMode = false;
            this.ViewLinhaValidado.OptionsView.ColumnAutoWidth = false;
            this.ViewLinhaValidado.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.ViewLinhaValidado.OptionsView.ShowGroupPanel = false;
            // 
            // ViewOccrReason
            // 
            this.ViewOccrReason.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewOccrReason.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewOccrReason.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewOccrReason.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewOccrReason.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.DetailHeight = 323;
            this.ViewOccrReason.GridControl = this.grdLinhaValidado;
            this.ViewOccrReason.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewOccrReason.Name = "ViewOccrReason";
            // 
            // pnUpdate
            // 
            this.pnUpdate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnUpdate.Location = new System.Drawing.Point(0, 173);
            this.pnUpdate.Name = "pnUpdate";
            this.pnUpdate.Size = new System.Drawing.Size(791, 25);
            this.pnUpdate.TabIndex = 14;
            // 
            // tblProcessed
            // 
            this.tblProcessed.Controls.Add(this.spliContainer3);
            this.tblProcessed.Name = "tblProcessed";
            this.tblProcessed.Size = new System.Drawing.Size(797, 393);
            this.tblProcessed.Text = "Processados";
            // 
            // spliContainer3
            // 
            this.spliContainer3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer3.Horizontal = false;
            this.spliContainer3.Location = new System.Drawing.Point(0, 0);
            this.spliContainer3.Name = "spliContainer3";
            this.spliContainer3.Panel1.Controls.Add(this.grdRetornoProcessado);
            this.spliContainer3.Panel1.Text = "Panel1";
            this.spliContainer3.Panel2.Controls.Add(this.grdLinhaProcessado);
            this.spliContainer3.Panel2.Text = "Panel2";
            this.spliContainer3.Size = new System.Drawing.Size(797, 393);
            this.spliContainer3.SplitterPosition = 189;
            this.spliContainer3.TabIndex = 17;
            this.spliContainer3.Text = "spliContainer3";
            // 
            // grdRetornoProcessado
            // 
            this.grdRetornoProcessado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRetornoProcessado.DontSavePosition = false;
            this.grdRetornoProcessado.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdRetornoProcessado.Location = new System.Drawing.Point(0, 0);
            this.grdRetornoProcessado.MainView = this.ViewRetornoProcessado;
            this.grdRetornoProcessado.Name = "grdRetornoProcessado";
            this.grdRetornoProcessado.Size = new System.Drawing.Size(797, 189);
            this.grdRetornoProcessado.TabIndex = 18;
            this.grdRetornoProcessado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewRetornoProcessado});
            // 
            // ViewRetornoProcessado
            // 
            this.ViewRetornoProcessado.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoProcessado.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoProcessado.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewRetornoProcessado.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewRetornoProcessado.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoProcessado.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoProcessado.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewRetornoProcessado.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewRetornoProcessado.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoProcessado.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoProcessado.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewRetornoProcessado.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewRetornoProcessado.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRetornoProcessado.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRetornoProcessado.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ViewRetornoProcessado.Appearance.SelectedRow.Options.UseForeColor = true;
            this.ViewRetornoProcessado.DetailHeight = 323;
            this.ViewRetornoProcessado.GridControl = this.grdRetornoProcessado;
            this.ViewRetornoProcessado.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewRetornoProcessado.Name = "ViewRetornoProcessado";
            this.ViewRetornoProcessado.OptionsDetail.EnableMasterViewMode = false;
            this.ViewRetornoProcessado.OptionsView.ColumnAutoWidth = false;
            this.ViewRetornoProcessado.OptionsView.ShowGroupPanel = false;
            // 
            // grdLinhaProcessado
            // 
            this.grdLinhaProcessado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhaProcessado.DontSavePosition = false;
            this.grdLinhaProcessado.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLinhaProcessado.Location = new System.Drawing.Point(0, 0);
            this.grdLinhaProcessado.MainView = this.ViewLinhaProcessado;
            this.grdLinhaProcessado.Name = "grdLinhaProcessado";
            this.grdLinhaProcessado.Size = new System.Drawing.Size(797, 198);
            this.grdLinhaProcessado.TabIndex = 13;
            this.grdLinhaProcessado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewLinhaProcessado});
            // 
            // ViewLinhaProcessado
            // 
            this.ViewLinhaProcessado.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewLinhaProcessado.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhaProcessado.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewLinhaProcessado.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewLinhaProcessado.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewLinhaProcessado.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhaProcessado.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewLinhaProcessado.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewLinhaProcessado.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewLinhaProcessado.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhaProcessado.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewLinhaProcessado.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewLinhaProcessado.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewLinhaProcessado.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhaProcessado.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ViewLinhaProcessado.Appearance.SelectedRow.Options.UseForeColor = true;
            this.ViewLinhaProcessado.DetailHeight = 323;
            this.ViewLinhaProcessado.GridControl = this.grdLinhaProcessado;
            this.ViewLinhaProcessado.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewLinhaProcessado.Name = "ViewLinhaProcessado";
            this.ViewLinhaProcessado.OptionsDetail.EnableMasterViewMode = false;
            this.ViewLinhaProcessado.OptionsView.ColumnAutoWidth = false;
            this.ViewLinhaProcessado.OptionsView.ShowGroupPanel = false;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // FormRetornoAdminCredito
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 537);
            this.Controls.Add(this.txtDataArquivoAte);
            this.Controls.Add(this.txtDataArquivoDe);
            this.Controls.Add(this.staticText7);
            this.Controls.Add(this.staticText8);
            this.Controls.Add(this.cmdLimpar);
            this.Controls.Add(this.cmdListar);
            this.Controls.Add(this.convenioLinkedButton);
            this.Controls.Add(this.cboStatusRetorno);
            this.Controls.Add(this.cboConvenio);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.lblConvenio);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tabelaControleRetorno);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormRetornoAdminCredito";
            this.Text = "Retorno de Administração de Crédito";
            ((System.ComponentModel.ISupportInitialize)(this.txtDataArquivoAte.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataArquivoAte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataArquivoDe.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataArquivoDe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatusRetorno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConvenio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabelaControleRetorno)).EndInit();
            this.tabelaControleRetorno.ResumeLayout(false);
            this.tblOpened.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel1)).EndInit();
            this.spliContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel2)).EndInit();
            this.spliContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).EndInit();
            this.spliContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRetornoEmAberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewRetornoEmAberto)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhaEmAberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhaEmAberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tblValidated.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel1)).EndInit();
            this.spliContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel2)).EndInit();
            this.spliContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRetornoValidado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewRetornoValidado)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhaValidado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhaValidado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccrReason)).EndInit();
            this.tblProcessed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel1)).EndInit();
            this.spliContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel2)).EndInit();
            this.spliContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3)).EndInit();
            this.spliContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRetornoProcessado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewRetornoProcessado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhaProcessado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhaProcessado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Upper date bound of the filter. Its mask accepts day/month/year with a two or four digit
        /// year and allows blank input.
        /// </summary>
        private Obberel.UI.EditDateTime txtDataArquivoAte;
        /// <summary>
        /// Lower date bound, with the same mask as the upper bound. PreencherRetorno adds it to the
        /// filter only when the editor has a date.
        /// </summary>
        private Obberel.UI.EditDateTime txtDataArquivoDe;
        private Obberel.UI.StaticText staticText7;
        private Obberel.UI.StaticText staticText8;
        private Obberel.UI.Button cmdLimpar;
        private Obberel.UI.Button cmdListar;
        private Obberel.UI.LinkedButton convenioLinkedButton;
        private Obberel.UI.ComboBox cboStatusRetorno;
        /// <summary>
        /// Agreement combo keyed by Codigo. Changing it clears the returns grids, refetches the
        /// agreement and rebuilds AddMenu.
        /// </summary>
        private Obberel.UI.ComboBox cboConvenio;
        /// <summary>
        /// This menu is rebuilt every time the agreement changes, with one item per allowed active
        /// layout.
        /// </summary>
        private ContextMenuStrip AddMenu { get; set; }
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText lblConvenio;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.TabControl tabelaControleRetorno;
        private DevExpress.XtraTab.XtraTabPage tblOpened;
        private Obberel.UI.SpliContainer spliContainer2;
        private Obberel.UI.DataGrid grdRetornoEmAberto;
        private GridView ViewRetornoEmAberto;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.Button cmdRemove;
        private Obberel.UI.Button cmdValidade;
        private Obberel.UI.Button cmdAdd;
        private Obberel.UI.DataGrid grdLinhaEmAberto;
        private GridView ViewLinhaEmAberto;
        private GridView gridView2;
        private DevExpress.XtraTab.XtraTabPage tblValidated;
        private Obberel.UI.SpliContainer spliContainer1;
        private Obberel.UI.DataGrid grdRetornoValidado;
        private GridView ViewRetornoValidado;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.Button cmdCancelarValidacao;
        private Obberel.UI.Button cmdProcessar;
        private Obberel.UI.DataGrid grdLinhaValidado;
        private GridView ViewLinhaValidado;
        private GridView ViewOccrReason;
        private System.Windows.Forms.Panel pnUpdate;
        private DevExpress.XtraTab.XtraTabPage tblProcessed;
        private Obberel.UI.SpliContainer spliContainer3;
        private Obberel.UI.DataGrid grdRetornoProcessado;
        private GridView ViewRetornoProcessado;
        private Obberel.UI.DataGrid grdLinhaProcessado;
        private GridView ViewLinhaProcessado;
        private GridView gridView1;
        private ITodosOsEnumeradores _todosOsEnumeradores;
        private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private IServicoAdminCreditoRetorno _servicoAdminCreditoRetorno;
        private IServicoDeConvenioAdminCredito _servicoDeConvenioAdminCredito;
        private List<BaseParaEnumerador<AdminCreditoRetornoStatusEnum>> _statusRetorno;
        /// <summary>
        /// Filtered list used only to fill the agreement combo. The selected agreement itself is
        /// fetched again from the service on every change.
        /// </summary>
        private List<ConvenioAdminCredito> _convenioAdminCredito;
        /// <summary>
        /// This is null until the agreement combo has a selection. Listing throws while it is null.
        /// </summary>
        private ConvenioAdminCredito _convenioSelecionado;
        /// <summary>
        /// Assigned once in the constructor. It is checked for the screen permission there and
        /// again by each action handler with that action's own permission.
        /// </summary>
        private readonly IPermissao _permissao;
        private SerasaCob130LayoutRec _serasaCob130LayoutRec;
        private LayoutDadosCadastraisXml _layoutDadosCadastraisXml;

        private System.ComponentModel.IContainer components = null;

        #endregion


    }
}
