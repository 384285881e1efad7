/*
 * A search screen that lists credit-administration file records in a grid, filtered by customer,
 * agreement, status, due-date range and document-date range. The constructor checks the consult
 * permission, resolves the services, and loads the status list, the active agreements, the general
 * configuration and the logged-in local company. It then fills the combos, the customer lookups
 * and the grid columns. Listar builds a filter from the filled fields and replaces the grid's data
 * source, and Limpar resets the fields and empties the grid. The row actions (the grid's orange
 * arrows, the agreement link and the history button) read the focused row, and the arrows open a
 * record only when the row's company uses the logged-in database.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Filtros;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.UI.AdministracoesDeCredito.Configuracoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Sbo;
using Obberel.Framework;
using Obberel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.AdministracoesDeCredito.HistoricosDeAdminCredito
{
    public partial class FormArquivosAdministracaoDeCredito : Obberel.UI.Form
    {
        #region Atributos
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This is the session's local company. Its BancoDeDados is the key for choosing
        /// _empresaLocalSelecionada, for the partner lookup's database, and for the company check
        /// in both orange-arrow handlers.
        /// </summary>
        private IEmpresaLocalLogada _empresaLocalLogada;
        private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;

        private IServicoDeConvenioAdminCredito _servicoConvenioAdminCredito;
        private IServicoDeAdminCredito _servicoDeAdministracaoDeCredito;
        private ITodosOsEnumeradores _todosOsEnumeradores;
        /// <summary>
        /// These are the status entries that fill cboStatus. Each entry's ID is converted to int
        /// and becomes the combo value that FiltrarBoletos later reads back.
        /// </summary>
        private List<BaseParaEnumerador<AdminCreditoStatusEnum>> _statusAdmin;

        /// <summary>
        /// This is set only by PreencherEmpresaLocalLogada. It stays null if the constructor failed
        /// before that step ran.
        /// </summary>
        private EmpresaLocal _empresaLocalSelecionada;
        /// <summary>
        /// This list is filled once at load and never reloaded. Agreements activated or deactivated
        /// while the form is open appear only after the form is reopened.
        /// </summary>
        private List<ConvenioAdminCredito> _convenioAdminCredito;
        /// <summary>
        /// This is read once at load. Only its ListarTituloEContratosSomenteDaBaseLogada flag is
        /// used, in FiltrarBoletos.
        /// </summary>
        private ConfiguracaoGeral _configuracaoGeral;

        private Obberel.UI.Button cmdOK;
        private Obberel.UI.ComboBox cboStatus;
        private EditTextButton txtParceiroCodigo;
        private StaticText staticText6;
        private StaticText staticText4;
        private StaticText staticText3;
        private StaticText staticText1;
        private EditDateTime txtVencimentoAte;
        private EditDateTime txtVencimentoDe;
        private Obberel.UI.Button cmdLimpar;
        private Obberel.UI.Button cmdListar;
        private EditDateTime txtDocumentoAte;
        private EditDateTime txtDocumentoDe;
        private StaticText staticText7;
        private StaticText staticText8;
        private EditTextButton txtParceiroNome;
        private Obberel.UI.Button btnHistorico;
        /// <summary>
        /// The grid's data source is set only by FiltrarBoletos and cleared by LimparControles.
        /// </summary>
        private Obberel.UI.DataGrid grdAdministracoes;
        private LinkedButton parceiroLinkeButton;
        /// <summary>
        /// The view does not auto-populate columns, so it shows only the columns declared in
        /// FormatarGridBoletos.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView ViewAdministracoes;
        private LinkedButton ConvenioLinkedButton;
        private Obberel.UI.ComboBox cboConvenio;
        private StaticText lblConvenio;
        #endregion

        /// <summary>
        /// Builds the form, checks the consult permission for credit administration, then loads
        /// data. Any exception here is only shown on the status bar, so the form can still open
        /// with combos or the company left unfilled.
        /// </summary>
        public FormArquivosAdministracaoDeCredito()
        {
            try
            {
                this.InitializeComponent();
                var _permissao = this.Resolve<IPermissao>();
                // If the permission check throws, the catch below reports the message, and
                // loading, screen setup and company selection are all skipped.
                _permissao.TemPermisssao(Seguranca.AdminCredito, TipoDePermissaoEnum.Consultar, true);
                // Order matters: CarregarDadosAuxiliares fills _statusAdmin, _convenioAdminCredito
                // and the services that PrepararTela and PreencherEmpresaLocalLogada read, so it
                // must run first.
                this.CarregarDadosAuxiliares();
                this.PrepararTela();
                this.PreencherEmpresaLocalLogada();
            }
            catch (Exception e)
            {
                // The form still opens after this, with whatever state was reached before the
                // exception.
                Obberel.UI.ApplicationSAP.GetInstance().StatusBar(e.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        #region Metodos Privados
        /// <summary>
        /// The partner lookups are built first. If a later step throws, the steps already done stay
        /// in place and the rest are skipped. The agreement combo is the exception, because it
        /// catches its own error and lets the sequence continue.
        /// </summary>
        private void PrepararTela()
        {
            CriarListaDeSelecaoParaParceiroDeNegocio();
            FormatarComboStatus();
            FormatarComboConvenio();
            FormatarGridBoletos();
        }

        private void FormatarGridBoletos()
        {
            // Columns appear in the order they are listed. The Parceiro arrow uses the platform's
            // business-partner link directly, while the Documento and Parcela arrows call the
            // handlers in the Setas Laranja region. ValorDaParcela is totalled in the footer over
            // the listed rows.
            ViewAdministracoes.DefinirColunasCom<ArquivosAdministracaoDeCredito>()
                .IncluirCampo(a => a.ParceiroCodigo, "Parceiro").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(a => a.ParceiroNome, "Nome do Parceiro")
                .IncluirCampo(a => a.DocumentoId, "Documento").ComSetaLaranja(CriarSetaLaranjaParaDocumento)
                .IncluirCampo(a => a.ParcelaId, "Parcela").ComSetaLaranja(CriarSetaLaranjaParaContasReceber)
                .IncluirCampo(a => a.NossoNumero, "Nosso Número")
                .IncluirCampo(a => a.DataDocumento, "Data do Documento").ComoData()
                .IncluirCampo(a => a.BoletoVencimento, "Vencimento").ComoData()
                .IncluirCampo(a => a.ValorDaParcela, "Valor da Parcela").ComoDecimal().SomarNoRodape()
                .IncluirCampo(a => a.AdminCreditoStatusEnum, "Status Adm. Crédito")
                .IncluirCampo(a => a.BoletoStatusEnum, "Status do Boleto")
                .IncluirCampo(a => a.TipoMovimento, "Movimento")
                .IncluirCampo(a => a.Operacao, "Operação")
                .IncluirCampo(a => a.DataRemessa, "Data da Remessa").ComoData()
                .IncluirCampo(a => a.DataDeposito, "Data do Depósito").ComoData();
        }

        /// <summary>
        /// Each service is resolved once here and kept in a field. Later handlers reuse these
        /// instances instead of resolving again.
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            _servicoConvenioAdminCredito = this.Resolve<IServicoDeConvenioAdminCredito>();
            _servicoDeAdministracaoDeCredito = this.Resolve<IServicoDeAdminCredito>();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _statusAdmin = _todosOsEnumeradores.ObterTodos<AdminCreditoStatusEnum>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            // Obter is called once, so a change to the general settings takes effect only on the
            // next opening of the form.
            _configuracaoGeral = this.Resolve<IServicoDeConfiguracoesGerais>().Obter();
            // Only agreements that are not inactive and have at least one active layout are
            // offered in the agreement combo.
            _convenioAdminCredito = _servicoConvenioAdminCredito.ObterTodos().Where(f => !f.Inativo && f.LayoutsDoConvenio.Any(x => x.Ativo)).ToList();
        }

        /// <summary>
        /// Both exceptions thrown here go up to the constructor's catch and end up on the status
        /// bar.
        /// </summary>
        private void PreencherEmpresaLocalLogada()
        {
            // Local companies are matched to the logged-in session by database name, not by id.
            var empresaLocal = _servicoDeEmpresaLocal.ObterTodas().Where(c => c.BancoDeDados == _empresaLocalLogada.BancoDeDados).ToList();
            if (!empresaLocal.Any())
                throw new Exception("Não existe empresa configurada para o banco [" + _empresaLocalLogada.BancoDeDados + "]");

            // When several local companies share the same database, the one with the lowest Codigo
            // is used.
            _empresaLocalSelecionada = empresaLocal.OrderBy(x => x.Codigo).FirstOrDefault();
            if (_empresaLocalSelecionada == null) throw new Exception("Nenhuma empresa local para o banco de dados [" + _empresaLocalLogada.BancoDeDados + "] selecionada para o usuário");
        }

        private void FormatarComboStatus()
        {
            // Clearing first keeps the entries from being duplicated if this method runs again.
            cboStatus.ValidValues.Clear();
            _statusAdmin.ForEach(e =>
            {
                // Only the description is displayed, because the combo's ShowTextCombo is set to
                // OnlyDescription. The int ID is the value behind each entry.
                cboStatus.ValidValues.Add(e.ID.To<int>(), e.Description);
            });

            // The initial entry is looked up by value (psk_ByValue), using the int of
            // StatusDeBoletoEnum.EmAberto, not by position in the list.
            cboStatus.Select(MeldeVel.Infra.Arquivos.CobrancaBancaria.StatusDeBoletoEnum.EmAberto.To<int>(), BoSearchKey.psk_ByValue);
        }

        private void FormatarComboConvenio()
        {
            try
            {
                // _convenioAdminCredito is never null here: CarregarDadosAuxiliares assigns it
                // from ToList, or throws before this method is reached.
                var convenio = _convenioAdminCredito;
                // An empty agreement list is reported on the status bar here and the combo stays
                // empty; the exception does not reach the constructor, so loading goes on.
                if (!convenio.Any()) throw new Exception("Não há nenhum Convênio disponível!");

                this.cboConvenio.ValidValues.Clear();
                this.cboConvenio.ValidValues.Add(String.Empty, "Todos");
                convenio.ForEach(c =>
                {
                    // The agreement's Codigo is the combo value. The combo shows it together with
                    // the description.
                    this.cboConvenio.ValidValues.Add(c.Codigo, c.Descricao);
                });

                this.cboConvenio.Select(String.Empty, BoSearchKey.psk_ByValue);

            }
            catch (Exception e)
            {
                // On this path the combo keeps whatever entries it had before, which is none on
                // first load.
                ApplicationSAP.GetInstance().StatusBar(e.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        private void CriarListaDeSelecaoParaParceiroDeNegocio()
        {
            // One lookup source is shared by both boxes. One parameter searches by Codigo and the
            // other by RazaoSocial.
            var _todasListaDeSelecao = this.Resolve<ITodasListaDeSelecao<Parceiro>>();
            var listaDeSelecaoParametroCodigo = new ListaDeSelecaoParametroParceiro("Codigo");
            var listaDeSelecaoParametroNome = new ListaDeSelecaoParametroParceiro("RazaoSocial");

            // Both boxes use the same before and after handlers, so the customer filter and the
            // fill-in behaviour are the same whichever box the user opens.
            txtParceiroCodigo.CriarListaDeSelecaoPara(this, _todasListaDeSelecao, listaDeSelecaoParametroCodigo, AntesDeSelecionarParceiro, AposSelecionarParceiro);
            txtParceiroNome.CriarListaDeSelecaoPara(this, _todasListaDeSelecao, listaDeSelecaoParametroNome, AntesDeSelecionarParceiro, AposSelecionarParceiro);
        }

        private void AposSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                // Closing the lookup without choosing a partner leaves both boxes unchanged.
                if (parceiroArg.ObjetoSelecionado == null)
                    return;

                // Both code and name boxes are filled from the same partner, whichever box opened
                // the lookup.
                txtParceiroCodigo.Text = parceiroArg.ObjetoSelecionado.Codigo;
                txtParceiroNome.Text = parceiroArg.ObjetoSelecionado.RazaoSocial;
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }

        }

        /// <summary>
        /// This runs before each lookup opens. It sets the database and the condition list again on
        /// every call, so each search starts from the same restrictions.
        /// </summary>
        private void AntesDeSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                // The lookup reads partners from the logged-in company's database.
                parceiroArg.BancoDeDados = _empresaLocalLogada.BancoDeDados;

                // A throwaway Parceiro of type Cliente is built only to read its
                // CodigoDoTipoDeParceiro, so the list shows customers only.
                var parceiroDeFiltro = new Parceiro { TipoDeParceiro = TipoDeParceiro.Cliente };
                // A single equality condition on CodigoDoTipoDeParceiro. Partners of any other
                // type are excluded from the list.
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>()
                    { new CondicaoListaDeSelecao(){ Operacao = CondicaoOperacaoEnum.Igual, Propriedade = nameof(Parceiro.CodigoDoTipoDeParceiro), ValorDaPropriedade = parceiroDeFiltro.CodigoDoTipoDeParceiro} };
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }
        #endregion

        #region Setas Laranja
        /// <summary>
        /// This is the Parcela column's arrow. It opens the receivable named by the focused row's
        /// ContasAReceberId.
        /// </summary>
        private void CriarSetaLaranjaParaContasReceber(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // Nothing happens when no valid row has focus, for example on an empty grid.
                if (!ViewAdministracoes.IsValidRowHandle(ViewAdministracoes.FocusedRowHandle))
                    return;

                // The as-cast yields null for a row of any other type, and the next check then
                // exits without a message.
                var administracoesDeCrédito = ViewAdministracoes.GetRow(ViewAdministracoes.FocusedRowHandle) as ArquivosAdministracaoDeCredito;
                if (administracoesDeCrédito == null)
                    return;

                // The row's company is looked up by EmpresaId. A missing company is treated the
                // same as a company on another database.
                var empresa = _servicoDeEmpresaLocal.ObterPor(administracoesDeCrédito.EmpresaId);

                // Grid rows can come from other companies when the listing is not limited to the
                // logged base, so the receivable is opened only when the row's company uses the
                // logged-in database.
                if (empresa == null || empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente.");

                // The wait cursor is set only after the checks pass; the finally block restores it
                // on every path.
                Cursor.Current = Cursors.WaitCursor;

                // The receivable id is passed as the only value of the linked object.
                var eventArg = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_ContasReceber,
                    Values = new List<object> { administracoesDeCrédito.ContasAReceberId }
                };

                // The exception raised by the company check above skips this call, and the catch
                // shows it in a message box.
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, eventArg);
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// This is the Documento column's arrow. It opens the source document whose kind comes from
        /// the row's TipoDocumentoId.
        /// </summary>
        private void CriarSetaLaranjaParaDocumento(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (!ViewAdministracoes.IsValidRowHandle(ViewAdministracoes.FocusedRowHandle))
                    return;

                var adminDeCrédito = ViewAdministracoes.GetRow(ViewAdministracoes.FocusedRowHandle) as ArquivosAdministracaoDeCredito;
                if (adminDeCrédito == null)
                    return;

                var empresa = _servicoDeEmpresaLocal.ObterPor(adminDeCrédito.EmpresaId);

                if (empresa == null || empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente.");

                // Documents with no informed type have no origin object to open, so they are
                // rejected before the cast below.
                if (adminDeCrédito.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NaoInformado)
                {
                    throw new Exception("Tipo de documento sem origem!");
                }

                Cursor.Current = Cursors.WaitCursor;


                // TipoDocumentoId is cast straight to BoLinkedObject. It therefore has to hold the
                // platform's object code for that kind of document, or the link opens the wrong
                // kind of record.
                var eventArg = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)adminDeCrédito.TipoDocumentoId,
                    Values = new List<object> { adminDeCrédito.DocumentoId }
                };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, eventArg);
            }
            catch (Exception ex)
            {
                // Errors here go to the status bar, unlike the receivable link, which shows a
                // message box.
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        private void ExibirHistoricoAdministracao(ArquivosAdministracaoDeCredito arquivosAdminCredito)
        {
            // The form receives the row object itself. ShowDialog returns only when the history
            // form is closed.
            var formHistorico = new FormHistoricoArquivosAdminCredito(arquivosAdminCredito);
            // The history opens modally, owned by this form.
            formHistorico.ShowDialog(this);
        }

        private void ConvenioLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The null check also covers a focused row that is not an
                // ArquivosAdministracaoDeCredito.
                var administracoesDeCrédito = ViewAdministracoes.GetRow(ViewAdministracoes.FocusedRowHandle) as ArquivosAdministracaoDeCredito;
                if (administracoesDeCrédito == null) return;
                // The agreement comes from the focused grid row, not from the agreement combo.
                var convenioAdminCredito = _servicoConvenioAdminCredito.ObterPor(administracoesDeCrédito.ConvenioId);
                // An agreement id with no match opens nothing and shows no message.
                if (convenioAdminCredito == null) return;

                var convenio = new FormAdminCreditoConvenio(convenioAdminCredito);
                // The agreement setup opens non-modal, so several can stay open next to this
                // screen.
                convenio.Show();
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        private void ParceiroLinkeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The partner link uses the code box; an empty or null value opens nothing.
                var parceiroId = txtParceiroCodigo.EditValue?.ToString();

                if (string.IsNullOrEmpty(parceiroId)) return;

                // The partner's code text is the link value. The name box is not consulted.
                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object> { parceiroId }
                };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        private void BtnHistorico_Click(object sender, EventArgs e)
        {
            try
            {
                // The row is read before the selection check, so the history always shows the
                // focused row, even when several rows are selected.
                var row = ViewAdministracoes.GetRow(ViewAdministracoes.FocusedRowHandle) as ArquivosAdministracaoDeCredito;
                // The check counts selected rows, while the history is built from the focused row.
                if (ViewAdministracoes.GetSelectedRows().Length <= 0)
                    throw new Exception("Nenhuma Linha selecionada!");
                ExibirHistoricoAdministracao(row);
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdListar_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is set before the filter is built and the query runs. The
                // finally block restores it even if either step throws.
                Cursor.Current = Cursors.WaitCursor;
                FiltrarBoletos();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the filter only from filled fields; an empty field leaves that criterion unset so
        /// it does not restrict the search.
        /// </summary>
        private void FiltrarBoletos()
        {
            // A new filter is built on each click, so no criterion carries over from the previous
            // listing.
            var filtro = new FiltroAdministracaoDeCredito();

            // Only the code box takes part in the filter. A name typed in txtParceiroNome without
            // choosing from the lookup does not restrict the search.
            if (!String.IsNullOrEmpty(txtParceiroCodigo.Text))
                filtro.ParceiroCodigo = txtParceiroCodigo.Text;

            // Each date box is converted from its text only when it is non-empty. For example, a
            // blank "Até" with a filled "Vencimento" leaves VencimentoFinal unset, so the range
            // has a start and no end.
            if (!String.IsNullOrEmpty(txtVencimentoDe.Text))
                filtro.VencimentoInicio = txtVencimentoDe.Text.To<DateTime>();

            if (!String.IsNullOrEmpty(txtVencimentoAte.Text))
                filtro.VencimentoFinal = txtVencimentoAte.Text.To<DateTime>();

            if (!String.IsNullOrEmpty(txtDocumentoDe.Text))
                filtro.EmissaoInicio = txtDocumentoDe.Text.To<DateTime>();

            if (!String.IsNullOrEmpty(txtDocumentoAte.Text))
                filtro.EmissaoFinal = txtDocumentoAte.Text.To<DateTime>();

            // A null selection counts as 0, and 0 adds no status to the filter.
            int status = (cboStatus.Selected?.Value ?? 0m).To<int>();
            // Example: with a status whose ID is 3 selected, StatusIds receives 3. A status whose
            // ID is 0 could not be used as a filter.
            if (status != 0)
                filtro.StatusIds.Add(status);

            // Likewise, 0 leaves the agreement unfiltered.
            int convenioId = (cboConvenio.Selected?.Value ?? 0m).To<int>();
            // Example: with agreement 12 selected, ConvenioId becomes 12.
            if (convenioId != 0)
                filtro.ConvenioId = convenioId;

            // Limiting to the logged base depends on the general setting; without it, rows from
            // other companies can appear, which the link buttons then refuse to open.
            if (_configuracaoGeral.ListarTituloEContratosSomenteDaBaseLogada)
            {
                // The null-conditional covers a constructor that failed before a company was
                // chosen; the filter then gets a null database.
                filtro.BancoDeDadosEmpresa = _empresaLocalSelecionada?.BancoDeDados;
            }

            // The new result replaces the data source; the refresh calls and BestFitColumns then
            // size the columns to the new rows, since automatic column width is off.
            grdAdministracoes.DataSource = _servicoDeAdministracaoDeCredito.ObterPor(filtro);
            grdAdministracoes.RefreshDataSource();
            ViewAdministracoes.RefreshData();
            ViewAdministracoes.BestFitColumns();
        }

        private void cmdLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                LimparControles();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// This returns every filter field to its empty or initial state and drops the listed rows.
        /// </summary>
        private void LimparControles()
        {
            txtParceiroCodigo.Text = string.Empty;
            txtParceiroNome.Text = string.Empty;
            // Index 0 is the first status from the enumerator list, not a blank entry.
            cboStatus.SelectedIndex = 0;
            cboConvenio.SelectedIndex = 0;
            // Setting EditValue to null empties the date boxes, rather than setting them to a
            // default date.
            txtVencimentoDe.EditValue = null;
            txtVencimentoAte.EditValue = null;
            txtDocumentoDe.EditValue = null;
            txtDocumentoAte.EditValue = null;
            // Clearing the data source also empties the grid, so the history and link buttons find
            // no row until the next listing.
            grdAdministracoes.DataSource = null;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Close ends the form through the normal closing path. The grid data is not saved
                // anywhere.
                this.Close();

            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// components is released only when disposing is true. The controls built in
        /// InitializeComponent are left to the base class's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This creates the controls, sets their layout and wires the OK, Listar, Limpar, Histórico
        /// and both link-button Click handlers. The grid view has automatic columns and column
        /// auto-width turned off, so FormatarGridBoletos supplies the columns and FiltrarBoletos
        /// sizes them. The date boxes accept blank input, which FiltrarBoletos treats as no
        /// criterion.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode10 = new DevExpress.XtraGrid.GridLevelNode();
            cmdOK = new Obberel.UI.Button();
            staticText1 = new StaticText();
            txtParceiroCodigo = new EditTextButton();
            staticText3 = new StaticText();
            txtVencimentoDe = new EditDateTime();
            staticText4 = new StaticText();
            cboStatus = new Obberel.UI.ComboBox();
            staticText6 = new StaticText();
            txtVencimentoAte = new EditDateTime();
            cmdListar = new Obberel.UI.Button();
            cmdLimpar = new Obberel.UI.Button();
            txtDocumentoAte = new EditDateTime();
            txtDocumentoDe = new EditDateTime();
            staticText7 = new StaticText();
            staticText8 = new StaticText();
            txtParceiroNome = new EditTextButton();
            btnHistorico = new Obberel.UI.Button();
            grdAdministracoes = new Obberel.UI.DataGrid();
            ViewAdministracoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            parceiroLinkeButton = new LinkedButton();
            ConvenioLinkedButton = new LinkedButton();
            cboConvenio = new Obberel.UI.ComboBox();
            lblConvenio = new StaticText();
            ((System.ComponentModel.ISupportInitialize)txtParceiroCodigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVencimentoDe.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVencimentoDe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboStatus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVencimentoAte.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVencimentoAte.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDocumentoAte.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDocumentoAte.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDocumentoDe.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDocumentoDe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtParceiroNome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdAdministracoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ViewAdministracoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboConvenio.Properties).BeginInit();
            SuspendLayout();
            // 
            // cmdOK
            // 
            cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOK.Location = new System.Drawing.Point(10, 442);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(75, 23);
            cmdOK.TabIndex = 33;
            cmdOK.Text = "OK";
            cmdOK.Click += cmdOK_Click;
            // 
            // staticText1
            // 
            staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = txtParceiroCodigo;
            staticText1.Location = new System.Drawing.Point(10, 10);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(125, 17);
            staticText1.TabIndex = 0;
            staticText1.Text = "Cliente";
            // 
            // txtParceiroCodigo
            // 
            txtParceiroCodigo.DataSourceInformation = null;
            txtParceiroCodigo.DecimalPlaces = 0;
            txtParceiroCodigo.Location = new System.Drawing.Point(135, 10);
            txtParceiroCodigo.Name = "txtParceiroCodigo";
            txtParceiroCodigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtParceiroCodigo.Properties.Appearance.Options.UseFont = true;
            txtParceiroCodigo.Properties.Appearance.Options.UseTextOptions = true;
            txtParceiroCodigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroCodigo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtParceiroCodigo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtParceiroCodigo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtParceiroCodigo.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtParceiroCodigo.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroCodigo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtParceiroCodigo.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtParceiroCodigo.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtParceiroCodigo.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtParceiroCodigo.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroCodigo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtParceiroCodigo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtParceiroCodigo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtParceiroCodigo.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtParceiroCodigo.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroCodigo.Properties.AutoHeight = false;
            txtParceiroCodigo.Properties.DisplayFormat.FormatString = "n0";
            txtParceiroCodigo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtParceiroCodigo.Properties.EditFormat.FormatString = "n0";
            txtParceiroCodigo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtParceiroCodigo.Size = new System.Drawing.Size(100, 17);
            txtParceiroCodigo.TabIndex = 1;
            // 
            // staticText3
            // 
            staticText3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText3.LinkedTo = txtVencimentoDe;
            staticText3.Location = new System.Drawing.Point(10, 50);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(125, 20);
            staticText3.TabIndex = 8;
            staticText3.Text = "Vencimento";
            // 
            // txtVencimentoDe
            // 
            txtVencimentoDe.DataSourceInformation = null;
            txtVencimentoDe.EditValue = null;
            txtVencimentoDe.Location = new System.Drawing.Point(135, 50);
            txtVencimentoDe.Name = "txtVencimentoDe";
            txtVencimentoDe.Properties.Appearance.Options.UseTextOptions = true;
            txtVencimentoDe.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoDe.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtVencimentoDe.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoDe.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtVencimentoDe.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoDe.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtVencimentoDe.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoDe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtVencimentoDe.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtVencimentoDe.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtVencimentoDe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtVencimentoDe.Properties.Mask.ShowPlaceHolders = false;
            txtVencimentoDe.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtVencimentoDe.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            txtVencimentoDe.Properties.MaskSettings.Set("allowBlankInput", true);
            txtVencimentoDe.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            txtVencimentoDe.Properties.MaskSettings.Set("showPlaceholders", false);
            txtVencimentoDe.Size = new System.Drawing.Size(140, 20);
            txtVencimentoDe.TabIndex = 9;
            // 
            // staticText4
            // 
            staticText4.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText4.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText4.LinkedTo = cboStatus;
            staticText4.Location = new System.Drawing.Point(359, 30);
            staticText4.Name = "staticText4";
            staticText4.Size = new System.Drawing.Size(40, 17);
            staticText4.TabIndex = 3;
            staticText4.Text = "Status";
            // 
            // cboStatus
            // 
            cboStatus.DataSourceInformation = null;
            cboStatus.Location = new System.Drawing.Point(399, 30);
            cboStatus.Name = "cboStatus";
            cboStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboStatus.Properties.Appearance.Options.UseFont = true;
            cboStatus.Properties.AutoHeight = false;
            cboStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboStatus.ShowTextCombo = Obberel.UI.eShowTextCombo.sct_OnlyDescription;
            cboStatus.Size = new System.Drawing.Size(140, 17);
            cboStatus.TabIndex = 4;
            cboStatus.ValueAlign = Obberel.UI.eValueAlign.vaViewChars;
            // 
            // staticText6
            // 
            staticText6.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText6.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText6.LinkedTo = txtVencimentoAte;
            staticText6.Location = new System.Drawing.Point(281, 50);
            staticText6.Name = "staticText6";
            staticText6.Size = new System.Drawing.Size(118, 20);
            staticText6.TabIndex = 10;
            staticText6.Text = "Até";
            // 
            // txtVencimentoAte
            // 
            txtVencimentoAte.DataSourceInformation = null;
            txtVencimentoAte.EditValue = null;
            txtVencimentoAte.Location = new System.Drawing.Point(399, 50);
            txtVencimentoAte.Name = "txtVencimentoAte";
            txtVencimentoAte.Properties.Appearance.Options.UseTextOptions = true;
            txtVencimentoAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtVencimentoAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtVencimentoAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtVencimentoAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoAte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtVencimentoAte.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtVencimentoAte.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtVencimentoAte.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtVencimentoAte.Properties.Mask.ShowPlaceHolders = false;
            txtVencimentoAte.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtVencimentoAte.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            txtVencimentoAte.Properties.MaskSettings.Set("allowBlankInput", true);
            txtVencimentoAte.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            txtVencimentoAte.Properties.MaskSettings.Set("showPlaceholders", false);
            txtVencimentoAte.Size = new System.Drawing.Size(140, 20);
            txtVencimentoAte.TabIndex = 11;
            // 
            // cmdListar
            // 
            cmdListar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdListar.Location = new System.Drawing.Point(658, 6);
            cmdListar.Name = "cmdListar";
            cmdListar.Size = new System.Drawing.Size(75, 23);
            cmdListar.TabIndex = 24;
            cmdListar.Text = "Listar";
            cmdListar.Click += cmdListar_Click;
            // 
            // cmdLimpar
            // 
            cmdLimpar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdLimpar.Location = new System.Drawing.Point(658, 33);
            cmdLimpar.Name = "cmdLimpar";
            cmdLimpar.Size = new System.Drawing.Size(75, 23);
            cmdLimpar.TabIndex = 25;
            cmdLimpar.Text = "Limpar";
            cmdLimpar.Click += cmdLimpar_Click;
            // 
            // txtDocumentoAte
            // 
            txtDocumentoAte.DataSourceInformation = null;
            txtDocumentoAte.EditValue = null;
            txtDocumentoAte.Location = new System.Drawing.Point(399, 73);
            txtDocumentoAte.Name = "txtDocumentoAte";
            txtDocumentoAte.Properties.Appearance.Options.UseTextOptions = true;
            txtDocumentoAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDocumentoAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDocumentoAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDocumentoAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDocumentoAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDocumentoAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDocumentoAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDocumentoAte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtDocumentoAte.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtDocumentoAte.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDocumentoAte.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            txtDocumentoAte.Properties.MaskSettings.Set("allowBlankInput", true);
            txtDocumentoAte.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            txtDocumentoAte.Properties.MaskSettings.Set("showPlaceholders", false);
            txtDocumentoAte.Size = new System.Drawing.Size(140, 20);
            txtDocumentoAte.TabIndex = 15;
            // 
            // txtDocumentoDe
            // 
            txtDocumentoDe.DataSourceInformation = null;
            txtDocumentoDe.EditValue = null;
            txtDocumentoDe.Location = new System.Drawing.Point(135, 73);
            txtDocumentoDe.Name = "txtDocumentoDe";
            txtDocumentoDe.Properties.Appearance.Options.UseTextOptions = true;
            txtDocumentoDe.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDocumentoDe.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDocumentoDe.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDocumentoDe.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDocumentoDe.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDocumentoDe.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDocumentoDe.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDocumentoDe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtDocumentoDe.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtDocumentoDe.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDocumentoDe.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            txtDocumentoDe.Properties.MaskSettings.Set("allowBlankInput", true);
            txtDocumentoDe.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            txtDocumentoDe.Properties.MaskSettings.Set("showPlaceholders", false);
            txtDocumentoDe.Size = new System.Drawing.Size(140, 20);
            txtDocumentoDe.TabIndex = 13;
            // 
            // staticText7
            // 
            staticText7.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText7.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText7.LinkedTo = txtDocumentoAte;
            staticText7.Location = new System.Drawing.Point(281, 73);
            staticText7.Name = "staticText7";
            staticText7.Size = new System.Drawing.Size(118, 20);
            staticText7.TabIndex = 14;
            staticText7.Text = "Até";
            // 
            // staticText8
            // 
            staticText8.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText8.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText8.LinkedTo = txtDocumentoDe;
            staticText8.Location = new System.Drawing.Point(10, 73);
            staticText8.Name = "staticText8";
            staticText8.Size = new System.Drawing.Size(125, 20);
            staticText8.TabIndex = 12;
            staticText8.Text = "Data do Documento";
            // 
            // txtParceiroNome
            // 
            txtParceiroNome.DataSourceInformation = null;
            txtParceiroNome.Location = new System.Drawing.Point(240, 10);
            txtParceiroNome.Name = "txtParceiroNome";
            txtParceiroNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtParceiroNome.Properties.Appearance.Options.UseFont = true;
            txtParceiroNome.Properties.Appearance.Options.UseTextOptions = true;
            txtParceiroNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtParceiroNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtParceiroNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtParceiroNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtParceiroNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtParceiroNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtParceiroNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtParceiroNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtParceiroNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtParceiroNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtParceiroNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtParceiroNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtParceiroNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtParceiroNome.Properties.AutoHeight = false;
            txtParceiroNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtParceiroNome.Properties.DisplayFormat.FormatString = "f0";
            txtParceiroNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtParceiroNome.Properties.EditFormat.FormatString = "f0";
            txtParceiroNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtParceiroNome.Size = new System.Drawing.Size(299, 17);
            txtParceiroNome.TabIndex = 2;
            // 
            // btnHistorico
            // 
            btnHistorico.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHistorico.Location = new System.Drawing.Point(638, 442);
            btnHistorico.Name = "btnHistorico";
            btnHistorico.Size = new System.Drawing.Size(91, 23);
            btnHistorico.TabIndex = 32;
            btnHistorico.Text = "Histórico";
            btnHistorico.Click += BtnHistorico_Click;
            // 
            // grdAdministracoes
            // 
            grdAdministracoes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdAdministracoes.DontSavePosition = false;
            grdAdministracoes.Font = new System.Drawing.Font("Tahoma", 7.25F);
            gridLevelNode10.RelationName = "Level1";
            grdAdministracoes.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode10 });
            grdAdministracoes.Location = new System.Drawing.Point(10, 99);
            grdAdministracoes.MainView = ViewAdministracoes;
            grdAdministracoes.Name = "grdAdministracoes";
            grdAdministracoes.Size = new System.Drawing.Size(719, 337);
            grdAdministracoes.TabIndex = 129;
            grdAdministracoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewAdministracoes });
            // 
            // ViewAdministracoes
            // 
            ViewAdministracoes.GridControl = grdAdministracoes;
            ViewAdministracoes.Name = "ViewAdministracoes";
            ViewAdministracoes.OptionsBehavior.AutoPopulateColumns = false;
            ViewAdministracoes.OptionsDetail.EnableMasterViewMode = false;
            ViewAdministracoes.OptionsDetail.SmartDetailExpand = false;
            ViewAdministracoes.OptionsView.ColumnAutoWidth = false;
            ViewAdministracoes.OptionsView.ShowGroupPanel = false;
            // 
            // parceiroLinkeButton
            // 
            parceiroLinkeButton.LinkedTo = null;
            parceiroLinkeButton.Location = new System.Drawing.Point(113, 10);
            parceiroLinkeButton.Name = "parceiroLinkeButton";
            parceiroLinkeButton.Size = new System.Drawing.Size(16, 12);
            parceiroLinkeButton.TabIndex = 130;
            parceiroLinkeButton.Text = "linkedButton1";
            parceiroLinkeButton.Click += ParceiroLinkeButton_Click;
            // 
            // ConvenioLinkedButton
            // 
            ConvenioLinkedButton.LinkedTo = null;
            ConvenioLinkedButton.Location = new System.Drawing.Point(113, 30);
            ConvenioLinkedButton.Name = "ConvenioLinkedButton";
            ConvenioLinkedButton.Size = new System.Drawing.Size(16, 12);
            ConvenioLinkedButton.TabIndex = 133;
            ConvenioLinkedButton.Text = "linkedButton1";
            ConvenioLinkedButton.Click += ConvenioLinkedButton_Click;
            // 
            // cboConvenio
            // 
            cboConvenio.DataSourceInformation = null;
            cboConvenio.Location = new System.Drawing.Point(135, 30);
            cboConvenio.Name = "cboConvenio";
            cboConvenio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboConvenio.Properties.Appearance.Options.UseFont = true;
            cboConvenio.Properties.AutoHeight = false;
            cboConvenio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboConvenio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboConvenio.ShowTextCombo = Obberel.UI.eShowTextCombo.sct_OnlyValueAndDescription;
            cboConvenio.Size = new System.Drawing.Size(218, 17);
            cboConvenio.TabIndex = 132;
            cboConvenio.ValueAlign = Obberel.UI.eValueAlign.vaViewChars;
            // 
            // lblConvenio
            // 
            lblConvenio.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblConvenio.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblConvenio.LinkedTo = cboConvenio;
            lblConvenio.Location = new System.Drawing.Point(10, 30);
            lblConvenio.Name = "lblConvenio";
            lblConvenio.Size = new System.Drawing.Size(125, 17);
            lblConvenio.TabIndex = 131;
            lblConvenio.Text = "Convênio";
            // 
            // FormArquivosAdministracaoDeCredito
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(747, 477);
            Controls.Add(ConvenioLinkedButton);
            Controls.Add(cboConvenio);
            Controls.Add(lblConvenio);
            Controls.Add(parceiroLinkeButton);
            Controls.Add(grdAdministracoes);
            Controls.Add(btnHistorico);
            Controls.Add(txtParceiroNome);
            Controls.Add(txtDocumentoAte);
            Controls.Add(txtDocumentoDe);
            Controls.Add(staticText7);
            Controls.Add(staticText8);
            Controls.Add(cmdLimpar);
            Controls.Add(cmdListar);
            Controls.Add(txtVencimentoAte);
            Controls.Add(txtVencimentoDe);
            Controls.Add(cboStatus);
            Controls.Add(txtParceiroCodigo);
            Controls.Add(staticText6);
            Controls.Add(staticText4);
            Controls.Add(staticText3);
            Controls.Add(staticText1);
            Controls.Add(cmdOK);
            IconOptions.ShowIcon = false;
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Name = "FormArquivosAdministracaoDeCredito";
            Text = "Arquivos de Administração de Crédito";
            ((System.ComponentModel.ISupportInitialize)txtParceiroCodigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVencimentoDe.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVencimentoDe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboStatus.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVencimentoAte.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVencimentoAte.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDocumentoAte.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDocumentoAte.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDocumentoDe.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDocumentoDe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtParceiroNome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdAdministracoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)ViewAdministracoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboConvenio.Properties).EndInit();
            ResumeLayout(false);
        }

    }
}
