/*
 * A window that edits the database connection settings held in ServiceConfig, tests and saves
 * them, and shows and controls every service in Program.ListaDeServicos. The constructor copies
 * the stored settings into the editors and builds one status label and one log tab per service. It
 * then starts two endless polling tasks. Those tasks, the button handlers and the constructor all
 * update controls through SetText, SetEnabled and AtribuirCorAoLabel, which marshal to the UI
 * thread when needed. _controlesDosServicos is filled only during construction and read by the
 * polling loop afterwards. The Start, Stop and Restart buttons act on the whole list in order and
 * are enabled from the monitor service's status.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos;
using MeldeVel.Dominio.Sbo;
using log4net;
using Obberel.DI;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.Service
{
    /// <summary>
    /// MessageBox, ShowMessageError and SetShowInTaskBar are called as inherited members of the
    /// base form.
    /// </summary>
    public class TelaDeAdministracaoDosServicos : Obberel.UI.Form
    {
        /// <summary>
        /// Records the ObjectDisposedException caught in SetText and SetEnabled, and is passed to
        /// SetaConfiguracaoBanco during the connection test.
        /// </summary>
        private readonly ILog _log = LogManager.GetLogger(typeof(TelaDeAdministracaoDosServicos).Name);
        /// <summary>
        /// The service whose status drives the three action buttons and the bottom status line, and
        /// which Stop and Restart handle apart from the others.
        /// </summary>
        private readonly DefinicaoDeServico _integrationBankMonitorService = IntegrationBankServiceMonitor.DefinicaoDeServico;
        /// <summary>
        /// Maps each service's NomeDoServico to its status label. No entries are added after the
        /// constructor starts the polling task, so the task only ever reads it.
        /// </summary>
        private readonly Dictionary<string, StaticText> _controlesDosServicos = new Dictionary<string, StaticText>();
        
        public TelaDeAdministracaoDosServicos()
        {
            // Must run first, because every step below reads or fills designer fields that it
            // creates.
            InitializeComponent();
            // Appends the program version to the designer caption.
            base.Text += @" - " + System.Windows.Forms.Application.ProductVersion;
            SetShowInTaskBar(true);
            // The controls are filled before the status loops start, so the loops can find every
            // service label in the dictionary.
            PrepararControles();
            PreencherControlesDosServicos();
            // This starts two endless background tasks. From then on, every UI change they make
            // goes through SetText and SetEnabled.
            IniciarLoopInfitoParaStatusDosServicos();
            // The Start, Stop and Restart buttons and the status line follow the monitor service,
            // so they are set once here before the loop runs.
            AtualizarBotoesDeIniciar();
        }

        /// <summary>
        /// Sealing the override means the Text assignment in the constructor can't dispatch to a
        /// derived class.
        /// </summary>
        public sealed override string Text
        {
            get => base.Text;
            set => base.Text = value;
        }

        /// <summary>
        /// Only fills the editors. Nothing goes back into ServiceConfig until
        /// PreencherConfiguracaoETestar runs.
        /// </summary>
        private void PrepararControles()
        {
            // The items are keyed by the integer value of DbServerType, and the current setting is
            // selected by that value.
            bancoDeDadosCombo.ShowTextCombo = eShowTextCombo.FriendlyAndValues;
            bancoDeDadosCombo.ValidValues.Add(DbServerType.dst_HANA.To<int>(), "HANA");
            bancoDeDadosCombo.ValidValues.Add(DbServerType.dst_MSSQL2012.To<int>(), "MS SQL Server");
            bancoDeDadosCombo.Select(ServiceConfig.ServerType.To<int>());

            servidorEdit.Text = ServiceConfig.ServerName;
            instanciaEdit.Text = ServiceConfig.InstanceName;
            usuarioEdit.Text = ServiceConfig.DbUser;

            // The password field masks its text, as set in the designer.
            senhaEdit.Text = ServiceConfig.DbPassword;
            // The stored integer limit is shown as plain text, for example 1024 becomes "1024".
            edMemoria.Text = ServiceConfig.MemoriaParaReiniciarServico.ToString();

            chkAmbienteCcc.Checked = ServiceConfig.AmbienteCcc;
            // Forces the checkbox visible whatever the designer state.
            chkAmbienteCcc.Visible = true;
        }

        /// <summary>
        /// Wired to Load in InitializeComponent and left empty, because all set-up happens in the
        /// constructor.
        /// </summary>
        private void TelaDeAdministracaoDosServicos_Load(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Neither task is stored or given a cancellation token, so both loop until the process
        /// ends.
        /// </summary>
        public void IniciarLoopInfitoParaStatusDosServicos()
        {
            // Status is refreshed every 500 ms and memory use every 1000 ms, each on its own task.
            Task.Factory.StartNew(AtualizarStatusDoServicoLoop);
            Task.Factory.StartNew(AtualizarMemoriaDoServicos);
        }

        /// <summary>
        /// Static and touches no control. Each pass makes one call into ProcessoDoServico and then
        /// waits 1000 ms.
        /// </summary>
        private static void AtualizarMemoriaDoServicos()
        {
            while (true)
            {
                ProcessoDoServico.AtualizarMoemoria();
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Runs on a background thread, so everything AtualizarStatusDoServico calls must reach
        /// controls through the marshalling helpers.
        /// </summary>
        private void AtualizarStatusDoServicoLoop()
        {
            while (true)
            {
                foreach (DefinicaoDeServico servico in Program.ListaDeServicos)
                {
                    AtualizarStatusDoServico(servico);
                }

                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Writes the editor values into ServiceConfig and tests them without saving. The in-memory
        /// ServiceConfig keeps the new values afterwards.
        /// </summary>
        private void testarButton_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherConfiguracaoETestar();

                MessageBox("O Teste de Conexão foi realizado com sucesso !",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Order matters: every ServiceConfig field is set before the test calls below, which read
        /// the configuration. The memory check can throw after the connection fields have already
        /// been overwritten.
        /// </summary>
        private void PreencherConfiguracaoETestar()
        {
            ServiceConfig.ServerName = servidorEdit.Text;
            // HANA takes no instance name, so it is cleared even if the hidden field still holds
            // text.
            ServiceConfig.InstanceName = IsHana() ? string.Empty : instanciaEdit.Text;
            ServiceConfig.DbUser = usuarioEdit.Text;

            ServiceConfig.DbPassword = senhaEdit.Text;

            ServiceConfig.AmbienteCcc = chkAmbienteCcc.Checked;

            // A blank memory field stops the test with a message before any connection attempt.
            if (string.IsNullOrEmpty(edMemoria.Text))
            {
                throw new Exception("Informe a memoria para reiniciar os serviços!");
            }

            // The memory limit in MB, from the numeric editor, is converted to int.
            ServiceConfig.MemoriaParaReiniciarServico = edMemoria.EditValue.To<int>();
            // Connects with the values just written to ServiceConfig (the kernel is set up from them
            // and the configured databases are looked up). Any failure throws up to the button
            // handler, which shows the error.
            this.Resolve<ServicoDeEstrutruaDeBanco>().SetaConfiguracaoBanco(_log);
            // Each configured database name is trimmed before the lookup, for example " DB1 "
            // becomes "DB1".
            this.Resolve<ITodasAsVersaoDoBancoDeDados>().ObterSeExistirPor(
                ServiceConfig.ObterListaDeBancosDeDadosConfigurados().Select(x => x.BancoDeDados.Trim()).ToList());
        }

        /// <summary>
        /// Compares the selected value with the enum's integer value, the same key the combo items
        /// were added with.
        /// </summary>
        private bool IsHana() => bancoDeDadosCombo.Selected.Value.To<int>() == DbServerType.dst_HANA.To<int>();

        /// <summary>
        /// Same steps as the test button, plus a save once the test passes.
        /// </summary>
        private void testarESalvarButton_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherConfiguracaoETestar();
                // Save runs only if the connection test didn't throw, so a failed test saves
                // nothing. ServiceConfig still keeps the values that were set.
                ServiceConfig.Save();

                MessageBox("O Teste de Conexão foi realizado com sucesso e os dados foram salvos !",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Runs on each selection change and updates only the visibility of the instance field and
        /// its label.
        /// </summary>
        private void bancoDeDadosCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The instance field and its label are shown only for MS SQL Server.
                instanciaStatic.Visible = instanciaEdit.Visible = !IsHana();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Runs once from the constructor. It adds a status label and a log tab for each service
        /// and registers the label in _controlesDosServicos.
        /// </summary>
        private void PreencherControlesDosServicos()
        {
            // Starts from the header label, so each new label is placed relative to the one before
            // it.
            StaticText ultimoLabel = labelDoStatusDoServicos;
            // Used only to measure tab titles in the tab control's font.
            Graphics graph = CreateGraphics();
            // Service labels are indented 5 pixels from the header label.
            int positionOfX = ultimoLabel.Left + 5;
            foreach (DefinicaoDeServico servico in Program.ListaDeServicos)
            {
                StaticText novoLabel = new StaticText();
                // Each label sits right under the previous one, overlapping it by 1 pixel. For
                // example, the header at Top 209 with Height 20 puts the first service label at
                // 228.
                int positionOfY = ultimoLabel.Top - 1 + ultimoLabel.Height;
                novoLabel.Top = positionOfY;
                novoLabel.Left = positionOfX;
                // Fixed width, so long status texts are cut at 600 pixels.
                novoLabel.Width = 600;
                // Bottom anchoring keeps the list fixed relative to the bottom edge, matching the
                // header label's anchor.
                novoLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
                // The label goes on the first ("Geral") page, while the tab for the service goes
                // on the tab control below.
                paginaDoMonitorDeServicos.Controls.Add(novoLabel);

                ultimoLabel = novoLabel;
                // Labels are keyed by NomeDoServico, so two services with the same name make Add
                // throw while the form is being built.
                _controlesDosServicos.Add(servico.NomeDoServico, novoLabel);

                //aqui ja monta a en da pagina além de preencher o nome

                string nomeDaPagina = ExtrairONomeEntreColchetes(servico.NomeDeExibicao);
                // The tab width is measured from the title in the tab control's font so the whole
                // title fits. The Graphics object comes from this form.
                SizeF tamanhoDoTexto = graph.MeasureString(nomeDaPagina, paginasDeAdminTabControl.Font);

                DevExpress.XtraTab.XtraTabPage pagina = new DevExpress.XtraTab.XtraTabPage
                {
                    Text = nomeDaPagina,
                    PageVisible = true,
                    TabPageWidth = tamanhoDoTexto.Width.To<int>()
                };
                // Each tab holds a log viewer filling the page, built with this form and the
                // service definition.
                pagina.Controls.Add(new LeituraDeLogUserControl(this, servico)
                {
                    Dock = DockStyle.Fill
                });

                paginasDeAdminTabControl.TabPages.Add(pagina);

                // Fills the label right away so it isn't blank until the background loop reaches
                // it.
                AtualizarStatusDoServico(servico);
            }
        }

        private string ExtrairONomeEntreColchetes(string servicoNomeDeExibicao)
        {
            // Takes the text between the first '[' and the first ']'. For example, "Svc [Pag] x"
            // gives '[' at 4 and ']' at 8, so Substring(5, 3) returns "Pag". The display name must
            // contain '[' before ']'.
            int passo1 = servicoNomeDeExibicao.IndexOf("[", StringComparison.Ordinal);
            int passo2 = servicoNomeDeExibicao.IndexOf("]", StringComparison.Ordinal);
            // With neither bracket present, both indexes are -1 and Substring(0, -1) throws
            // ArgumentOutOfRangeException during construction.
            return servicoNomeDeExibicao.Substring(passo1 + 1, passo2 - passo1 - 1);
        }

        private void SetText(StaticText staticText, string text)
        {
            try
            {
                // Background tasks call this method, so the assignment is marshalled to the UI
                // thread when needed.
                if (staticText.InvokeRequired)
                {
                    // The delegate points back to this method, so the marshalled call runs on the
                    // UI thread and takes the else branch.
                    SetTextCallback d = new SetTextCallback(SetText);
                    // Invoke blocks the calling task until the UI thread has set the text.
                    Invoke(d, new object[] { staticText, text });

                }
                else
                {
                    staticText.Text = text;
                }
            }
            catch (ObjectDisposedException ex)
            {
                _log.Error(ex);
            }
        }

        private void SetEnabled(Obberel.UI.Button button, bool enabled)
        {
            try
            {
                // Same marshalling as SetText, for the button state.
                if (button.InvokeRequired)
                {
                    // Re-enters this method on the UI thread through Invoke, as SetText does.
                    SetButtonEnabledCallback d = new SetButtonEnabledCallback(SetEnabled);
                    Invoke(d, new object[] { button, enabled });
                }
                else
                {
                    button.Enabled = enabled;
                }
            }
            catch (ObjectDisposedException ex)
            {
                _log.Error(ex);
            }
        }

        /// <summary>
        /// Called from the polling task and from the Start, Stop and Restart handlers on the UI
        /// thread.
        /// </summary>
        private void AtualizarStatusDoServico(DefinicaoDeServico servico)
        {
            // Only services that got a label in PreencherControlesDosServicos are updated. Any
            // others are skipped.
            if (_controlesDosServicos.TryGetValue(servico.NomeDoServico, out StaticText nomeDoServico))
            {
                AtribuirOTextoDoLabel(servico, nomeDoServico);
            }

            //aqui atualiza os botoões de inicia parar porque é no servico de monitoramento
            if (servico.NomeDoServico == _integrationBankMonitorService.NomeDoServico)
            {
                AtualizarBotoesDeIniciar();
            }

            // Lets the UI repaint during the long start, stop and restart loops that run on the UI
            // thread.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Delegate types used to re-enter SetText and SetEnabled through Invoke.
        /// </summary>
        private delegate void SetTextCallback(StaticText staticText, string text);
        private delegate void SetButtonEnabledCallback(Obberel.UI.Button button, bool enabled);
        

        /// <summary>
        /// The text and the colour come from two separate status queries, so a change between them
        /// can briefly pair a new text with an old colour.
        /// </summary>
        public void AtribuirOTextoDoLabel(DefinicaoDeServico servico, StaticText nomeDoServico)
        {
            // The full text holds the name, the status and the memory use, as the header label
            // describes.
            string status = ProcessoDoServico.ObterTextoCompletoDoServico(servico);

            SetText(nomeDoServico, status);

            //aqui muda a cor se o serviço esta desligado ou não
            AtribuirCorAoLabel(nomeDoServico, ObterStatusDoServico(servico.NomeDoServico));
        }

        /// <summary>
        /// Thin pass-through to ProcessoDoServico, which looks the service up by name.
        /// </summary>
        private string ObterNomeDoStatusDoServico(string servicoNomeDoServico)
        {
            return ProcessoDoServico.ObterNomeDoStatusDoServico(servicoNomeDoServico);
        }

        private ServiceControllerStatus ObterStatusDoServico(string servicoNomeDoServico)
        {
            return ProcessoDoServico.ObterStatusDoServico(servicoNomeDoServico);
        }

        /// <summary>
        /// Unlike Stop and Restart, this handler sets no wait cursor.
        /// </summary>
        private void iniciarButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative answer ends the handler without touching any service.
                if (!this.ConfirmQuertion("Deseja iniciar todos os serviços do BankPlus ?"))
                {
                    return;
                }

                // Start runs over every service, the monitor included, in list order.
                foreach (DefinicaoDeServico servico in Program.ListaDeServicos)
                {
                    ProcessoDoServico.Iniciar(servico.NomeDoServico, false);
                    AtualizarStatusDoServico(servico);
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        //Chama o método e que faz parar os serviços individualmente
        private void pararButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.ConfirmQuertion("Deseja parar todos os serviços do BankPlus?"))
                {
                    return;
                }

                // Reset in finally, so the cursor returns to normal even if a stop fails.
                UseWaitCursor = true;
                foreach (DefinicaoDeServico servico in Program.ListaDeServicos)
                {
                    // The monitor service is skipped here and stopped after all the others.
                    bool pararORobo = _integrationBankMonitorService.NomeDoServico == servico.NomeDoServico;
                    if (pararORobo)
                    {
                        continue;
                    }

                    ProcessoDoServico.Parar(servico.NomeDoServico, true);
                    AtualizarStatusDoServico(servico);
                    // The buttons are refreshed after each service so they follow the monitor's
                    // state.
                    AtualizarBotoesDeIniciar();
                }

                // The monitor is stopped last, once every other service has been stopped.
                ProcessoDoServico.Parar(_integrationBankMonitorService.NomeDoServico, true);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                UseWaitCursor = false; 
                Cursor = this.DefaultCursor;
            }
        }

        /// <summary>
        /// Reads the monitor's status for the buttons, then the status name for the line text, then
        /// the status again for its colour.
        /// </summary>
        private void AtualizarBotoesDeIniciar()
        {
            HabilitarOuDesabilitarBotoes(iniciarButton, reiniciarButton, pararButton, _integrationBankMonitorService);

            //adiciona em label pai o status
            SetText(statusDoServicoStatic, ObterNomeDoStatusDoServico(_integrationBankMonitorService.NomeDoServico));

            AtribuirCorAoLabel(statusDoServicoStatic, ObterStatusDoServico(_integrationBankMonitorService.NomeDoServico));

            System.Windows.Forms.Application.DoEvents();
        }

        //Método que habilita e desabilita os botoões parar, iniciar e reiniciar
        public void HabilitarOuDesabilitarBotoes(Obberel.UI.Button botaoDeInicia, Obberel.UI.Button botaoDeReiniciar, Obberel.UI.Button botaoDeParar, DefinicaoDeServico definicaoDeServico)
        {
            ServiceControllerStatus statusDoServico = ObterStatusDoServico(definicaoDeServico.NomeDoServico);

            //se estiver rodando pode reiniciar e parar
            //se estiver parado pode iniciar
            SetEnabled(botaoDeInicia, statusDoServico == ServiceControllerStatus.Stopped);
            SetEnabled(botaoDeReiniciar, statusDoServico == ServiceControllerStatus.Running);
            SetEnabled(botaoDeParar, statusDoServico == ServiceControllerStatus.Running);
        }

        private void AtribuirCorAoLabel(StaticText staticText, ServiceControllerStatus statusDoServico)
        {
            // Green is kept only when the switch reaches the Running case.
            Color cor = Color.ForestGreen;
            // Running shows green. Start, continue and pause pending, and Paused, show gold.
            // Everything else, including Stopped and StopPending, shows red.
            switch (statusDoServico)
            {
                case ServiceControllerStatus.Running:
                    break;
                case ServiceControllerStatus.StartPending:
                case ServiceControllerStatus.ContinuePending:
                case ServiceControllerStatus.PausePending:
                case ServiceControllerStatus.Paused:
                    cor = Color.Gold;
                    break;
                default:
                    cor = Color.Red;
                    break;
            }

            // Marshals the colour change with a lambda that captures the colour chosen above.
            if (staticText.InvokeRequired)
            {
                Invoke(new Action(() => staticText.ForeColor = cor));
            }
            else
            {
                staticText.ForeColor = cor;
            }
        }

        /// <summary>
        /// Any exception stops the loop at the failing service, so services later in the list
        /// aren't restarted.
        /// </summary>
        private void reiniciarButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.ConfirmQuertion("Deseja reiniciar todos os serviços do BankPlus ?"))
                {
                    return;
                }

                UseWaitCursor = true;
                foreach (DefinicaoDeServico servico in Program.ListaDeServicos)
                {
                    // Restart leaves the monitor service running. Only the other services are
                    // stopped and then started again, one at a time.
                    bool reiniciarORobo = _integrationBankMonitorService.NomeDoServico == servico.NomeDoServico;
                    if (reiniciarORobo)
                    {
                        continue;
                    }

                    // Each service is stopped completely before it is started again, with the
                    // display refreshed in between.
                    ProcessoDoServico.Parar(servico.NomeDoServico, true);
                    AtualizarStatusDoServico(servico);
                    AtualizarBotoesDeIniciar();

                    ProcessoDoServico.Iniciar(servico.NomeDoServico, false);
                    AtualizarStatusDoServico(servico);
                    AtualizarBotoesDeIniciar();
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                UseWaitCursor = false;
                Cursor = this.DefaultCursor;
            }
        }

        /// <summary>
        /// The dialog receives the list read from ServiceConfig. This handler does nothing further
        /// after the dialog closes, whatever the result.
        /// </summary>
        private void cmdBancoDoSap_Click(object sender, EventArgs e)
        {
            try
            {
                List<BancoDeDadosSap> lista = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();
                FormConfigBancoDeDados formConfigBancoDeDados = new FormConfigBancoDeDados(lista);

                if (formConfigBancoDeDados.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }

        }

        /// <summary>
        /// The dialog is centred on this form. The confirmation message appears only when it
        /// returns OK.
        /// </summary>
        private void usuarioWinButton_Click(object sender, EventArgs e)
        {
            try
            {
                TelaSelecaoUsuarioWindows tela = new TelaSelecaoUsuarioWindows
                {
                    StartPosition = FormStartPosition.CenterParent
                };

                if (tela.ShowDialog(this) == DialogResult.OK)
                {
                    MessageBox("Usuário Windows atualizado com sucesso!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        } 

        /// <summary>
        /// Disposes the designer components container when present; base.Dispose handles the child
        /// controls.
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
        /// Designer layout. Points the code relies on: the header label at (23, 209), 20 high and
        /// anchored bottom-left, is where the service label list starts. The memory editor takes
        /// whole numbers only (mask f0). The password editor hides its text. The combo's Friendly
        /// text mode is replaced by FriendlyAndValues in PrepararControles.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaDeAdministracaoDosServicos));
            this.paginasDeAdminTabControl = new Obberel.UI.TabControl();
            this.paginaDoMonitorDeServicos = new DevExpress.XtraTab.XtraTabPage();
            this.staticText2 = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.edMemoria = new Obberel.UI.EditText();
            this.usuarioWinButton = new Obberel.UI.Button();
            this.chkAmbienteCcc = new Obberel.UI.CheckBox();
            this.reiniciarButton = new Obberel.UI.Button();
            this.pararButton = new Obberel.UI.Button();
            this.iniciarButton = new Obberel.UI.Button();
            this.labelDoStatusDoServicos = new Obberel.UI.StaticText();
            this.cmdBancoDoSap = new Obberel.UI.Button();
            this.testarButton = new Obberel.UI.Button();
            this.testarESalvarButton = new Obberel.UI.Button();
            this.senhaStatic = new Obberel.UI.StaticText();
            this.senhaEdit = new Obberel.UI.EditText();
            this.usuarioLabel = new Obberel.UI.StaticText();
            this.usuarioEdit = new Obberel.UI.EditText();
            this.instanciaStatic = new Obberel.UI.StaticText();
            this.instanciaEdit = new Obberel.UI.EditText();
            this.bancoDeDadosCombo = new Obberel.UI.ComboBox();
            this.bancoDeDadosStatic = new Obberel.UI.StaticText();
            this.servidorStatic = new Obberel.UI.StaticText();
            this.servidorEdit = new Obberel.UI.EditText();
            this.entityImagePic = new Obberel.UI.PictureBox();
            this.lblCompanyDb = new Obberel.UI.StaticText();
            this.statusDoServicoStatic = new Obberel.UI.StaticText();
            this.btnOK = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.paginasDeAdminTabControl)).BeginInit();
            this.paginasDeAdminTabControl.SuspendLayout();
            this.paginaDoMonitorDeServicos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edMemoria.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.senhaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usuarioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instanciaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bancoDeDadosCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.servidorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.entityImagePic.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // paginasDeAdminTabControl
            // 
            this.paginasDeAdminTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paginasDeAdminTabControl.AppearancePage.Header.Options.UseTextOptions = true;
            this.paginasDeAdminTabControl.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.paginasDeAdminTabControl.Location = new System.Drawing.Point(12, 12);
            this.paginasDeAdminTabControl.Name = "paginasDeAdminTabControl";
            this.paginasDeAdminTabControl.SelectedTabPage = this.paginaDoMonitorDeServicos;
            this.paginasDeAdminTabControl.Size = new System.Drawing.Size(891, 622);
            this.paginasDeAdminTabControl.TabIndex = 4;
            this.paginasDeAdminTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.paginaDoMonitorDeServicos});
            this.paginasDeAdminTabControl.TabPageWidth = 100;
            // 
            // paginaDoMonitorDeServicos
            // 
            this.paginaDoMonitorDeServicos.Controls.Add(this.staticText2);
            this.paginaDoMonitorDeServicos.Controls.Add(this.staticText1);
            this.paginaDoMonitorDeServicos.Controls.Add(this.edMemoria);
            this.paginaDoMonitorDeServicos.Controls.Add(this.usuarioWinButton);
            this.paginaDoMonitorDeServicos.Controls.Add(this.chkAmbienteCcc);
            this.paginaDoMonitorDeServicos.Controls.Add(this.reiniciarButton);
            this.paginaDoMonitorDeServicos.Controls.Add(this.pararButton);
            this.paginaDoMonitorDeServicos.Controls.Add(this.iniciarButton);
            this.paginaDoMonitorDeServicos.Controls.Add(this.labelDoStatusDoServicos);
            this.paginaDoMonitorDeServicos.Controls.Add(this.cmdBancoDoSap);
            this.paginaDoMonitorDeServicos.Controls.Add(this.testarButton);
            this.paginaDoMonitorDeServicos.Controls.Add(this.testarESalvarButton);
            this.paginaDoMonitorDeServicos.Controls.Add(this.senhaStatic);
            this.paginaDoMonitorDeServicos.Controls.Add(this.senhaEdit);
            this.paginaDoMonitorDeServicos.Controls.Add(this.usuarioLabel);
            this.paginaDoMonitorDeServicos.Controls.Add(this.usuarioEdit);
            this.paginaDoMonitorDeServicos.Controls.Add(this.instanciaStatic);
            this.paginaDoMonitorDeServicos.Controls.Add(this.instanciaEdit);
            this.paginaDoMonitorDeServicos.Controls.Add(this.bancoDeDadosCombo);
            this.paginaDoMonitorDeServicos.Controls.Add(this.bancoDeDadosStatic);
            this.paginaDoMonitorDeServicos.Controls.Add(this.servidorStatic);
            this.paginaDoMonitorDeServicos.Controls.Add(this.servidorEdit);
            this.paginaDoMonitorDeServicos.Controls.Add(this.entityImagePic);
            this.paginaDoMonitorDeServicos.Controls.Add(this.lblCompanyDb);
            this.paginaDoMonitorDeServicos.Name = "paginaDoMonitorDeServicos";
            this.paginaDoMonitorDeServicos.Size = new System.Drawing.Size(889, 597);
            this.paginaDoMonitorDeServicos.TabPageWidth = 100;
            this.paginaDoMonitorDeServicos.Text = "Geral";
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText2.LinkedTo = null;
            this.staticText2.Location = new System.Drawing.Point(383, 178);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(25, 17);
            this.staticText2.TabIndex = 10044;
            this.staticText2.Text = "MB";
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText1.LinkedTo = this.edMemoria;
            this.staticText1.Location = new System.Drawing.Point(23, 177);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(305, 17);
            this.staticText1.TabIndex = 10043;
            this.staticText1.Text = "Reiniciar serviço quando a memória ultrapassar";
            // 
            // edMemoria
            // 
            this.edMemoria.DataSourceInformation = null;
            this.edMemoria.DataType = Obberel.UI.BoDataType.dt_LONG_NUMBER;
            this.edMemoria.DecimalPlaces = 0;
            this.edMemoria.Location = new System.Drawing.Point(328, 177);
            this.edMemoria.Name = "edMemoria";
            this.edMemoria.Properties.AllowMouseWheel = false;
            this.edMemoria.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.edMemoria.Properties.Appearance.Options.UseFont = true;
            this.edMemoria.Properties.Appearance.Options.UseTextOptions = true;
            this.edMemoria.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.edMemoria.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.edMemoria.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edMemoria.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edMemoria.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.edMemoria.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edMemoria.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edMemoria.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.edMemoria.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edMemoria.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edMemoria.Properties.AutoHeight = false;
            this.edMemoria.Properties.DisplayFormat.FormatString = "f0";
            this.edMemoria.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edMemoria.Properties.EditFormat.FormatString = "f0";
            this.edMemoria.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edMemoria.Properties.Mask.EditMask = "f0";
            this.edMemoria.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.edMemoria.Size = new System.Drawing.Size(49, 17);
            this.edMemoria.TabIndex = 10042;
            // 
            // usuarioWinButton
            // 
            this.usuarioWinButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.usuarioWinButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.usuarioWinButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("usuarioWinButton.ImageOptions.Image")));
            this.usuarioWinButton.Location = new System.Drawing.Point(448, 146);
            this.usuarioWinButton.Name = "usuarioWinButton";
            this.usuarioWinButton.Size = new System.Drawing.Size(120, 23);
            this.usuarioWinButton.TabIndex = 10041;
            this.usuarioWinButton.Text = "Usuário Windows";
            this.usuarioWinButton.Click += new System.EventHandler(this.usuarioWinButton_Click);
            // 
            // chkAmbienteCcc
            // 
            this.chkAmbienteCcc.AutoSize = true;
            this.chkAmbienteCcc.DataSourceInformation = null;
            this.chkAmbienteCcc.Location = new System.Drawing.Point(292, 89);
            this.chkAmbienteCcc.Name = "chkAmbienteCcc";
            this.chkAmbienteCcc.Size = new System.Drawing.Size(118, 17);
            this.chkAmbienteCcc.TabIndex = 10036;
            this.chkAmbienteCcc.Text = "Base de dados SAP";
            this.chkAmbienteCcc.UseVisualStyleBackColor = true;
            // 
            // reiniciarButton
            // 
            this.reiniciarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reiniciarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.reiniciarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("reiniciarButton.ImageOptions.Image")));
            this.reiniciarButton.Location = new System.Drawing.Point(791, 146);
            this.reiniciarButton.Name = "reiniciarButton";
            this.reiniciarButton.Size = new System.Drawing.Size(84, 23);
            this.reiniciarButton.TabIndex = 10034;
            this.reiniciarButton.Text = "Reiniciar";
            this.reiniciarButton.Click += new System.EventHandler(this.reiniciarButton_Click);
            // 
            // pararButton
            // 
            this.pararButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pararButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pararButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pararButton.ImageOptions.Image")));
            this.pararButton.Location = new System.Drawing.Point(701, 146);
            this.pararButton.Name = "pararButton";
            this.pararButton.Size = new System.Drawing.Size(84, 23);
            this.pararButton.TabIndex = 10033;
            this.pararButton.Text = "Parar";
            this.pararButton.Click += new System.EventHandler(this.pararButton_Click);
            // 
            // iniciarButton
            // 
            this.iniciarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iniciarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iniciarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("iniciarButton.ImageOptions.Image")));
            this.iniciarButton.Location = new System.Drawing.Point(574, 146);
            this.iniciarButton.Name = "iniciarButton";
            this.iniciarButton.Size = new System.Drawing.Size(121, 23);
            this.iniciarButton.TabIndex = 10031;
            this.iniciarButton.Text = "Iniciar";
            this.iniciarButton.Click += new System.EventHandler(this.iniciarButton_Click);
            // 
            // labelDoStatusDoServicos
            // 
            this.labelDoStatusDoServicos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDoStatusDoServicos.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDoStatusDoServicos.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.labelDoStatusDoServicos.LinkedTo = null;
            this.labelDoStatusDoServicos.Location = new System.Drawing.Point(23, 209);
            this.labelDoStatusDoServicos.Name = "labelDoStatusDoServicos";
            this.labelDoStatusDoServicos.Size = new System.Drawing.Size(847, 20);
            this.labelDoStatusDoServicos.TabIndex = 10030;
            this.labelDoStatusDoServicos.Text = "Nome do Serviço ( Status do Serviço ) [ Consumo de Memória ]";
            // 
            // cmdBancoDoSap
            // 
            this.cmdBancoDoSap.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBancoDoSap.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdBancoDoSap.ImageOptions.Image")));
            this.cmdBancoDoSap.Location = new System.Drawing.Point(292, 109);
            this.cmdBancoDoSap.Name = "cmdBancoDoSap";
            this.cmdBancoDoSap.Size = new System.Drawing.Size(121, 23);
            this.cmdBancoDoSap.TabIndex = 10029;
            this.cmdBancoDoSap.Text = "Bancos do SAP";
            this.cmdBancoDoSap.Click += new System.EventHandler(this.cmdBancoDoSap_Click);
            // 
            // testarButton
            // 
            this.testarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.testarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("testarButton.ImageOptions.Image")));
            this.testarButton.Location = new System.Drawing.Point(292, 146);
            this.testarButton.Name = "testarButton";
            this.testarButton.Size = new System.Drawing.Size(121, 23);
            this.testarButton.TabIndex = 10029;
            this.testarButton.Text = "Testar Conexão";
            this.testarButton.Click += new System.EventHandler(this.testarButton_Click);
            // 
            // testarESalvarButton
            // 
            this.testarESalvarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.testarESalvarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("testarESalvarButton.ImageOptions.Image")));
            this.testarESalvarButton.Location = new System.Drawing.Point(25, 146);
            this.testarESalvarButton.Name = "testarESalvarButton";
            this.testarESalvarButton.Size = new System.Drawing.Size(261, 23);
            this.testarESalvarButton.TabIndex = 26;
            this.testarESalvarButton.Text = "Testar Conexão e Salvar Alterações";
            this.testarESalvarButton.Click += new System.EventHandler(this.testarESalvarButton_Click);
            // 
            // senhaStatic
            // 
            this.senhaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.senhaStatic.LinkedTo = this.senhaEdit;
            this.senhaStatic.Location = new System.Drawing.Point(23, 109);
            this.senhaStatic.Name = "senhaStatic";
            this.senhaStatic.Size = new System.Drawing.Size(93, 17);
            this.senhaStatic.TabIndex = 10027;
            this.senhaStatic.Text = "Senha";
            // 
            // senhaEdit
            // 
            this.senhaEdit.DataSourceInformation = null;
            this.senhaEdit.Location = new System.Drawing.Point(116, 109);
            this.senhaEdit.Name = "senhaEdit";
            this.senhaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.senhaEdit.Properties.Appearance.Options.UseFont = true;
            this.senhaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.senhaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.senhaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.senhaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.senhaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.senhaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.senhaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.senhaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.senhaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.senhaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.senhaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.senhaEdit.Properties.AutoHeight = false;
            this.senhaEdit.Properties.UseSystemPasswordChar = true;
            this.senhaEdit.Size = new System.Drawing.Size(170, 17);
            this.senhaEdit.TabIndex = 4;
            // 
            // usuarioLabel
            // 
            this.usuarioLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.usuarioLabel.LinkedTo = this.usuarioEdit;
            this.usuarioLabel.Location = new System.Drawing.Point(23, 86);
            this.usuarioLabel.Name = "usuarioLabel";
            this.usuarioLabel.Size = new System.Drawing.Size(93, 17);
            this.usuarioLabel.TabIndex = 10025;
            this.usuarioLabel.Text = "Usuário";
            // 
            // usuarioEdit
            // 
            this.usuarioEdit.DataSourceInformation = null;
            this.usuarioEdit.Location = new System.Drawing.Point(116, 86);
            this.usuarioEdit.Name = "usuarioEdit";
            this.usuarioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.usuarioEdit.Properties.Appearance.Options.UseFont = true;
            this.usuarioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.usuarioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.usuarioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.usuarioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.usuarioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.usuarioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.usuarioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.usuarioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.usuarioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.usuarioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.usuarioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.usuarioEdit.Properties.AutoHeight = false;
            this.usuarioEdit.Size = new System.Drawing.Size(170, 17);
            this.usuarioEdit.TabIndex = 3;
            // 
            // instanciaStatic
            // 
            this.instanciaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.instanciaStatic.LinkedTo = this.instanciaEdit;
            this.instanciaStatic.Location = new System.Drawing.Point(295, 63);
            this.instanciaStatic.Name = "instanciaStatic";
            this.instanciaStatic.Size = new System.Drawing.Size(58, 17);
            this.instanciaStatic.TabIndex = 10023;
            this.instanciaStatic.Text = "Instância";
            // 
            // instanciaEdit
            // 
            this.instanciaEdit.DataSourceInformation = null;
            this.instanciaEdit.Location = new System.Drawing.Point(353, 63);
            this.instanciaEdit.Name = "instanciaEdit";
            this.instanciaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.instanciaEdit.Properties.Appearance.Options.UseFont = true;
            this.instanciaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.instanciaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.instanciaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.instanciaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.instanciaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.instanciaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.instanciaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.instanciaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.instanciaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.instanciaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.instanciaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.instanciaEdit.Properties.AutoHeight = false;
            this.instanciaEdit.Size = new System.Drawing.Size(78, 17);
            this.instanciaEdit.TabIndex = 2;
            // 
            // bancoDeDadosCombo
            // 
            this.bancoDeDadosCombo.DataSourceInformation = null;
            this.bancoDeDadosCombo.Location = new System.Drawing.Point(116, 40);
            this.bancoDeDadosCombo.Name = "bancoDeDadosCombo";
            this.bancoDeDadosCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.bancoDeDadosCombo.Properties.Appearance.Options.UseFont = true;
            this.bancoDeDadosCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.bancoDeDadosCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.bancoDeDadosCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.bancoDeDadosCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.bancoDeDadosCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.bancoDeDadosCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.bancoDeDadosCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.bancoDeDadosCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.bancoDeDadosCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.bancoDeDadosCombo.Properties.AutoHeight = false;
            this.bancoDeDadosCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bancoDeDadosCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bancoDeDadosCombo.ShowTextCombo = Obberel.UI.eShowTextCombo.Friendly;
            this.bancoDeDadosCombo.Size = new System.Drawing.Size(170, 17);
            this.bancoDeDadosCombo.TabIndex = 0;
            this.bancoDeDadosCombo.ValueAlign = Obberel.UI.eValueAlign.Left;
            this.bancoDeDadosCombo.SelectedValueChanged += new System.EventHandler(this.bancoDeDadosCombo_SelectedValueChanged);
            // 
            // bancoDeDadosStatic
            // 
            this.bancoDeDadosStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.bancoDeDadosStatic.LinkedTo = this.bancoDeDadosCombo;
            this.bancoDeDadosStatic.Location = new System.Drawing.Point(23, 40);
            this.bancoDeDadosStatic.Name = "bancoDeDadosStatic";
            this.bancoDeDadosStatic.Size = new System.Drawing.Size(93, 17);
            this.bancoDeDadosStatic.TabIndex = 10021;
            this.bancoDeDadosStatic.Text = "Banco de Dados";
            // 
            // servidorStatic
            // 
            this.servidorStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.servidorStatic.LinkedTo = this.servidorEdit;
            this.servidorStatic.Location = new System.Drawing.Point(23, 63);
            this.servidorStatic.Name = "servidorStatic";
            this.servidorStatic.Size = new System.Drawing.Size(93, 17);
            this.servidorStatic.TabIndex = 10019;
            this.servidorStatic.Text = "Servidor";
            // 
            // servidorEdit
            // 
            this.servidorEdit.DataSourceInformation = null;
            this.servidorEdit.Location = new System.Drawing.Point(116, 63);
            this.servidorEdit.Name = "servidorEdit";
            this.servidorEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.servidorEdit.Properties.Appearance.Options.UseFont = true;
            this.servidorEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.servidorEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.servidorEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.servidorEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.servidorEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.servidorEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.servidorEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.servidorEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.servidorEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.servidorEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.servidorEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.servidorEdit.Properties.AutoHeight = false;
            this.servidorEdit.Size = new System.Drawing.Size(170, 17);
            this.servidorEdit.TabIndex = 1;
            // 
            // entityImagePic
            // 
            this.entityImagePic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.entityImagePic.Cursor = System.Windows.Forms.Cursors.Default;
            this.entityImagePic.EditValue = ((object)(resources.GetObject("entityImagePic.EditValue")));
            this.entityImagePic.Location = new System.Drawing.Point(686, 15);
            this.entityImagePic.Name = "entityImagePic";
            this.entityImagePic.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.entityImagePic.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.entityImagePic.Properties.Appearance.Options.UseBackColor = true;
            this.entityImagePic.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.entityImagePic.Properties.ShowMenu = false;
            this.entityImagePic.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.entityImagePic.Size = new System.Drawing.Size(200, 100);
            this.entityImagePic.TabIndex = 10018;
            // 
            // lblCompanyDb
            // 
            this.lblCompanyDb.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyDb.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblCompanyDb.LinkedTo = null;
            this.lblCompanyDb.Location = new System.Drawing.Point(14, 15);
            this.lblCompanyDb.Name = "lblCompanyDb";
            this.lblCompanyDb.Size = new System.Drawing.Size(242, 20);
            this.lblCompanyDb.TabIndex = 16;
            this.lblCompanyDb.Text = "Dados de Conexão do Banco de Dados";
            // 
            // statusDoServicoStatic
            // 
            this.statusDoServicoStatic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.statusDoServicoStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusDoServicoStatic.ForeColor = System.Drawing.Color.Green;
            this.statusDoServicoStatic.LinkedTo = null;
            this.statusDoServicoStatic.Location = new System.Drawing.Point(646, 642);
            this.statusDoServicoStatic.Name = "statusDoServicoStatic";
            this.statusDoServicoStatic.Size = new System.Drawing.Size(252, 20);
            this.statusDoServicoStatic.TabIndex = 10032;
            this.statusDoServicoStatic.Text = "#Monitor";
            this.statusDoServicoStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(12, 640);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "Fechar";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // TelaDeAdministracaoDosServicos
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 672);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.paginasDeAdminTabControl);
            this.Controls.Add(this.statusDoServicoStatic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("TelaDeAdministracaoDosServicos.IconOptions.Icon")));
            this.Name = "TelaDeAdministracaoDosServicos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "[BankPlus] Adminstração dos Serviços";
            this.Load += new System.EventHandler(this.TelaDeAdministracaoDosServicos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.paginasDeAdminTabControl)).EndInit();
            this.paginasDeAdminTabControl.ResumeLayout(false);
            this.paginaDoMonitorDeServicos.ResumeLayout(false);
            this.paginaDoMonitorDeServicos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edMemoria.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.senhaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usuarioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instanciaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bancoDeDadosCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.servidorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.entityImagePic.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #region Componentes autogerados

        private Obberel.UI.TabControl paginasDeAdminTabControl;
        private DevExpress.XtraTab.XtraTabPage paginaDoMonitorDeServicos;
        private Obberel.UI.Button btnOK;
        private StaticText lblCompanyDb;
        private Obberel.UI.PictureBox entityImagePic;
        private StaticText servidorStatic;
        private EditText servidorEdit;
        private Obberel.UI.ComboBox bancoDeDadosCombo;
        private StaticText bancoDeDadosStatic;
        private StaticText instanciaStatic;
        private EditText instanciaEdit;
        private Obberel.UI.Button testarButton;
        private Obberel.UI.Button testarESalvarButton;
        private StaticText senhaStatic;
        private EditText senhaEdit;
        private StaticText usuarioLabel;
        private EditText usuarioEdit;
        /// <summary>
        /// Header of the service list and the starting point for placing the per-service labels.
        /// </summary>
        private StaticText labelDoStatusDoServicos;
        private Obberel.UI.Button iniciarButton;
        /// <summary>
        /// Bottom status line showing the monitor service's status name and colour.
        /// </summary>
        private StaticText statusDoServicoStatic;
        private Obberel.UI.Button reiniciarButton;
        private Obberel.UI.Button pararButton;
        private Obberel.UI.Button cmdBancoDoSap;
        private Obberel.UI.CheckBox chkAmbienteCcc;
        private Obberel.UI.Button usuarioWinButton;
        /// <summary>
        /// Unit caption shown after the memory editor.
        /// </summary>
        private StaticText staticText2;
        /// <summary>
        /// Caption linked to the memory editor.
        /// </summary>
        private StaticText staticText1;
        /// <summary>
        /// Memory limit in MB. Its text is checked for blank input, and its EditValue is converted
        /// to int.
        /// </summary>
        private EditText edMemoria;
        /// <summary>
        /// Stays null unless designer components are added, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
