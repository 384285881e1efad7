/*
 * Lists bank collection slips (boletos) and runs online operations on the ones selected in the
 * grid. The constructor stores the injected services and resolves the rest from the container. It
 * loads the enumerations, configuration, parameters and the state and municipality lists, then
 * fills the screen in a fixed order that ends with the UF and company combos. Choosing a UF
 * refills the municipality combo from the cached list. The register button opens a context menu.
 * Its four items each read the grid selection, ask for confirmation and run a service call on a
 * BackgroundWorker behind a progress dialog. Afterwards they either show the per-slip failures or
 * refilter the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obberel.DI.B1;
using Obberel.UI;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.UI.Pagamentos;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.Filiais;
namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public partial class FormManutencaoBoleto : Obberel.UI.Form
    {
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;

        private readonly IUsuarioConectado _usuarioConectado;

        private readonly IFiltroParceiroPorLimitarLinha _filtroParceiroPorLimitarLinha;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private EmpresaLocal _empresaLocalSelecionada;
        /// <summary>
        /// Code passed to AtribuirElementoPorCodigo after the company combo is filled, so the entry
        /// whose Codigo is 0 becomes the initial selection.
        /// </summary>
        private const int CodigoEmpresaTodasAsEmpresas = 0;

        private ContextMenuStrip _optionMenu;
        private readonly List<BaseParaEnumerador<StatusDeBoletoEnum>> _statusDeBoleto;
        private readonly List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> _modalidades;
        private readonly List<BoletoDeCobrancaSituacao> _situacoesBoleto;
        private readonly List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> _tipoDeDocumentoDeBoleto;
        private readonly ConfiguracaoGeral _configuracaoGeral;
        /// <summary>
        /// True only when the general parameter asks for it and the company details report multiple
        /// branches enabled. It is fixed once the constructor finishes.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// Loaded once in the constructor and used as the source for the UF combo. The filtering
        /// happens in memory with no further lookups.
        /// </summary>
        private readonly List<SboEstado> _listaEstadosSbo;
        /// <summary>
        /// Full municipality list cached at construction. PreencherComboMunicipios filters it by UF
        /// code each time the UF changes.
        /// </summary>
        private readonly List<SboMunicipio> _listaMunicipiosSbo;
        private List<FilialUsuario> _filiaisUsuario;

        private List<EmpresaLocal> _empresasLocalUsuario;
        private ContratoBancario _contratoSelecionado;
        private readonly List<BaseParaEnumerador<TipoCobrancaEnum>> _tiposDeCobranca;
        private readonly IServicoDeRetornoDeCobranca _servicoDeRetornoDeCobranca;
        private readonly IPermissao _permissao;
        private readonly IServicoDeTemplateEmail _servicoDeTemplateEmail;

        private Obberel.UI.Button cmdBillOfExchangeCancel;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.ComboBox cboStatus;
        private EditTextButton txtContract;
        private EditTextButton txtCardCode;
        private StaticText staticText6;
        private StaticText staticText4;
        private StaticText staticText3;
        private StaticText staticText2;
        private StaticText staticText1;
        private EditDateTime txtVencimentoFinal;
        private EditDateTime txtVencimentoInicio;
        private Obberel.UI.Button cmdClear;
        private Obberel.UI.Button cmdFilter;
        private Obberel.UI.Button cmdPrintPreviewer;
        private EditDateTime txtDataDocumentoFinal;
        private EditDateTime txtDataDocumentoInicio;
        private StaticText staticText7;
        private StaticText staticText8;
        private EditTextButton txtCardName;
        private EditTextButton txtContractName;
        private Obberel.UI.Button cmdChange;
        private Obberel.UI.Button cmdSendToEmail;
        private Obberel.UI.Button cmdExport;
        private StaticText staticText5;
        private EditText txtNossoNumero;
        private StaticText staticText9;
        private StaticText staticText10;
        private EditTextButton projectEdit;
        private EditTextButton projectNameEdit;
        private Obberel.UI.Button cmdRegistrar;
        private StaticText lblSumDocTotal;
        private Obberel.UI.Button btHistorico;
        private Obberel.UI.DataGrid grdBoe;
        private StaticText staticText11;
        private Obberel.UI.ComboBox cboSituacao;
        private LinkedButton contractLinkedButton;
        private LinkedButton parceiroLinkeButton;
        private Obberel.UI.ComboBox cboTipoCobranca;
        private StaticText staticText12;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewBoe;
        private Obberel.UI.ComboBox cboUf;
        private StaticText staticText19;
        private StaticText staticText18;
        private Obberel.UI.ComboBox cboMunicipio;
        private StaticText lblEmpresa;
        private ComboBoxSimple cboEmpresa;
        private DevExpress.XtraEditors.ButtonEdit txtSerial;
        private EditDateTime txtLancamentoFinal;
        private EditDateTime txtLancamentoInicio;
        private StaticText staticText13;
        private StaticText staticText14;
        private StaticText staticText15;
        private DevExpress.XtraEditors.ButtonEdit txtNumeroNfse;

        private readonly int _valorZero = 0;
        /// <summary>
        /// Note numbers chosen through the serial field's button. The list starts empty and is
        /// replaced only when the selection dialog closes with OK.
        /// </summary>
        private List<NumeroDocumento> _numerosNotas = new List<NumeroDocumento>();
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Dependencies arrive partly through these parameters and partly through this.Resolve
        /// inside the body. The readonly fields set after InitializeComponent are left unassigned
        /// if an earlier step throws.
        /// </summary>
        public FormManutencaoBoleto(IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca,
                                    IEmpresaLocalLogada empresaLocalLogada,
                                    IServicoDeEmpresaLocal servicoDeEmpresaLocal,
                                    ITodosOsEnumeradores todosOsEnumeradores,
                                    IServicoDeContratoBancario servicoDeContratoBancario,
                                    IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais,
                                    IServicoDeTemplateEmail servicoDeTemplateEmail,
                                    IUsuarioConectado usuarioConectado,
                                    IFiltroParceiroPorLimitarLinha filtroParceiroPorLimitarLinha)
        {
            _empresaLocalLogada = empresaLocalLogada;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _usuarioConectado = usuarioConectado;
            _filtroParceiroPorLimitarLinha = filtroParceiroPorLimitarLinha;
            _servicoDeTemplateEmail = servicoDeTemplateEmail;

            try
            {
                this.InitializeComponent();

                // Anchoring on all four sides makes the grid grow and shrink with the form in both
                // directions.
                this.grdBoe.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

                _permissao = this.Resolve<IPermissao>();
                // The returned value is discarded. Only the call's own behavior can stop
                // construction here, and if it throws, the catch below reports it in the status
                // bar.
                _permissao.TemPermisssao(Seguranca.TituloBan, TipoDePermissaoEnum.Adicionar, true);

                _servicoDeBoletoDeCobranca = servicoDeBoletoDeCobranca;
                _modalidades = todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();

                _situacoesBoleto = this.Resolve<ITodasAsBoletoDeCobrancaSituacao>().ObterTodos();
                _statusDeBoleto = todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
                _tipoDeDocumentoDeBoleto = todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();

                _tiposDeCobranca = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoCobrancaEnum>();

                _configuracaoGeral = servicoDeConfiguracoesGerais.Obter();

                _servicoDeRetornoDeCobranca = this.Resolve<IServicoDeRetornoDeCobranca>();

                var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();

                // A null parameter record counts as false, so the branch restriction is off unless
                // the record exists and has the flag set.
                _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;

                var detalhesDaEmpresas = this.Resolve<IDetalhesDaEmpresa>().Obter();

                // Narrows the first result: it stays true only if the company details exist and
                // multiple branches are enabled. Example: parameter flag true but
                // MultiplasFiliaisAtivada false gives false.
                _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalhesDaEmpresas != null && detalhesDaEmpresas.MultiplasFiliaisAtivada;

                _listaEstadosSbo = this.Resolve<ITodosOsSboEstado>().ObterTodosPor();
                _listaMunicipiosSbo = this.Resolve<ITodoOsSboMunicipio>().ObterTodosPor();

                // These calls run in sequence and later ones can depend on earlier ones.
                // PreencherComboEmpresas reads _empresasLocalUsuario, which must be filled before
                // it runs, because OrderBy throws on a null list.
                PreencherFilialUsuario();

                this.PrepararTela();

                this.PreencherControles();

                PreencherEmpresaLocalLogada();

                CriarMenuRegistrar();

                CriarMenuExportar();

                PreencherComboUf();

                PreencherComboEmpresas();

            }
            catch (Exception ex)
            {
                // Any failure during setup is shown only in the status bar and is not rethrown.
                // The form is still created, possibly with some combos or menus not set up.
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.Short, BoStatusBarMessageType.Error);
            }
        }

        private void PreencherControles()
        {
            // Wires the button of the serial edit to the note-selection dialog.
            txtSerial.ButtonClick += NumeroNotaEditOnButtonClick;
        }

        private void NumeroNotaEditOnButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // Hands the current list to the dialog together with its caption.
                var formSelecaoDocumento = new FormSelecaoDocumento(_numerosNotas, "Seleção de Notas");

                if (formSelecaoDocumento.ShowDialog(this) == DialogResult.OK)
                {
                    // Only an OK result replaces the stored list. Cancelling or closing the dialog
                    // keeps the previous selection.
                    _numerosNotas = formSelecaoDocumento.NumerosDeDocumento;
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }

        }

        private void PreencherComboEmpresas()
        {
            // Companies are sorted by Codigo, stored by Codigo and shown as "code - name". For
            // example, Codigo 2 with name X appears as "2 - X".
            cboEmpresa.PreencherComboCom(_empresasLocalUsuario.OrderBy(x => x.Codigo).ToList(), c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}");
            cboEmpresa.AtribuirElementoPorCodigo(CodigoEmpresaTodasAsEmpresas);
        }

        private void PreencherComboUf()
        {
            // Clearing first lets the method run again without duplicating entries.
            cboUf.ValidValues.Clear();

            // A blank first entry lets the user leave the UF filter unset.
            cboUf.ValidValues.Add(string.Empty, string.Empty);

            // States whose code is "EX" are left out. Every other state code is used as both the
            // value and the description.
            _listaEstadosSbo.Where(c => c.Codigo != "EX").ToList().ForEach(estado => { cboUf.ValidValues.Add(estado.Codigo, estado.Codigo); });

            // The handler is attached before the initial Select. If that selection raises
            // SelectedValueChanged, the municipality combo gets filled for the blank UF.
            cboUf.SelectedValueChanged += CboUf_SelectedValueChanged;

            cboUf.Select(string.Empty, BoSearchKey.psk_ByValue);
        }

        private void CboUf_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignores events from anything that is not an Obberel ComboBox. The pattern variable
            // gives typed access to the selection.
            if (!(sender is Obberel.UI.ComboBox comboBox))
                return;

            // The selected value is passed as the UF code. The blank entry passes an empty string,
            // which matches only municipalities whose CodigoUf is empty.
            PreencherComboMunicipios(comboBox.Selected.Value.ToString());
        }

        private void PreencherComboMunicipios(string codigoUf)
        {
            cboMunicipio.ValidValues.Clear();

            // The blank value is labelled "Não Definido" and stays the default after every refill.
            cboMunicipio.ValidValues.Add(string.Empty, "Não Definido");

            // Exact match on CodigoUf. Choosing UF "SP" lists only municipalities whose CodigoUf
            // is "SP", each stored under its numeric code as text and shown by name.
            _listaMunicipiosSbo.Where(c => c.CodigoUf == codigoUf).ToList().ForEach(m => { cboMunicipio.ValidValues.Add(m.Codigo.ToString(), m.Nome); });

            // Resets the municipality to the blank entry whenever the UF changes, so an earlier
            // municipality never survives a UF change.
            cboMunicipio.Select(string.Empty, BoSearchKey.psk_ByValue);
        }

        private void CriarMenuRegistrar()
        {
            var menu = new ContextMenuStrip();

            // The plain "Registrar" and "Consultar" items call their own handlers. The two
            // enum-based items added below share AlteracaoDeCobrancaApi_CLick.
            menu.Items.Add("Registrar", null, menuRegistrarApi_click);
            menu.Items.Add("Consultar", null, menuConsultarApi_click);

            // The Tag carries the operation type so the shared handler can tell Registrar from
            // Baixar. The Text is that type's description.
            var registrar = new ToolStripMenuItem
            {
                Text = EnumTipoAlteracaoCobrancaOnline.Registrar.GetDescription(),
                Tag = EnumTipoAlteracaoCobrancaOnline.Registrar
            };

            registrar.Click += AlteracaoDeCobrancaApi_CLick;

            menu.Items.Add(registrar);

            var baixar = new ToolStripMenuItem
            {
                Text = EnumTipoAlteracaoCobrancaOnline.Baixar.GetDescription(),
                Tag = EnumTipoAlteracaoCobrancaOnline.Baixar
            };

            baixar.Click += AlteracaoDeCobrancaApi_CLick;

            menu.Items.Add(baixar);

            this.cmdRegistrar.ContextMenuStrip = menu;
            // A normal click on the button opens the same menu at the mouse position, so the menu
            // is reachable without a right-click.
            this.cmdRegistrar.Click += (sender, args) => cmdRegistrar.ContextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Runs the enum-tagged online change for the selected slips. Flow: permission check, read
        /// selection, read operation from the Tag, confirm, run in the background, then show
        /// failures or refilter.
        /// </summary>
        private void AlteracaoDeCobrancaApi_CLick(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                _permissao.TemPermisssao(Seguranca.TituloRegistrar, TipoDePermissaoEnum.Adicionar, true);

                List<BoletoDeCobranca> boletoDeCobrancas = ObterBoletosSelecionados();

                // Direct cast: a sender that is not a ToolStripMenuItem throws
                // InvalidCastException into the catch. The null check below covers only a null
                // sender.
                var secenderOption = ((ToolStripMenuItem)sender);

                if (secenderOption == null)
                    return;

                EnumTipoAlteracaoCobrancaOnline tipoOperacao = (EnumTipoAlteracaoCobrancaOnline)secenderOption.Tag;

                // An empty or null selection becomes an error message through the catch, before
                // any confirmation is asked.
                if (boletoDeCobrancas == null || boletoDeCobrancas.Count == 0)
                    throw new Exception("Não há cobranças selecionadas.");

                // The operation description is lowercased into the question. Answering No returns
                // early, and the finally block still restores the cursor.
                if (this.MessageBox("Deseja realizar " + tipoOperacao.GetDescription().ToLower() + " das cobranças selecionadas?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                var worker = new BackgroundWorker();

                // The progress dialog is tied to the worker so it can follow its progress. The
                // second argument is decimal.One converted to int.
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, decimal.One.To<int>());

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                // The exception and result list are captured by the DoWork closure. An exception
                // escaping DoWork would not reach this method's catch. Both are read only after
                // ShowDialog returns.
                Exception excessao = null;

                var boletosComExcessao = new List<BoletoExcecao>();

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // The service receives the return service, the selected slips and the
                        // operation type. It returns the slips that failed and reports progress
                        // through the callback.
                        boletosComExcessao = _servicoDeBoletoDeCobranca.AlteracaoCobrancaOnline(_servicoDeRetornoDeCobranca, boletoDeCobrancas, tipoOperacao, (total, progresso, mensagem) =>
                        {
                            // The callback gives (total, progress, message), and StepProgress
                            // takes progress first, so the first two arguments are swapped on
                            // purpose.
                            worker.StepProgress(progresso, total, mensagem);
                        });
                    }
                    catch (Exception qex)
                    {
                        excessao = qex;
                    }
                };

                worker.RunWorkerAsync();

                // Modal wait: this method continues only after the progress dialog closes.
                formBarraDeProgresso.ShowDialog(this);

                if (excessao != null)
                    throw excessao;

                // Partial failures do not refresh the grid. The exception form lists them under a
                // title naming the operation.
                if (boletosComExcessao.Any())
                {
                    var titulo = "Erros ocorridos no processo de [" + tipoOperacao.GetDescription() + "] de cobrança online API";

                    var formBoletoExcecao = new FormBoletoExcecao(boletosComExcessao, titulo);
                    formBoletoExcecao.ShowDialog();
                }
                else
                {
                    // Refilters the grid so slips changed by the operation show their new state
                    // before the success message.
                    FiltrarBoletos();
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                // Runs on every exit path, including early returns and errors, so the wait cursor
                // never stays on.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Queries the online status of the selected slips with the same background and progress
        /// pattern. The call receives the return service but no operation type.
        /// </summary>
        private void menuConsultarApi_click(object sender, System.EventArgs e)
        {

            try
            {
                this.Cursor = Cursors.WaitCursor;

                _permissao.TemPermisssao(Seguranca.TituloRegistrar, TipoDePermissaoEnum.Adicionar, true);

                List<BoletoDeCobranca> boletoDeCobrancas = ObterBoletosSelecionados();

                // Checked before the confirmation so an empty selection never reaches the service.
                if (boletoDeCobrancas == null || boletoDeCobrancas.Count == 0)
                    throw new Exception("Não há Boletos selecionados.");

                if (this.MessageBox("Deseja consultar os boletos / PIX / Links selecionados?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                var worker = new BackgroundWorker();

                var formBarraDeProgresso = new FormBarraDeProgresso(worker, decimal.One.To<int>());

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                Exception excessao = null;

                var boletosComExcessao = new List<BoletoExcecao>();

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // Returns the slips whose query failed. Progress flows through the same
                        // swapped-argument callback.
                        boletosComExcessao = _servicoDeBoletoDeCobranca.ConsultarCobrancaOnline(_servicoDeRetornoDeCobranca, boletoDeCobrancas, (total, progresso, mensagem) =>
                        {
                            worker.StepProgress(progresso, total, mensagem);
                        });
                    }
                    catch (Exception qex)
                    {
                        excessao = qex;
                    }
                };

                worker.RunWorkerAsync();

                formBarraDeProgresso.ShowDialog(this);

                if (excessao != null)
                    throw excessao;

                if (boletosComExcessao.Any())
                {
                    // The failure list opens in its own modal form, and the grid keeps its current
                    // rows.
                    var formBoletoExcecao = new FormBoletoExcecao(boletosComExcessao, "Erros ocorridos no registro de boletos / PIX / Link online");
                    formBoletoExcecao.ShowDialog();
                }
                else
                {
                    FiltrarBoletos();
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the plain "Registrar" item. It calls RegistrarCobrancaOnline with only the slips
        /// and the progress callback, not the return service or an operation type.
        /// </summary>
        private void menuRegistrarApi_click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The same permission code and type used by the other two online handlers guard
                // this one.
                _permissao.TemPermisssao(Seguranca.TituloRegistrar, TipoDePermissaoEnum.Adicionar, true);

                List<BoletoDeCobranca> boletoDeCobrancas = ObterBoletosSelecionados();

                if (boletoDeCobrancas == null || boletoDeCobrancas.Count == 0)
                    throw new Exception("Não há Boletos selecionados.");

                if (this.MessageBox("Deseja registrar os boletos / PIX / Links selecionados?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                var worker = new BackgroundWorker();

                var formBarraDeProgresso = new FormBarraDeProgresso(worker, decimal.One.To<int>());

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                Exception excessao = null;

                var boletosComExcessao = new List<BoletoExcecao>();

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // Only the returned failure list decides between showing errors and
                        // refiltering. An empty list counts as full success.
                        boletosComExcessao = _servicoDeBoletoDeCobranca.RegistrarCobrancaOnline(boletoDeCobrancas, (total, progresso, mensagem) =>
                        {
                            worker.StepProgress(progresso, total, mensagem);
                        });
                    }
                    catch (Exception qex)
                    {
                        excessao = qex;
                    }
                };

                worker.RunWorkerAsync();

                formBarraDeProgresso.ShowDialog(this);

                // A captured exception takes precedence over any partial failure list and goes to
                // the catch.
                if (excessao != null)
                    throw excessao;

                if (boletosComExcessao.Any())
                {
                    var formBoletoExcecao = new FormBoletoExcecao(boletosComExcessao, "Erros ocorridos no registro de boletos / PIX / Link online");
                    formBoletoExcecao.ShowDialog();
                }
                else
                {
                    // Refreshes the grid only after every slip succeeded.
                    FiltrarBoletos();
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
