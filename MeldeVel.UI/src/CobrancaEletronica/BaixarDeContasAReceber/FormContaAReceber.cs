/*
 * Drives a Windows Forms screen for settling receivable installments. The constructor checks
 * permission, loads data, prepares filters and the email menu, fills controls, wires events and
 * sets which charge fields can be edited. The filter controls become a FiltroParcelaParaBaixa, and
 * the service returns the installments. Those are stored in _baixarContaAReceber.Parcelas and
 * bound to gridParcelas. Edits to the percentages or the posting date recalculate charges on that
 * same shared object in place, and the grid is then refreshed. The email button opens a menu of
 * templates, and choosing one sends the selected installments on a BackgroundWorker behind a
 * progress dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Dominio.Sbo.Vendedores;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using System.ComponentModel;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.UI.Pagamentos;
using MeldeVel.UI.Pagamentos.Extensoes;
namespace MeldeVel.UI.CobrancaEletronica.BaixarDeContasAReceber
{
    public partial class FormContaAReceber : Obberel.UI.Form
    {
        private const int VendedorPadrao = 0;
        private IEmpresaLocalLogada _empresaLocalLogada;
        private List<EmpresaLocal> _empresasLocals;
        private IUsuarioConectado _usuarioConectado;
        private ParametroGeral _parametroGeral;
        private DetalheDaEmpresa _detalhesDaEmpresa;
        /// <summary>
        /// When true and no branch is picked in cboBplId, PreencherCodigoFilial limits the filter
        /// to the codes in _filiaisUsuario.
        /// </summary>
        private bool _exibirSomenteTituloFilialUsuario;
        private List<KeyValuePair<int, string>> _tiposDeDocumento;
        private List<SboEstado> _listaEstadosSbo;
        private List<SboMunicipio> _listaMunicipiosSbo;
        private ITodosOsContratoBancario _todosOsContratoBancario;
        private List<ContratoBancario> _todosOsContratos;
        private List<FilialUsuario> _filiaisUsuario;
        private EmpresaLocal _empresaLocalSelecionada;
        private ITodasAsFormasDePagamento _todasAsFormasDepagamento;
        private List<FormaDePagamento> _formasDePagamento;
        private IServicoDeBaixarContaAReceber _servicoDeBaixarContaAReceber;
        private ITodasAsFiliais _todasAsFiliais;
        private List<Filial> _listaDeFiliais;
        private List<ModeloDoDocumentoSap> _modelosDeDocumento;
        private List<SboProjeto> _projetosDaEmpresa;
        private List<VendedorSap> _vendedoresLista;
        /// <summary>
        /// Shared state for the whole screen. Configuration defaults and control values are copied
        /// into it, the service fills its Parcelas, the grid binds to that list, and every
        /// CalcularEncagos call changes it in place.
        /// </summary>
        private BaixarContaAReceber _baixarContaAReceber;
        private ConfiguracaoGeral _configuracaoGeral;
        private ITodosOsModeloDeDocumentoDoSap _todosOsModeloDeDocumentoDoSap;
        private IServicoDeTemplateEmail _servicoDeTemplateEmail;
        private List<BoletoDeCobrancaSituacao> _situacoesBoleto;
        private List<BaseParaEnumerador<StatusDeBoletoEnum>> _statusDeBoleto;
        /// <summary>
        /// Moves values between the screen controls and _baixarContaAReceber. It also enables or
        /// disables those controls as a group.
        /// </summary>
        private IFormulario<BaixarContaAReceber> _formularioBaixarContaAReceber;
        private List<TemplateEmail> _templateEmail;
        private readonly IPermissao _permissao;
        private Obberel.UI.SpliContainer spliContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.Button cmdLimpar;
        private Obberel.UI.Button cmdListar;
        private Obberel.UI.ComboBox cboMunicipio;
        private Obberel.UI.ComboBox cboUf;
        private Obberel.UI.ComboBox cboPayCode;
        private Obberel.UI.ComboBox cboModel;
        private Obberel.UI.ComboBox cboBplId;
        private Obberel.UI.EditDateTime txtDataVencimentoDe;
        private Obberel.UI.EditDateTime txtDocDateStart;
        private Obberel.UI.EditDateTime txtDataVencimentoAte;
        private Obberel.UI.EditDateTime txtDocDateEnd;
        private Obberel.UI.StaticText staticText7;
        private Obberel.UI.EditTextButton txtProjeto;
        private Obberel.UI.EditTextButton txtProjetoNome;
        private Obberel.UI.EditTextButton txtCardName;
        private Obberel.UI.StaticText lblPayCode;
        private Obberel.UI.StaticText staticText19;
        private Obberel.UI.StaticText staticText18;
        private Obberel.UI.StaticText staticText6;
        private Obberel.UI.StaticText lblModel;
        private Obberel.UI.StaticText staticText8;
        private Obberel.UI.StaticText staticText10;
        private Obberel.UI.StaticText lblDocEntry;
        private Obberel.UI.EditText txtDocEntry;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText staticText9;
        private Obberel.UI.StaticText lblDocDate;
        private Obberel.UI.EditTextButton txtCardCode;
        private Obberel.UI.StaticText lblBP;
        private Obberel.UI.SpliContainer spliContainer2;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.StaticText staticText5;
        private Obberel.UI.StaticText staticText14;
        private Obberel.UI.DataGrid gridParcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView viewParcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.EditTextButton txtDescontoPercentual;
        private Obberel.UI.EditTextButton txtJurosPercentual;
        private Obberel.UI.EditTextButton txtMultaPercentual;
        private DevExpress.XtraEditors.ButtonEdit txtSerial;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.LinkedButton parceiroDeNegocioLinked;
        private Obberel.UI.StaticText lblSumDocTotal;
        private Obberel.UI.Button cmdEnviarEmail;
        private Obberel.UI.ComboBox cboVendedor;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.Button cmdResumo;
        private Obberel.UI.EditDateTime txtDataLancamento;
        private Obberel.UI.StaticText lbDataLancamento;
        /// <summary>
        /// Starts as an empty list so the Any() check in ObterFitros never sees null. It is
        /// replaced only when the selection dialog returns OK.
        /// </summary>
        private List<NumeroDocumento> _numerosNotas = new();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here. PrepararTela and PreencherControles read fields such as
        /// _filiaisUsuario, _configuracaoGeral and the services, so CarregarDadosAuxiliares runs
        /// first. Events are subscribed only after the controls are filled, so the initial values
        /// assigned to the editors do not trigger recalculation.
        /// </summary>
        public FormContaAReceber()
        {
            this.InitializeComponent();

            this._permissao = this.Resolve<IPermissao>();
            // The permission check runs before any data is loaded. Its return value is not read.
            this._permissao.TemPermisssao(Seguranca.BaixarContaAReceber, TipoDePermissaoEnum.Insercao);

            this.CarregarDadosAuxiliares();
            this.PrepararTela();

            this.PreencherControles();
            this.AssinarEventosControles();
            this.DesativaControlesCasoNecessario();
        }

        private void DesativaControlesCasoNecessario()
        {
            // A missing configuration counts as false here. The listed grid columns then get
            // SetEditable with true, and the form controls are activated.
            var desabilitarEdicaoGridParcelas = _configuracaoGeral?.PermitirEditarDescontoJurosMulta ?? false;
            // nameof yields only the bare member name. Entries taken from BaixarContaAReceber
            // therefore become plain column names such as PercentualMulta, matched against the
            // installment view's columns.
            var campos = new List<string>() { nameof(BaixarContaAReceberParcela.PercentualJuroAoMes), nameof(BaixarContaAReceberParcela.TotalJuros), nameof(BaixarContaAReceberParcela.ValorMulta), nameof(BaixarContaAReceberParcela.ValorDesconto),nameof(_baixarContaAReceber.PercentualMulta),nameof(_baixarContaAReceber.PercentualDesconto) };
            this.viewParcelas.SetEditable(campos, !desabilitarEdicaoGridParcelas);

            if (!desabilitarEdicaoGridParcelas)
            {
                _formularioBaixarContaAReceber.AtivarControles();
            }
            else
            {
                _formularioBaixarContaAReceber.DesativarControles();
            }
        }

        private void AssinarEventosControles()
        {
            // All three percentage editors share one handler, which tells them apart by the
            // control's Name.
            this.txtMultaPercentual.EditValueChanged += this.CalcularEncagos_EditValueChanged;
            this.txtJurosPercentual.EditValueChanged += this.CalcularEncagos_EditValueChanged;
            this.txtDescontoPercentual.EditValueChanged += this.CalcularEncagos_EditValueChanged;
            this.txtSerial.ButtonClick += this.NumeroNotaEditOnButtonClick;
            this.txtDataLancamento.EditValueChanged += this.TxtDataLancamento_EditValueChanged;
        }

        private void TxtDataLancamento_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The posting date must be on the object before recalculation. Interest is then
                // recomputed under the installment-level PercentualJuroAoMes key.
                this._baixarContaAReceber.DataLancamento = txtDataLancamento.DateTime;
                this._servicoDeBaixarContaAReceber.CalcularEncagos(this._baixarContaAReceber, nameof(BaixarContaAReceberParcela.PercentualJuroAoMes));
                // The installments were changed in place, so the view only needs a data refresh,
                // not a rebind. The form is then marked as being in add mode.
                this.viewParcelas.RefreshData();
                this.AtualizarStatusFormulario(BoFormMode.fm_ADD_MODE);
            }
            catch (Exception exception)
            {
                // Calculation errors go to the status bar rather than a dialog, so typing in the
                // date editor is not interrupted.
                SetTextOnStatusBar(exception.Message);
            }
        }

        private void NumeroNotaEditOnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The current list is passed in so earlier choices show in the dialog. Cancelling
                // keeps the previous list unchanged.
                var formSelecionarNumeroDocumento = new FormSelecaoDocumento(_numerosNotas, "Seleção de Notas");

                if (formSelecionarNumeroDocumento.ShowDialog(this) == DialogResult.OK)
                {
                    _numerosNotas = formSelecionarNumeroDocumento.NumerosDeDocumento;
                }

            }

            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void CalcularEncagos_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only EditTextButton senders are handled. Any other sender returns without
                // calculating.
                if (sender is not EditTextButton editTextButton) return;

                // Control values are copied into the entity first, so the percentage just typed is
                // part of the calculation.
                this._formularioBaixarContaAReceber.PreencherPropriedades(this._baixarContaAReceber);
                this._baixarContaAReceber.DataLancamento = txtDataLancamento.DateTime;
                var nomePropriedade = string.Empty;
                // The control name selects which charge the service recalculates. Interest maps to
                // the installment-level PercentualJuroAoMes, while fine and discount map to
                // header-level names.
                switch (editTextButton.Name)
                {
                    case nameof(txtMultaPercentual):
                        nomePropriedade = nameof(_baixarContaAReceber.PercentualMulta);
                        break;
                    case nameof(txtJurosPercentual):
                        nomePropriedade = nameof(BaixarContaAReceberParcela.PercentualJuroAoMes);
                        break;
                    case nameof(txtDescontoPercentual):
                        nomePropriedade = nameof(_baixarContaAReceber.PercentualDesconto);
                        break;
                }

                this._servicoDeBaixarContaAReceber.CalcularEncagos(this._baixarContaAReceber, nomePropriedade);
                this.viewParcelas.RefreshData();
                this.AtualizarStatusFormulario(BoFormMode.fm_ADD_MODE);
            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message);
            }
        }

        private void PreencherControles()
        {
            PreencherPropriedadeDeAcordoConfiguracaoGeral();
            // Configuration defaults are written into the entity before PreencherTela pushes the
            // entity to the controls, so those defaults appear on screen.
            _formularioBaixarContaAReceber.PreencherTela(_baixarContaAReceber);

            // The date is set before AssinarEventosControles subscribes
            // TxtDataLancamento_EditValueChanged, so this assignment does not recalculate
            // anything.
            this.txtDataLancamento.EditValue = DateTime.Today;
        }

        private void PreencherPropriedadeDeAcordoConfiguracaoGeral()
        {

            // Without a configuration the entity keeps its own percentages, and the posting date
            // controls keep their designer visibility.
            if (_configuracaoGeral == null) return;

            // The posting date editor and its label are shown only when the configuration ties
            // interest to the posting date.
            txtDataLancamento.Visible = lbDataLancamento.Visible =
                _configuracaoGeral.AtualizarValorJurosDataLancamento;

            this._baixarContaAReceber.PercentualDesconto = this._configuracaoGeral.DescontoPercentual;
            this._baixarContaAReceber.PercentualJuros = this._configuracaoGeral.JurosPercentual;
            this._baixarContaAReceber.PercentualMulta = this._configuracaoGeral.MultaPercentual;
            this._baixarContaAReceber.TeplateObservacaoDiario = this._configuracaoGeral.ObservacaoDoDiario;

        }


        /// <summary>
        /// This replaces the whole installment list on every run. Default percentages are reapplied
        /// before binding, so fresh rows arrive already charged.
        /// </summary>
        private void AplicarFiltroParcelas()
        {

            this.lblSumDocTotal.Visible = false;

            var filtro = ObterFitros();

            this._baixarContaAReceber.Parcelas = this._servicoDeBaixarContaAReceber.ObterParcelasParaBaixar(filtro);
            this.CalcularValoresCasoNecessario();
            this.PreencherGridParcelas();
        }

        private void CalcularValoresCasoNecessario()
        {
            // One recalculation runs for each percentage above zero, in the order discount,
            // interest, fine. For example, a discount of 0 with interest of 2 and fine of 1 makes
            // two calls.
            if (_baixarContaAReceber.PercentualDesconto > 0)
                _servicoDeBaixarContaAReceber.CalcularEncagos(_baixarContaAReceber, nameof(_baixarContaAReceber.PercentualDesconto));
            if (_baixarContaAReceber.PercentualJuros > 0)
                _servicoDeBaixarContaAReceber.CalcularEncagos(_baixarContaAReceber, nameof(BaixarContaAReceberParcela.PercentualJuroAoMes));
            if (_baixarContaAReceber.PercentualMulta > 0)
                _servicoDeBaixarContaAReceber.CalcularEncagos(_baixarContaAReceber, nameof(_baixarContaAReceber.PercentualMulta));
        }

        private void PreencherGridParcelas()
        {
            LimparGridParcela();

            // The grid is unbound first and then bound to the entity's list. Edits in the grid
            // therefore act on the same objects the service recalculates.
            this.gridParcelas.DataSource = this._baixarContaAReceber.Parcelas;

            this.viewParcelas.RefreshData();
            this.viewParcelas.BestFitColumns();
        }

        private FiltroParcelaParaBaixa ObterFitros()
        {
            // An empty combo falls back to a neutral value. No model gives 0 cast to
            // ParametroModeloEnum, no seller gives 0, and no payment code, state or city gives an
            // empty string.
            var filtro = new FiltroParcelaParaBaixa()
            {
                EmpresaLocal = _empresaLocalSelecionada,
                ParceiroCodigo = this.txtCardCode.Text,
                ModeloEnum = (ParametroModeloEnum)(this.cboModel.Selected?.Value ?? 0m).To<int>(),
                FormaDePagamento = this.cboPayCode.Selected?.Value?.ToString() ?? string.Empty,
                Projeto = this.txtProjeto.Text?.Trim() ?? string.Empty,
                CodEstadoEnderecoCobranca = (this.cboUf.Selected?.Value ?? string.Empty).ToString(),
                CodMunicipioEnderecoCobranca = (this.cboMunicipio.Selected?.Value ?? string.Empty).ToString(),
                CodigoVendedor = (this.cboVendedor.Selected?.Value ?? 0m).To<int>(),
            };

            PreencherCodigoFilial(filtro);

            // A typed serial wins over the multi-selection. With txtSerial at 1234 and notes 10
            // and 11 chosen, only 1234 is filtered. A serial of 0 counts as none typed.
            var serial = this.txtSerial.EditValue.To<int>();
            if (serial != 0)
                filtro.NumerosSerial.Add(serial);
            else if (_numerosNotas.Any())
                filtro.NumerosSerial.AddRange(_numerosNotas.Select(x => x.NumeroDoDocumento));

            // Only one document id can be given here, taken from txtDocEntry's value.
            if (!string.IsNullOrEmpty(this.txtDocEntry.Text))
                filtro.DocumentoIds = new List<int>() { this.txtDocEntry.EditValue.To<int>() };

            // Each date bound is set only when its editor's text is not empty. Convert.ToDateTime
            // parses that text with the current culture and throws on text it cannot read.
            if (!string.IsNullOrEmpty(this.txtDocDateStart.Text))
                filtro.DataDocumentoInicial = Convert.ToDateTime(this.txtDocDateStart.Text).FirstHour();

            if (!string.IsNullOrEmpty(this.txtDocDateEnd.Text))
                filtro.DataDocumentoFinal = Convert.ToDateTime(this.txtDocDateEnd.Text).LastHour();

            if (!string.IsNullOrEmpty(this.txtDataVencimentoDe.Text))
                filtro.DataVencimentoInicial = Convert.ToDateTime(this.txtDataVencimentoDe.Text).FirstHour();

            if (!string.IsNullOrEmpty(this.txtDataVencimentoAte.Text))
                filtro.DataVencimentoFinal = Convert.ToDateTime(this.txtDataVencimentoAte.Text).LastHour();

            return filtro;
        }

        private void PreencherCodigoFilial(FiltroParcelaParaBaixa filtro)
        {
            // A selected branch code above 0 adds just that code. With none selected, the
            // restriction flag swaps in every branch code of the user. If the flag is off,
            // CodigosFilial keeps whatever the filter started with.
            var codigoFilial = (this.cboBplId.Selected?.Value ?? 0m).To<int>();

            if (codigoFilial > 0)
                filtro.CodigosFilial.Add(codigoFilial);
            else if (_exibirSomenteTituloFilialUsuario)
                filtro.CodigosFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
        }

        private void LimparGridParcela()
        {
            this.gridParcelas.DataSource = null;
        }

        private void PrepararTela()
        {
            this.FormatarControles();
            this.PrepararFiltros();
            this.CriarMenuParaEnvioEmail();
            // The screen starts in OK mode. The calculation handlers later switch it to add mode.
            this.AtualizarStatusFormulario(BoFormMode.fm_OK_MODE);
        }

        private void CriarMenuParaEnvioEmail()
        {
            var optionMenu = new ContextMenuStrip();
            var list = new List<KeyValuePair<int, string>>();

            var empresasCodigos = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();

            // Templates are fetched for all of the user's branch codes for the receivables type.
            // They are kept in _templateEmail so the click handler can check whether any exist.
            this._templateEmail = _servicoDeTemplateEmail.ObterTodosVinculoEmpresa(empresasCodigos, TemplateEmailTipoEnum.ContasAReceber);
            list.AddRange(_templateEmail.Select(c =>
                            new KeyValuePair<int, string>(c.Codigo, c.Descricao)));

            foreach (var tipo in list)
            {
                // Menu text reads as code, dash, description. The Tag keeps the code, which
                // EnvioEmailMenu_Click reads back to load the template.
                var descricaoMenu = $"{tipo.Key} - {tipo.Value}";
                var menuItem = optionMenu.Items.Add(descricaoMenu);
                menuItem.Click += 
                this.EnvioEmailMenu_Click;
                menuItem.Tag = tipo.Key;
            }

            this.cmdEnviarEmail.ContextMenuStrip = optionMenu;
            // A left click opens the template menu at offset 10,10 from the button. With no
            // templates, an exception is raised and its message goes to the application status
            // bar.
            this.cmdEnviarEmail.Click += (s, e) =>
            {
                try
                {
                    if (!_templateEmail.Any()) throw new Exception("Nenhum template para o tipo Contas a Receber configurado");


                    optionMenu?.Show((s as Control) ?? throw new InvalidOperationException(), new System.Drawing.Point(10, 10));
                }
                catch (Exception exception)
                {
                    ApplicationSAP.GetInstance().StatusBar(exception.Message);
                }
            };
        }

        private void EnvioEmailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the default cursor on every path, including errors
                // and the early return.
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Sending email has its own permission, checked on every menu click.
                _permissao.TemPermisssao(Seguranca.BaixarContaAReceberEnviarEmail, TipoDePermissaoEnum.Insercao);

                var menuItem = sender as ToolStripItem;
                // The Tag holds the template code. If no menu item is found, it falls back to 0m.
                var codigoDoTemplate = (menuItem?.Tag ?? 0m).To<int>();

                var templateEmail = _servicoDeTemplateEmail.ObterPor(codigoDoTemplate);
                var parcelasParaEnviarEmail = ObterParcelasSelecionadas();
                var parcelasComErro = new List<BaixarContaAReceberParcela>();


                // An empty selection is turned into an exception, so the shared catch shows it as
                // an error message.
                if (!parcelasParaEnviarEmail.Any()) throw new Exception("Nenhuma parcela selecionada!");

                var worker = new BackgroundWorker();
                FormBarraDeProgresso barraDeProgresso =
                    new FormBarraDeProgresso(worker, 1.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                Exception excessao = null;
                // The work runs off the UI thread. Any exception is caught into excessao rather
                // than lost, and the list of failed installments is written back into
                // parcelasComErro for use after the dialog.
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        parcelasComErro = _servicoDeBaixarContaAReceber.EnviarEmail(parcelasParaEnviarEmail,
                            templateEmail, _empresaLocalSelecionada, (progresso, mensagem) =>
                            {
                                // Each step reports progress against the total number of selected
                                // installments, along with the service's message.
                                worker.StepProgress(progresso, parcelasParaEnviarEmail.Count, mensagem);
                            });
                    }
                    catch (Exception e)
                    {
                        excessao = e;
                    }
                };
                worker.RunWorkerAsync();

                // The progress dialog is shown modally and receives the worker. The results are
                // read only after it returns.
                barraDeProgresso.ShowDialog(this);

                // An error captured in the worker is rethrown here on the UI thread, so the catch
                // below displays it.
                if (excessao != null)
                    throw excessao;

                // Failed installments are listed in their own dialog, and the success message is
                // skipped.
                if (parcelasComErro.Any())
                {
                    var formParcelasComErro = new FormParcelasComErro(parcelasComErro);
                    formParcelasComErro.ShowDialog();
                    return;
                }

                ShowSucessfullMessage();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// The filter combos and selection lists are prepared one after another during
        /// construction, before PreencherControles runs.
        /// </summary>
        private void PrepararFiltros()
        {
            this.PreencherFormasDePagamento();
            this.PreencherComboUf();
            this.PreencherFiltroFiliais();
            this.FormatarListaDeSelecaoParceiro();
            this.FormatarListaDeSelecaoProjeto();
            this.PreencherComboModelo();
            this.PrepararListaDeSelecaoVendedores();
        }
    }
}
