/*
 * Adds a collection ("Cobrança") tab to an SAP Business One document form, listing the loaded
 * document's instalments and their boletos and letting the user act on them. When the form loads,
 * InitializeItems builds the tab's folder, a grid bound to the DTPay data table and a row of
 * buttons. The navigation menus and the folder click refill the grid through PreencherBoletos,
 * which also stores the company in _empresaLocal for later actions. The button and combo actions
 * check a permission, refuse editing modes through ValidateForm, read the selected rows through
 * ObterBoletos or ObterParcelasSelecionadas, and hand them to the boleto services. The two combo
 * buttons share _formModeBeforeSelect: the before-select handler saves the form mode and the
 * after-select handler restores it before it dispatches the chosen action.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;
using SAPbouiCOM;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using Obberel.UI;
using MeldeVel.Dominio.Comum.Enumeradores;
using System.Data;
using Obberel.Framework;
using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
using MeldeVel.Dominio.Sbo.Documentos;
using Application = System.Windows.Forms.Application;
using BoEventTypes = Obberel.UI.BoEventTypes;
using ItemEvent = Obberel.UI.ItemEvent;
using System;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using System.Diagnostics;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.UI.CobrancaEletronica.Emails;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using System.Linq.Expressions;
using Obberel.DI;
using DataTable = SAPbouiCOM.DataTable;
using BoFormMode = SAPbouiCOM.BoFormMode;
using BoMessageTime = SAPbouiCOM.BoMessageTime;
using BoStatusBarMessageType = SAPbouiCOM.BoStatusBarMessageType;
using ValidValue = SAPbouiCOM.ValidValue;
using StatusDeBoletoEnum = MeldeVel.Infra.Arquivos.CobrancaBancaria.StatusDeBoletoEnum;
using ModalidadeDeBoletoEnum = MeldeVel.Infra.Arquivos.CobrancaBancaria.ModalidadeDeBoletoEnum;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using System.Threading;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.UI.CobrancaEletronica.WhatsApps;
using MeldeVel.UI.CobrancaEletronica.DocumentosImpressao;
using Environment = System.Environment;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosSap
{
    public partial class DocumentFormSystem : FormSystem
    {
        /// <summary>
        /// Document object type supplied by the derived form. It selects the header data source
        /// from which DocEntry and BPLId are read, and it is passed as an int to the instalment,
        /// print-document and history lookups.
        /// </summary>
        private readonly ObjetoDeDocumentoEnum _tipoDocumento;
        
        /// <summary>
        /// Layout handles for the tab's buttons. InitializeItems assigns all of them before it
        /// calls FormResize, which positions each one relative to the previous button.
        /// </summary>
        private Item _itmCrate;
        private Item _itmViewer;
        private Item _itmCancel;
        private Item _itmEnviar;
        private Item _itmExport;
        private Item _itmRegist;
        private Item _itmHist;

        /// <summary>
        /// Button specifics returned by AdicionarBotao. Clicks reach this class through the
        /// FormSystemEvent attributes keyed by item id, so these references are not needed to
        /// receive them.
        /// </summary>
        private SAPbouiCOM.Button _butCrate;
        private SAPbouiCOM.Button _butViewer;
        private SAPbouiCOM.Button _butCancel;
        private ButtonCombo _butEnviar;
        private SAPbouiCOM.Button _butExport;
        private SAPbouiCOM.Button _butHist;

        /// <summary>
        /// The two combo buttons are the only controls whose events are subscribed directly, in
        /// InitializeItems, rather than through attributes.
        /// </summary>
        private ButtonCombo _butRegist;
        
        /// <summary>
        /// The instalments grid item, kept so FormResize can place the button row 3 units below its
        /// bottom edge.
        /// </summary>
        private Item _payGridItem;

        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly ITodasAsParcelaDocumentoComBoleto _todasAsParcelaDocumentoComBoleto;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly ITodasAsBoletoDeCobrancaSituacao _todasAsBoletoDeCobrancaSituacao;
        private readonly IServicoDeDocumentoImpressao _servicoDeDocumentoImpressao;
        /// <summary>
        /// Company resolved in PreencherBoletos after each successful grid fill and used by
        /// generation, print-document lookups, the contract picker and the export directory prompt.
        /// If that lookup throws, the value from the previous fill is kept.
        /// </summary>
        private EmpresaLocal _empresaLocal;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IServicoDeConfiguracoesGerais _servicoDeConfiguracoesGerais;
        /// <summary>
        /// Export path or file name. PreencherNomeDoArquivoSeNecessario sets it just before
        /// ExportarBoletos reads it, and it is cleared to empty when directory selection is off.
        /// </summary>
        private string _caminhoSalvarArquivo;
        private readonly ITodasAsExportacaoDeBoletoDeCobrancaStream _todasAsExportacaoDeBoletoDeCobrancaStream;
        /// <summary>
        /// Form mode shared by both combo buttons. It is written in each before-select handler and
        /// read back in the matching after-select handler.
        /// </summary>
        private BoFormMode _formModeBeforeSelect;
        private readonly IPermissao _permissao;

        /// <summary>
        /// All services are resolved once here, except IServicoDeRetornoDeCobranca, which
        /// AoClicarEmConsultarApi resolves on each query. The constructor is protected, so each
        /// concrete document form supplies its own document type and form id.
        /// </summary>
        protected DocumentFormSystem(ObjetoDeDocumentoEnum tipoDocumento, int pFormId) : base(pFormId)
        {
            _tipoDocumento = tipoDocumento;
            _servicoDeConfiguracoesGerais = this.Resolve<IServicoDeConfiguracoesGerais>();
            _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
            _todasAsParcelaDocumentoComBoleto = this.Resolve<ITodasAsParcelaDocumentoComBoleto>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _todasAsBoletoDeCobrancaSituacao = this.Resolve<ITodasAsBoletoDeCobrancaSituacao>();
            _servicoDeDocumentoImpressao = this.Resolve<IServicoDeDocumentoImpressao>();
            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
            _todasAsExportacaoDeBoletoDeCobrancaStream = this.Resolve<ITodasAsExportacaoDeBoletoDeCobrancaStream>();
            _permissao = this.Resolve<IPermissao>();
        }

        /// <summary>
        /// Runs after the form has loaded, so the system items used as anchors (tax folder, line
        /// grid) already exist when the tab is built.
        /// </summary>
        [FormSystemEvent(EventType = BoEventTypes.et_FORM_LOAD, BeforeAction = false)]
        public void FormLoad(ItemEvent pEvent, bool bubleevent)
        {
            InitializeItems();
        }

        /// <summary>
        /// Adds the collection tab to the document form when it loads: its folder beside the tax folder, the
        /// instalments grid over the DTPay data table (where the line grid stands), and the buttons under the grid;
        /// FormResize lays the buttons out.
        /// </summary>
        private void InitializeItems()
        {
            // The new folder is placed immediately to the right of the tax folder and has the same
            // size. GroupWith joins it to that folder's tab group so that only one of the two is
            // selected at a time.
            var pastaDeImpostos = GetItem(UniqueId.ItmTaxFolder);
            var itemDaPasta = FormBind.Items.Add(UniqueId.ItmPayFolder, BoFormItemTypes.it_FOLDER);
            itemDaPasta.Top = pastaDeImpostos.Top;
            itemDaPasta.Left = pastaDeImpostos.Left + pastaDeImpostos.Width;
            itemDaPasta.Width = pastaDeImpostos.Width;
            itemDaPasta.Height = pastaDeImpostos.Height;
            var pasta = (Folder)itemDaPasta.Specific;
            pasta.Caption = "Cobrança";
            pasta.GroupWith(UniqueId.ItmTaxFolder);

            // The grid takes the line grid's position and width but is 25 units shorter, which
            // leaves room for the buttons. For example, a line grid 200 high at top 150 gives a
            // pay grid of 175, and FormResize then puts the buttons at 150 + 175 + 3 = 328.
            var gradeDeLinhas = GetItem(UniqueId.ItmLineGrid);
            _payGridItem = FormBind.Items.Add(UniqueId.ItmGridPay, BoFormItemTypes.it_GRID);
            _payGridItem.Top = gradeDeLinhas.Top;
            _payGridItem.Left = gradeDeLinhas.Left;
            _payGridItem.Width = gradeDeLinhas.Width;
            _payGridItem.Height = gradeDeLinhas.Height - 25;
            // Items set to PanelLevel are shown only while the form's PaneLevel equals 123999,
            // which PayFolderClick sets when the tab is clicked.
            _payGridItem.FromPane = UniqueId.PanelLevel;
            _payGridItem.ToPane = UniqueId.PanelLevel;
            // The data table gets its columns from the same list that FormatarColunasNaGrid later
            // walks by name, so both stay in step as long as that list is the single source.
            var dataTable = FormBind.DataSources.DataTables.Add(UniqueId.DtPay);
            CriarColunasParaDataTable(dataTable);
            ((Grid)_payGridItem.Specific).DataTable = dataTable;

            // Each tuple becomes a combo entry (value, description). The value is what the
            // after-select switch compares against the Mnenu/Mmenu constants.
            _itmCrate = AdicionarBotao(UniqueId.ItmCreate, "Gerar Boleto", out _butCrate);
            _itmRegist = AdicionarBotaoCombo(UniqueId.ItmRegist, BotaoApiOnlineCaption, out _butRegist, (MnenuRegistrar, "Registrar"), (MmenuConsultar, "Consultar"));
            _butRegist.ComboSelectBefore += cmdRegister_ComboBeforeSelect;
            _butRegist.ComboSelectAfter += cmdRegister_ComboSelectAfter;
            _itmViewer = AdicionarBotao(UniqueId.ItmViewer, "Visualizar", out _butViewer);
            _itmEnviar = AdicionarBotaoCombo(UniqueId.ItmEmail, BotaoEnviarCaption, out _butEnviar, (MnenuWhatsapp, "WhatsApp"), (MmenuEmail, "E-mail"));
            _butEnviar.ComboSelectBefore += cmdEnviar_ComboBeforeSelect;
            _butEnviar.ComboSelectAfter += cmdEnviar_ComboSelectAfter;
            _itmCancel = AdicionarBotao(UniqueId.ItmCancel, "Cancelar", out _butCancel);
            _itmExport = AdicionarBotao(UniqueId.ItmExport, "Exportar", out _butExport);
            _itmHist = AdicionarBotao(UniqueId.ItmHist, "Histórico", out _butHist);
            // Called directly with a null event. FormResize reads none of its arguments, so this
            // only lays out the new buttons.
            FormResize(null, true);
        }

        /// <summary>
        /// Creates a plain button 100 units wide with the given caption. Its position is left to
        /// FormResize.
        /// </summary>
        private Item AdicionarBotao(string uniqueId, string caption, out SAPbouiCOM.Button botao)
        {
            var item = FormBind.Items.Add(uniqueId, BoFormItemTypes.it_BUTTON);
            item.Width = 100;
            botao = (SAPbouiCOM.Button)item.Specific;
            botao.Caption = caption;
            return item;
        }

        /// <summary>
        /// Same as AdicionarBotao but creates a button combo and fills its list from the
        /// value/description tuples in the given order.
        /// </summary>
        private Item AdicionarBotaoCombo(string uniqueId, string caption, out ButtonCombo botao, params (string Valor, string Descricao)[] opcoes)
        {
            var item = FormBind.Items.Add(uniqueId, BoFormItemTypes.it_BUTTON_COMBO);
            item.Width = 100;
            botao = (ButtonCombo)item.Specific;
            botao.Caption = caption;
            foreach (var opcao in opcoes) botao.ValidValues.Add(opcao.Valor, opcao.Descricao);
            return item;
        }

        [FormSystemEvent(EventType = BoEventTypes.et_FORM_RESIZE, BeforeAction = false)]
        public void FormResize(ItemEvent pEvent, bool bubleevent)
        {
            // Lays the buttons out in one row under the grid, each 5 units to the right of the
            // previous one: Gerar Boleto, API Online, Visualizar, Enviar, Cancelar, Exportar,
            // Histórico. With a grid at left 10 and 100-wide buttons, they start at 10, 115, 220,
            // 325 and so on. Pane limits are set again on each resize.
            _itmCrate.Top = _payGridItem.Top + _payGridItem.Height + 3;
            _itmCrate.Left = _payGridItem.Left;
            _itmCrate.FromPane = UniqueId.PanelLevel;
            _itmCrate.ToPane = UniqueId.PanelLevel;

            _itmRegist.Top = _itmCrate.Top;
            _itmRegist.Left = _itmCrate.Left + _itmCrate.Width + 5;
            _itmRegist.FromPane = UniqueId.PanelLevel;
            _itmRegist.ToPane = UniqueId.PanelLevel;

            _itmViewer.Top = _itmCrate.Top;
            _itmViewer.Left = _itmRegist.Left + _itmRegist.Width + 5;
            _itmViewer.FromPane = UniqueId.PanelLevel;
            _itmViewer.ToPane = UniqueId.PanelLevel;

            _itmEnviar.Top = _itmCrate.Top;
            _itmEnviar.Left = _itmViewer.Left + _itmViewer.Width + 5;
            _itmEnviar.FromPane = UniqueId.PanelLevel;
            _itmEnviar.ToPane = UniqueId.PanelLevel;

            _itmCancel.Top = _itmCrate.Top;
            _itmCancel.Left = _itmEnviar.Left + _itmEnviar.Width + 5;
            _itmCancel.FromPane = UniqueId.PanelLevel;
            _itmCancel.ToPane = UniqueId.PanelLevel;
            
            _itmExport.Top = _itmCrate.Top;
            _itmExport.Left = _itmCancel.Left + _itmCancel.Width + 5;
            _itmExport.FromPane = UniqueId.PanelLevel;
            _itmExport.ToPane = UniqueId.PanelLevel;
            
            _itmHist.Top = _itmCrate.Top;
            _itmHist.Left = _itmExport.Left + _itmExport.Width + 5;
            _itmHist.FromPane = UniqueId.PanelLevel;
            _itmHist.ToPane = UniqueId.PanelLevel;
        }

        /// <summary>
        /// Each navigation menu handler refills the grid from the DocEntry that the header data
        /// source now holds for the newly shown record.
        /// </summary>
        [FormSystemEvent(EventType = BoEventTypes.et_MENU_CLICK, ItemID = "1290")]
        public void MoveFirstMenu(ItemEvent pEvent, bool bubleevent)
        {
            PreencherBoletos(ObterDocumentoId());
        }

        [FormSystemEvent(EventType = BoEventTypes.et_MENU_CLICK, ItemID = "1288")]
        public void MoveNextMenu(ItemEvent pEvent, bool bubleevent)
        {
            PreencherBoletos(ObterDocumentoId());
        }

        [FormSystemEvent(EventType = BoEventTypes.et_MENU_CLICK, ItemID = "1289")]
        public void MovePreviousMenu(ItemEvent pEvent, bool bubleevent)
        {
            PreencherBoletos(ObterDocumentoId());
        }

        [FormSystemEvent(EventType = BoEventTypes.et_MENU_CLICK, ItemID = "1291")]
        public void MoveLastMenu(ItemEvent pEvent, bool bubleevent)
        {
            PreencherBoletos(ObterDocumentoId());
        }

        /// <summary>
        /// No refill is done here, so the grid keeps the rows it last showed until another handler
        /// calls PreencherBoletos.
        /// </summary>
        [FormSystemEvent(EventType = BoEventTypes.et_MENU_CLICK, ItemID = "1282")]
        public void AddMenu(ItemEvent pEvent, bool bubleevent)
        {
            // Nao necessário preencher
        }

        [FormSystemEvent(EventType = BoEventTypes.et_MENU_CLICK, ItemID = "1281")]
        public void FindMenu(ItemEvent pEvent, bool bubleevent)
        {
            // Nao necessário preencher
        }

        /// <summary>
        /// Item ids used by the tab. "138", "38" and "81" are looked up on the existing form
        /// through GetItem; the other ids belong to items this class adds itself.
        /// </summary>
        public struct UniqueId
        {
            public const string ItmTaxFolder = "138";
            public const string ItmPayFolder = "itmPay_COB";
            public const string ItmLineGrid = "38";
            public const string ItmGridPay = "grdPay";
            public const string ItmViewer = "itmView";
            public const string ItmCreate = "itmCre";
            /// <summary>
            /// The combo list shows descriptions for the integer ids stored in the grid; the ids
            /// are compared as strings, so the formatting in the fill call must match how the data
            /// table stores the value.
            /// </summary>
            public const string ItmCancel = "itmCan";
            public const string ItmEmail = "itmMail";
            public const string ItmExport = "itmExport";
            public const string ItmHist = "itmHist";
            public const string ItmRegist = "itmRegist";
            /// <summary>
            /// Pane number shared by the folder, grid and buttons, and set as the form's PaneLevel
            /// by PayFolderClick.
            /// </summary>
            public const int PanelLevel = 123999;
            public const string DtPay = "DTPay";
            public const string ItmDocStatus = "81";
        }

        /// <summary>
        /// Header fields read from row 0 of the document's header data source: the document key and
        /// the branch id.
        /// </summary>
        private const string CampoCheveDocumento = "DocEntry";
        private const string CampoFilial = "BPLId";
        /// <summary>
        /// Combo entry values. Each must be unique within its combo and match the cases of the
        /// after-select switch; an entry without a case only resets the caption.
        /// </summary>
        private const string MnenuRegistrar = "mm01Registar";
        private const string MmenuConsultar = "mm02Consultar";
        private const string BotaoApiOnlineCaption = "API Online";

        private const string MnenuWhatsapp = "mm01WhatsApp";
        private const string MmenuEmail = "mm02Email";
        private const string BotaoEnviarCaption = "Enviar";

        /// <summary>
        /// Handles the Enviar combo after the user picks an entry. Senders that are not a
        /// ButtonCombo are ignored without touching the form mode.
        /// </summary>
        private void cmdEnviar_ComboSelectAfter(object sboObject, SBOItemEventArg pVal)
        {
    
            if (!(sboObject is ButtonCombo actButtonCombo))
            {
                return;
            }
            
            try
            {
                // Choosing a combo entry can switch the form into update mode; restoring the mode
                // captured in the before-select handler keeps ValidateForm from rejecting the
                // action that was just chosen.
                FormBind.Mode = _formModeBeforeSelect;
                
                // With no selected entry nothing runs, but the form mode has already been
                // restored.
                ValidValue valorSelecionado = actButtonCombo.Selected;
                if (valorSelecionado == null)
                {
                    return;
                }
                
                // The caption shows the chosen action while it runs and is always put back to the
                // fixed caption afterwards, on success and on error, so the button never keeps the
                // last choice as its label.
                actButtonCombo.Caption = valorSelecionado.Description;
                // Both send actions catch and show their own errors, so control returns here and
                // the caption reset below still runs.
                switch (valorSelecionado.Value)
                {
                    case MnenuWhatsapp:
                        AoClicarEmWhatsapp();
                        break;
                    case MmenuEmail:
                        AoClicarEmEmail();
                        break;
                }

                actButtonCombo.Caption = BotaoEnviarCaption;
            }
            catch (Exception e)
            {
                actButtonCombo.Caption = BotaoEnviarCaption;
                ShowMessageError(e);
            }
        }
    

        /// <summary>
        /// Sends the selected boletos by e-mail: it checks the permission, refuses editing modes,
        /// reads the selected boletos and calls the service. Per-boleto failures come back as a
        /// list and are shown in a dialog instead of being thrown.
        /// </summary>
        private void AoClicarEmEmail()
        {
            // Created before the try so the finally block can close it whether or not
            // IniciarExplorerSeNecessario started it.
            Process process = new Process();
            try
            {
                // TemPermisssao is called before any work, so a check that throws stops the send
                // before the grid is read.
                _permissao.TemPermisssao(Seguranca.TituloEnviar, TipoDePermissaoEnum.Adicionar);

                Cursor.Current = Cursors.WaitCursor;
                // Checked before the grid is read, so an action on a document being edited fails
                // with the mode message instead of reading half-edited data.
                ValidateForm();
                var boletos = ObterBoletos();
                // Empty when no selected row has a BoletoId above 0. The exception is caught below
                // and shown as an error.
                if (!boletos.Any()) throw new Exception("Selecione uma linha para enviar por e-mail.");
                IniciarExplorerSeNecessario(process);
                // Repeated sends are not allowed from this tab; parceiros without an e-mail are
                // offered to the user through SeHouveParceirosComErros, which can cancel the whole
                // send.
                var excecoes = _servicoDeBoletoDeCobranca.EnviarBoletoPorEmail(boletos,
                    null, null, SeHouveParceirosComErros, permiteRepetirAEnvicao: false);

                // Any returned exception opens FormBoletoExcecao with the whole list. An empty
                // list means each boleto was handled, and the success text is shown.
                if (excecoes.Any())
                {
                    var formBoletoExcecao = new FormBoletoExcecao(excecoes);
                    formBoletoExcecao.ShowDialog();
                }
                else
                {
                    ShowSucessfullMessage();
                }
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
            finally
            {
                process.Close();     
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// WhatsApp counterpart of AoClicarEmEmail. It uses the same permission and flow, but with
        /// the phone callback and its own dialog title.
        /// </summary>
        private void AoClicarEmWhatsapp()
        {
            Process process = new Process();
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloEnviar, TipoDePermissaoEnum.Adicionar);

                Cursor.Current = Cursors.WaitCursor;
                ValidateForm();
                var boletos = ObterBoletos();
                if (!boletos.Any()) throw new Exception("Selecione uma linha para enviar por WhatsApp");
                IniciarExplorerSeNecessario(process);
                // Partners without phones are offered through SeHouveParceirosComErrosTelefone,
                // which can cancel the whole send. Repeat sends are refused here, as they are for
                // e-mail.
                var excecoes = _servicoDeBoletoDeCobranca.EnviarBoletoPorWhatsApp(boletos,
                    null, null, SeHouveParceirosComErrosTelefone, permiteRepetirAEnvicao: false);

                if (excecoes.Any())
                {
                    var mensagem = "Erros ocorridos no envio dos títulos por WhatsApp";
                    var formBoletoExcecao = new FormBoletoExcecao(excecoes, mensagem);
                    formBoletoExcecao.ShowDialog();
                }
                else
                {
                    ShowSucessfullMessage();
                }
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
            finally
            {
                process.Close();     
                Cursor.Current = Cursors.Default;
            }
        }
        
        private void SeHouveParceirosComErrosTelefone(object arg1, EnviarWhatsAppArgs parceiroArq)
        {
            // The dialog opens only when some parceiro has no phone; closing it with anything but
            // OK sets Cancelar so the WhatsApp send is abandoned.
            if (!parceiroArq.ParceiroSemTelefones.Any()) return;
            var formInformacaoTelefoneParceiro = new FormInformacaoTelefoneParceiro(parceiroArq.ParceiroSemTelefones);
            if (formInformacaoTelefoneParceiro.ShowDialog() != DialogResult.OK) parceiroArq.Cancelar = true;
        }

        /// <summary>
        /// The out parameter is assigned again after the try so it is set on the catch path as
        /// well. The selection always goes ahead, even if reading the mode failed.
        /// </summary>
        private void cmdEnviar_ComboBeforeSelect(object sboObject, SBOItemEventArg pVal, out bool bubbleEvent)
        {
            try
            {
                bubbleEvent = true;
                // Captures the form mode before SAP changes it because of the combo selection;
                // cmdEnviar_ComboSelectAfter restores it.
                _formModeBeforeSelect = FormBind.Mode;
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            } 
            bubbleEvent = true;
        }

        /// <summary>
        /// Register counterpart of cmdEnviar_ComboBeforeSelect, with the same unconditional
        /// bubbleevent = true.
        /// </summary>
        private void cmdRegister_ComboBeforeSelect(object sboobject, SBOItemEventArg pval, out bool bubbleevent)
        {
            try
            {
                bubbleevent = true;
                // Captures the form mode before SAP changes it because of the combo selection;
                // cmdRegister_ComboSelectAfter restores it.
                _formModeBeforeSelect = FormBind.Mode;
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            } 
            bubbleevent = true;
        }

        /// <summary>
        /// Handles the API Online combo. It restores the saved mode, runs registration or query,
        /// and then puts the fixed caption back.
        /// </summary>
        private void cmdRegister_ComboSelectAfter(object sboobject, SBOItemEventArg pval)
        {
            if (!(sboobject is ButtonCombo actButtonCombo))
            {
                return;
            }
            
            try
            {
                FormBind.Mode = _formModeBeforeSelect;
                
                ValidValue valorSelecionado = actButtonCombo.Selected;
                if (valorSelecionado == null)
                {
                    return;
                }
                
                actButtonCombo.Caption = valorSelecionado.Description;
                switch (valorSelecionado.Value)
                {
                    case MnenuRegistrar:
                        AoClicarEmRegistrarApi();
                        break;
                    case MmenuConsultar:
                        AoClicarEmConsultarApi();
                        break;
                }
                actButtonCombo.Caption = BotaoApiOnlineCaption;
            }
            catch (Exception e)
            {
                actButtonCombo.Caption = BotaoApiOnlineCaption;
                ShowMessageError(e);
            }
        }

        /// <summary>
        /// Queries the bank API for the current state of the selected boletos. It uses the
        /// registration permission (TituloRegistrar), the same one AoClicarEmRegistrarApi checks.
        /// </summary>
        private void AoClicarEmConsultarApi()
        {
            Process process = new Process();
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloRegistrar, TipoDePermissaoEnum.Adicionar);

                Cursor.Current = Cursors.WaitCursor;
                ValidateForm();
                var boletos = ObterBoletos();
                if (!boletos.Any()) throw new Exception("Selecione uma linha para a consulta pela API.");
                IniciarExplorerSeNecessario(process);
                // The return service is resolved per call rather than in the constructor, so each
                // online query gets its own instance from the container.
                var retornoDeCobranca = this.Resolve<IServicoDeRetornoDeCobranca>();
                // The return service is passed to the boleto service together with the boletos.
                // Failures come back as a list rather than being thrown.
                var excecoes = _servicoDeBoletoDeCobranca.ConsultarCobrancaOnline(retornoDeCobranca, boletos);

                if (excecoes.Any())
                {
                    var formBoletoExcecao = new FormBoletoExcecao(excecoes, "Erros ocorridos na consulta online pela API");
                    formBoletoExcecao.ShowDialog();
                }
                else
                {
                    ShowSucessfullMessage();
                }
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
            finally
            {
                process.Close();     
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Registers the selected boletos through the online API. It follows the same validate,
        /// select, call and report sequence as the other actions.
        /// </summary>
        private void AoClicarEmRegistrarApi()
        {
            Process process = new Process();
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloRegistrar, TipoDePermissaoEnum.Adicionar);

                Cursor.Current = Cursors.WaitCursor;
                ValidateForm();
                var boletos = ObterBoletos();
                if (!boletos.Any()) throw new Exception("Selecione uma linha para registrar pela API.");
                IniciarExplorerSeNecessario(process);
                var excecoes = _servicoDeBoletoDeCobranca.RegistrarCobrancaOnline(boletos);

                if (excecoes.Any())
                {
                    var formBoletoExcecao = new FormBoletoExcecao(excecoes, "Erros ocorridos no registro online pela API");
                    formBoletoExcecao.ShowDialog();
                }
                else
                {
                    ShowSucessfullMessage();
                }
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
            finally
            {
                process.Close();     
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The data table is cleared before the columns are added. Each TipoDaColuna value is
        /// converted to int and cast to BoFieldsType, so those enum numbers must match the SAP
        /// field types. Columns without a Size pass the property's default.
        /// </summary>
        private void CriarColunasParaDataTable(DataTable dataTable)
        {
            dataTable.Clear();
            foreach (var campoColuna in ObterColunasParaDataTable())
            {
                var t = (BoFieldsType)campoColuna.Type.To<int>();
                dataTable.Columns.Add(campoColuna.Name, t, campoColuna.Size);
            }

        }

        /// <summary>
        /// Runs after every fill. It hides, titles, locks and makes sortable each column from the
        /// definition list, then turns the four id columns into combos that show a description for
        /// each stored id.
        /// </summary>
        private void FormatarColunasNaGrid(Grid payGrid)
        {
            // The contract list is read again on every format, so contracts added meanwhile show
            // up on the next refill.
            var contratoparabanco = _servicoDeContratoBancario.ObterTodos(false);

            foreach (var campoColuna in ObterColunasParaDataTable())
            {
                var gridColumn = payGrid.Columns.Item(campoColuna.Name);
                gridColumn.Visible = campoColuna.IsVisible;
                gridColumn.Description = campoColuna.Description;
                gridColumn.TitleObject.Caption = campoColuna.Description;
                gridColumn.Editable = false;
                gridColumn.TitleObject.Sortable = true;
            }

            // The column type is switched to combo before the valid values are filled; the fill
            // calls below target these same four columns.
            payGrid.Columns.Item("ModalidadeId").Type = BoGridColumnType.gct_ComboBox;
            payGrid.Columns.Item("StatusId").Type = BoGridColumnType.gct_ComboBox;
            payGrid.Columns.Item("SituacaoId").Type = BoGridColumnType.gct_ComboBox;
            payGrid.Columns.Item("ContratoId").Type = BoGridColumnType.gct_ComboBox;
            // Combo keys are built as integer strings, for example enum ID 2 becomes "2", so a
            // grid cell holding 2 displays that enum's description.
            payGrid.SpecificGridComboColumn<ParcelaDocumentoComBoleto, string>(z => z.ModalidadeId)
                .PreencherComboCom(_todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>(),i => i.ID.To<int>().ToString(), i => i.Description).ExibirDescricaoEValor();
            payGrid.SpecificGridComboColumn<ParcelaDocumentoComBoleto, string>(z => z.StatusId)
                .PreencherComboCom(_todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>(),i => i.ID.To<int>().ToString(), i => i.Description).ExibirDescricaoEValor();
            payGrid.SpecificGridComboColumn<ParcelaDocumentoComBoleto, string>(z => z.SituacaoId)
                .PreencherComboCom(_todasAsBoletoDeCobrancaSituacao.ObterTodos(), s => s.Id.ToString(), s => s.Descricao)
                .ExibirDescricaoEValor();
             // Contract entries are keyed by code and display "code - description", for example
             // "12 - Contrato X" for code 12.
             payGrid.SpecificGridComboColumn<ParcelaDocumentoComBoleto, string>(z => z.ContratoId)
            .PreencherComboCom(contratoparabanco, s => s.Codigo.ToString(), s => $"{s.Codigo} - {s.Descricao}")
            .ExibirDescricaoEValor();

         
        }

        /// <summary>
        /// The single definition of the grid columns, in display order. TipoDocumento and
        /// DocumentoId are hidden. ObterBoletos and ObterParcelasSelecionadas read ParcelaId,
        /// BoletoId and GerarBoleto by name, and both CriarColunasParaDataTable and
        /// FormatarColunasNaGrid walk this list, so renaming a column here affects all of them.
        /// </summary>
        private List<CampoColuna> ObterColunasParaDataTable()
        {
            var campoColunas = new List<CampoColuna>()
            {
                new CampoColuna {Name = "TipoDocumento", Type = TipoDaColuna.Short, Description = "Tipo de Documento", IsVisible = false},
                new CampoColuna {Name = "DocumentoId", Type = TipoDaColuna.Short, Description = "Nº Documento", IsVisible = false},
                new CampoColuna {Name = "ParcelaId", Type = TipoDaColuna.Short, Description = "Parcela"},
                new CampoColuna {Name = "ValorParcela", Type = TipoDaColuna.Long, Description = "Valor da Parcela", Size = 254},
                new CampoColuna {Name = "Vencimento", Type = TipoDaColuna.Date, Description = "Vencimento"},
                new CampoColuna {Name = "VencimentoBoleto", Type = TipoDaColuna.Date, Description = "Vencimento do Boleto"},
                new CampoColuna {Name = "BoletoId", Type = TipoDaColuna.Long, Description = "Codigo", Size = 10},
                new CampoColuna {Name = "NossoNumero", Type = TipoDaColuna.Long, Description = "Nosso Número", Size = 35},
                new CampoColuna {Name = "DataGeracaoBoleto", Type = TipoDaColuna.Date, Description = "Data de Geração do Boleto"},
                new CampoColuna {Name = "StatusId", Type = TipoDaColuna.Long, Description = "Status", Size = 254},
                new CampoColuna {Name = "ModalidadeId", Type = TipoDaColuna.Long, Description = "Modalidade de Cobrança", Size = 254},
                new CampoColuna {Name = "SituacaoId", Type = TipoDaColuna.Long, Description = "Situação", Size = 254},
                new CampoColuna {Name = "Observacao", Type = TipoDaColuna.Long, Description = "Observaçoes", Size = 254},
                new CampoColuna {Name = "NumeroControle", Type = TipoDaColuna.Long, Description = "Número de Controle", Size = 30},
                new CampoColuna {Name = "ContratoId", Type = TipoDaColuna.Long, Description = "Contrato", Size = 10},
                new CampoColuna {Name = "ParcelaAgrupada", Type = TipoDaColuna.Long, Description = "Parcelas Agrupadas", Size = 10},
                new CampoColuna {Name = "GerarBoleto", Type = TipoDaColuna.Long, Description = "Gerar Boleto", Size = 10},
                new CampoColuna {Name = "FormaDePagamento", Type = TipoDaColuna.Long, Description = "Forma de Pagamento", Size = 50},
            };
            
            return campoColunas;
        }

        /// <summary>
        /// Reloads the tab for one document and refreshes _empresaLocal. The early returns still
        /// pass through finally, so the form is unfrozen on every path.
        /// </summary>
        private void PreencherBoletos(int pDocEntry)
        {
            try
            {
                FormBind.Freeze(true);
                // Drafts (status combo value "6") and unsaved documents (DocEntry 0) have no
                // instalments with boletos to show, so the grid is left as it is.
                if (EhDocumentoRascunho()) return;
                if (pDocEntry == 0) return;
                // A null grid means the item is not a Grid, and the method returns without
                // loading.
                var payGrid = GetItem(UniqueId.ItmGridPay).Specific as Grid;
                if (payGrid == null) return;
                var dataTable = FormBind.DataSources.DataTables.Item(UniqueId.DtPay);
                // The grid is bound to the DTPay table again before the fill, so it shows the
                // table that is filled below.
                payGrid.DataTable = dataTable;
                // Rows are ordered by instalment number so the grid, and the selection order read
                // by ObterBoletos, follow the document's instalment sequence.
                var parcelaDocumentoComBoletos = _todasAsParcelaDocumentoComBoleto.ObterPor(pDocEntry, _tipoDocumento.To<int>()).OrderBy(x => x.ParcelaId).ToList();
                dataTable.LimparEPreencherDataTableCom(parcelaDocumentoComBoletos);
                FormatarColunasNaGrid(payGrid);
                payGrid.AutoResizeColumns();
                // The company is looked up after the grid is filled, so the grid still shows when
                // no company is registered for the database; that specific error is kept silent
                // while every other error is shown.
                _empresaLocal = _servicoDeEmpresaLocal.ObterEmpresaOuExcessao(_empresaLocalLogada.BancoDeDados, ObterFilialId()) ;
            }
            catch (Exception e)
            {
                // Only a missing-company error is matched, by a substring of its message. If that
                // text changes in the service, the error would start to appear to the user.
                if(!e.Message.Contains("Não encontrado empresa cadastrada com o banco de dados"))
                ShowMessageError(e);
            }
            finally
            {
                FormBind.Freeze(false);
            }
        }

        /// <summary>
        /// Returns false when item "81" is not a combo box, so an unknown status is treated as a
        /// normal document and the grid is filled.
        /// </summary>
        private bool EhDocumentoRascunho()
        {
            var item = GetItem("81");
            var combo = item.Specific as SAPbouiCOM.ComboBox;
            // "81" is the document status combo (UniqueId.ItmDocStatus).
            return combo != null && combo.Value == "6";
        }

        /// <summary>
        /// Clicking the tab's folder shows its pane and reloads the instalments for the current
        /// record.
        /// </summary>
        [FormSystemEvent(EventType = BoEventTypes.et_ITEM_PRESSED, ItemID = UniqueId.ItmPayFolder)]
        public void PayFolderClick(ItemEvent pEvent, bool bubleevent)
        {
            try
            {
                // Switching the pane first makes the tab's items, which live on PanelLevel,
                // visible before the grid is filled.
                FormBind.PaneLevel = UniqueId.PanelLevel;
                PreencherBoletos(ObterDocumentoId());
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
        }
        
        /// <summary>
        /// Generates boletos for the selected instalments. It stops with a message when a row is
        /// blocked by document status or an existing boleto, then asks for a contract and manual
        /// values, calls the service and refreshes the grid.
        /// </summary>
        [FormSystemEvent(EventType = BoEventTypes.et_ITEM_PRESSED, ItemID = UniqueId.ItmCreate)]
        public void CmdCreateClick(ItemEvent pEvent, bool bubleevent)
        {
            Process process = new Process();
            try
            {
                // Uses its own permission (CentroImpressaoGerarBoleto), unlike the other actions,
                // which check the Titulo* permissions.
                _permissao.TemPermisssao(Seguranca.CentroImpressaoGerarBoleto, TipoDePermissaoEnum.Adicionar);
                IniciarExplorerSeNecessario(process); 
                
                Cursor.Current = Cursors.WaitCursor;
                ValidateForm();
                // Rows marked "Não" in GerarBoleto are dropped here, so selecting only such rows
                // ends in the "select a line" error.
                var documentoImpressaos = ObterParcelasSelecionadas();
                // Used only to choose between the singular and plural message: more than 1
                // instalment uses the plural text.
                var numeroParcelaIrrelevante = 1;
                if (documentoImpressaos.IsEmpty()) throw new Exception("Selecione uma linha para gerar boleto.");

                // Any selected instalment whose document status is Aberto stops generation for the
                // whole selection, and the message lists those instalment ids, e.g. "[2,3]".
                var filtrarApenasDocumentoImpressaaNaoGerados = documentoImpressaos.Where(doc => doc.DocStatusEnum == StatusDoDocumentoEnum.Aberto);
                var documentoImpressaosSemNenhumBoletoFoiGerado = filtrarApenasDocumentoImpressaaNaoGerados.ToList();
                if (documentoImpressaosSemNenhumBoletoFoiGerado.Any())
                {
                    var parcelaIds = string.Join(",", documentoImpressaosSemNenhumBoletoFoiGerado.Select(x => x.ParcelaId));
                    var mensagem = documentoImpressaosSemNenhumBoletoFoiGerado.Count > numeroParcelaIrrelevante
                        ? $@"Os boletos já foram gerados ou não há necessidade de geração de boletos para as parcelas [{parcelaIds}] selecionadas"
                        : $@"O boleto já foi gerado ou não há necessidade de geração de boleto para a parcela [{parcelaIds}] selecionada";
                    
                    SboApp.MessageBox(mensagem);
                    return;
                }
                
                // Boletos that were cancelled and registered do not block a new generation; any
                // other existing boleto for the selected rows does.
                var boletos = ObterBoletos().Where(b => !(b.StatusEnum == StatusDeBoletoEnum.CobrancaCanceledaERegistrada)).ToList();
                // For example, two selected rows that already hold active boletos give "Já foram
                // gerado(s) [2] ..." and nothing is generated.
                if (boletos.Count > 0)
                {
                    SboApp.MessageBox($"Já foram gerado(s) [{boletos.Count}] para as parcela(s) selecionada(s).");
                    return;
                }

                // Returns false only when the user closes the contract picker without OK;
                // contratoId stays 0 when the configuration does not ask for a contract.
                if(!ObterContratoSeNecessario(out var contratoId)) return;

                
                // Read before the prompts and service calls and reused for the refill, so the grid
                // reloads the document on which generation started.
                int documentoId = ObterDocumentoId();
                // This first read feeds ServicoFormularioDeEntrada, which needs the documents to
                // decide whether the discount and interest prompts apply.
                var documentoOuParcelas = _servicoDeDocumentoImpressao.ObterDocumentosOuParcela(_empresaLocal, documentoImpressaos, true);
                var formularioDeEntrada = new ServicoFormularioDeEntrada(documentoOuParcelas, _empresaLocal);
                // Each manual-value prompt returns false when the user cancels it, and generation
                // stops without changing anything.
                if(!formularioDeEntrada.ObterDescontoManualSeNecessario(out decimal valorDescontoManual,contratoId: contratoId)) return;
                if(!formularioDeEntrada.ObterJurosEMultaManualSeNecessario(out decimal valorJurosManual, out decimal valorMultaManual, out DateTime vencimentoDoNovoTitulo, contratoId: contratoId)) return;

                
                // The documents are read a second time after the prompts, and that fresh list is
                // the one handed to GerarBoleto.
                var documentoOuParcelasFiltraDocumentoPorPaginacao = _servicoDeDocumentoImpressao.ObterDocumentosOuParcela(_empresaLocal, documentoImpressaos, true);
                // The manual discount, interest, fine and new due date from the prompts, plus
                // contratoId (0 when no contract was chosen), go to GerarBoleto together.
                _servicoDeBoletoDeCobranca.GerarBoleto(documentoOuParcelasFiltraDocumentoPorPaginacao, _empresaLocal, valorDescontoManual, valorJurosManual, valorMultaManual, vencimentoDoNovoTitulo, contratoId);

                // Refills the grid from the stored document id so the new boletos and their status
                // appear at once.
                PreencherBoletos(documentoId);

                ShowSucessfullMessage();
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
            finally
            {
                // Resets the cursor and closes the helper process on success, early return and
                // error alike.
                Cursor.Current = Cursors.Default;
                process.Close();     
            }
        }
        /// <summary>
        /// Returns true with contratoId 0 when the general configuration does not allow choosing a
        /// contract. Otherwise it asks the user, and a cancelled picker returns false.
        /// </summary>
        private bool ObterContratoSeNecessario(out int contratoId)
        {
            contratoId = 0;
            var configuracaoGeral = _servicoDeConfiguracoesGerais.Obter();
            if(!configuracaoGeral.PermiteSelecionarContratoNaGeracaoDeBoleto) return true;   
            // TopMost and CenterScreen keep the picker in front of the SAP client while it is
            // modal.
            var formSelecaoDeContratoBancario = new FormSelecaoDeContratoBancario(_empresaLocal, new List<int>() { _empresaLocal.Codigo })
            {
                TopMost = true,
                StartPosition = FormStartPosition.CenterScreen
            };
            // The contract list is limited to the current company's code; anything other than OK
            // means the user gave up generation.
            if(!(formSelecaoDeContratoBancario.ShowDialog() == DialogResult.OK)) return false;
            contratoId = formSelecaoDeContratoBancario.ContratoBancario.Codigo;
            return true;
        }
        /// <summary>
        /// Starts explorer.exe hidden when no process named "explorer" is running; otherwise the
        /// Process passed in stays unstarted.
        /// </summary>
        private void IniciarExplorerSeNecessario(Process process)
        {
            // When no explorer process is running, one is started hidden; each caller closes the
            // Process in its finally block, whether or not it was started.
            Process[] plist = Process.GetProcessesByName("explorer");
            if (plist.Length > 0) return;
            ProcessStartInfo processStartInfo = new ProcessStartInfo
            {
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = "explorer.exe"
            };
            // The argument string is "/C start " followed by the system directory path from
            // Environment.SystemDirectory.
            string windir = Environment.SystemDirectory;
            processStartInfo.Arguments = "/C start " + windir;
            process.StartInfo = processStartInfo;
            process.Start();
        }

        /// <summary>
        /// Called by the e-mail send with the partners that have no e-mail. An empty list returns
        /// at once. A dialog closed without OK sets Cancelar. If the dialog throws, the error is
        /// shown and Cancelar is left as it was.
        /// </summary>
        private void SeHouveParceirosComErros(object arg1, EnviarEmailArgs arg2)
        {
            if (arg2.ParceirosEmail.Count <= 0) return;
            try
            {
                var formInformacaoEmailDeParceiro = new FormInformacaoEmailDeParceiro(arg2.ParceirosEmail);
                if (formInformacaoEmailDeParceiro.ShowDialog() != DialogResult.OK) arg2.Cancelar = true;
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
        }
        /// <summary>
        /// Builds a PDF of the selected boletos in the temp folder and opens it.
        /// </summary>
        [FormSystemEvent(EventType = BoEventTypes.et_ITEM_PRESSED, ItemID = UniqueId.ItmViewer)]
        public void CmdViewerClick(ItemEvent pEvent, bool bubleevent)
        {
            Process process = new Process();
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloVisualizar, TipoDePermissaoEnum.Adicionar);

                Cursor.Current =Cursors.WaitCursor;
                ValidateForm();
                var boletos = ObterBoletos();
                if (!boletos.Any()) throw new Exception("Selecione uma linha para visualizar boleto.");
                IniciarExplorerSeNecessario(process); 

                var relatorios = new List<RelatorioModeloFatura>();
                // The same relatorios list is passed to the service and then to the export, so any
                // reports the service adds to it go into the PDF alongside the boleto images.
                var streamBoletos = _servicoDeBoletoDeCobranca.ObterBoletosParaImpressao(boletos, relatorios);

                // No images means nothing to open, so no PDF file is written.
                if (!streamBoletos.Any()) return;
                Cursor.Current =Cursors.WaitCursor;
                // Only the first selected boleto names the file, even when several boletos from
                // different documents are printed together.
                var boleto = boletos.FirstOrDefault();
                // For a NotaFiscal the file name uses DocumentoId, otherwise SerialDaNf; a file
                // with the same name in the temp folder is written over, e.g. boletosNf_1234.pdf.
                var arquivo = boleto?.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida ? $"boletosNf_{boletos.FirstOrDefault()?.DocumentoId}.pdf" : $"boletosNf_{boletos.FirstOrDefault()?.SerialDaNf}.pdf";
                var diretorio = Path.Combine(Path.GetTempPath(), arquivo);
                var exportacoes = new List<ExportacaoParametro>
                {
                    new()
                    {
                        // All images go into one export entry written to one path, with one copy
                        // of each boleto.
                        BoletosImagem = streamBoletos.ToList(),
                        RelatorioImpressao = relatorios,
                        DiretorioOuNomeDoArquivo = diretorio,
                        NumeroCopiaBoletos = 1
                    }
                };
                
                // The saved file name returned here is what gets opened, so the opened file
                // matches what was actually written.
                var nomeDoArquivoBoleto = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(exportacoes);
                // UseShellExecute opens the PDF with the viewer registered in Windows instead of
                // running it as a program.
                Process.Start(new ProcessStartInfo(nomeDoArquivoBoleto) {UseShellExecute = true});
            }
            catch (Exception e)
            {
                 // Errors from viewing go only to the status bar rather than to ShowMessageError.
                 ApplicationSAP.GetInstance().SAPApp.SetStatusBarMessage(e.Message);
            }
            finally
            {
                process.Close();     
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Precondition: PreencherNomeDoArquivoSeNecessario has run, so _caminhoSalvarArquivo
        /// reflects the current configuration. The selection is read again here rather than passed
        /// in.
        /// </summary>
        private void ExportarBoletos()
        {
            var configuracaoGeral = _servicoDeConfiguracoesGerais.Obter();
            // A file name is required only when the configuration asks to pick a directory on
            // export; otherwise the empty path is passed on to the service as it is.
            if (configuracaoGeral != null && configuracaoGeral.SelecionarDiretorioNaExportacaoBoleto)
            {
                if (string.IsNullOrEmpty(_caminhoSalvarArquivo))
                {
                    throw new Exception("O Nome para o arquivo não foi informado!");
                }
            }

            var boletos = ObterBoletos();
            // The path is set on the shared service before ExportarBoletos, since the export call
            // takes only the boletos.
            _servicoDeBoletoDeCobranca.DiretorioOuNomeDoArquivoParaExportacao = _caminhoSalvarArquivo;
            _servicoDeBoletoDeCobranca.ExportarBoletos(boletos);
            ShowSucessfullMessage();            
        }
        
        /// <summary>
        /// Sets _caminhoSalvarArquivo from the configuration: empty when directory selection is off
        /// or no configuration exists, otherwise whatever the directory prompt returns.
        /// </summary>
        private void PreencherNomeDoArquivoSeNecessario()
        {
            var configuracaoGeral = _servicoDeConfiguracoesGerais.Obter();
            if (configuracaoGeral == null || !configuracaoGeral.SelecionarDiretorioNaExportacaoBoleto)
            {
                // Clearing the path here keeps a name chosen by an earlier export from being
                // reused once directory selection is turned off.
                _caminhoSalvarArquivo = string.Empty;
            }
           else
            {
                // An empty document list is enough here, because only the directory prompt of the
                // form service is used.
                var servicoFormularioDeEntrada = new ServicoFormularioDeEntrada(new List<DocumentoOuParcela>(), _empresaLocal);
                _caminhoSalvarArquivo = servicoFormularioDeEntrada.ObterDiretorioExportacao();
            }
        }

        /// <summary>
        /// Cancels the selected boletos after a confirmation and a typed reason, then reloads the
        /// grid.
        /// </summary>
        [FormSystemEvent(EventType = BoEventTypes.et_ITEM_PRESSED, ItemID = UniqueId.ItmCancel)]
        public void CmdCancelClick(ItemEvent pEvent, bool bubleevent)
        {
            Process process = new Process();
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloCancelar, TipoDePermissaoEnum.Adicionar);

                Cursor.Current =Cursors.WaitCursor;
                ValidateForm();
                var boletos = ObterBoletos();
                if (!boletos.Any()) throw new Exception("Selecione uma linha para cancelar o boleto.");

                IniciarExplorerSeNecessario(process);
                
                // MessageBox returns 1 for the first button, "Sim"; any other answer leaves the
                // boletos untouched.
                if(SboApp.MessageBox("Deseja cancelar os boleto(s) da(s) parcela(s) selecionadas?",0,"Sim","Não",string.Empty) != 1) return;
                
                string motivoCancelamento;
                using (var formMotivoCancelamento = new FormMotivoCancelamento())
                {                        
                    // The reason form is shown modeless and polled every 250 ms while pumping
                    // messages, so the SAP client stays responsive until the form hides itself.
                    formMotivoCancelamento.Show();
                    
                    while (formMotivoCancelamento.Visible)
                    {
                        Thread.Sleep(250);
                        Application.DoEvents();
                    }
                    
                    // A reason form closed without OK ends the cancel, and no boleto is changed.
                    if (formMotivoCancelamento.DialogResult != DialogResult.OK) return;
                    motivoCancelamento = formMotivoCancelamento.MotivoCancelamento;
                }
                
                // The whole cancel is refused if any selected boleto groups several instalments,
                // before any boleto is cancelled.
                boletos.ForEach((BoletoDeCobranca b) =>
                {
                    if (b.ParcelasAgrupadas)
                        throw new Exception("O boleto de nosso número [" + b.NossoNumero + "] foi gerado agrupado, somente poderá ser cancelado pelo processo [Integração bancária / Cobrança / Titulos bancários]");
                });
                // The reason typed by the user is sent with every selected boleto in a single
                // service call.
                _servicoDeBoletoDeCobranca.CancelarBoletos(boletos, motivoCancelamento);
                ShowSucessfullMessage();
                // Reloads the grid after cancelling so the rows show the new status.
                PreencherBoletos(ObterDocumentoId());
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
            finally
            {
                process.Close();     
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Exports the selected boletos, asking for a target name first when the configuration
        /// requires it.
        /// </summary>
        [FormSystemEvent(EventType = BoEventTypes.et_ITEM_PRESSED, ItemID = UniqueId.ItmExport)]
        public void CmdExportClick(ItemEvent pEvent, bool bubleevent)
        {
            Process process = new Process();
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloExportar, TipoDePermissaoEnum.Adicionar);

                Cursor.Current = Cursors.WaitCursor;

                ValidateForm();
                var boletos = ObterBoletos();
                if (!boletos.Any()) throw new Exception("Selecione uma linha para exportar.");
                IniciarExplorerSeNecessario(process);
                // Must run before ExportarBoletos, which reads the path it sets and throws when a
                // required name is empty.
                PreencherNomeDoArquivoSeNecessario();
                ExportarBoletos();
                Application.DoEvents();
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
            finally
            {
                process.Close();     
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows a short success message on the SAP status bar. Used by every action after a run
        /// without errors.
        /// </summary>
        private void ShowSucessfullMessage()
        {
            SboApp.StatusBar.SetText("Operação realizada com sucesso", BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Success);
        }

        /// <summary>
        /// Maps the selected grid rows to stored boletos and orders them by instalment, ascending
        /// or descending according to the first and last selected row.
        /// </summary>
        private List<BoletoDeCobranca> ObterBoletos()
        {
            var payGrid = GetItem(UniqueId.ItmGridPay).Specific as Grid;
            var boletoIds = new List<int>();
            int parcelaIdMenor = 0;
            int parcelaIdMaior = 0;
            // Rows are read in row order; the first and the last selected instalment set the sort
            // direction of the result, so a selection made from the bottom up comes back in
            // descending instalment order.
            for (var i = 0; i < payGrid.Rows.SelectedRows.Count; i++)
            {
                // GetDataTableRowIndex converts the visible row to its data table row. This
                // matters because the columns are sortable, so grid row order can differ from
                // table order.
                var index = payGrid.GetDataTableRowIndex(payGrid.Rows.SelectedRows.Item(i, BoOrderType.ot_RowOrder));
                if (i == 0)
                {
                    parcelaIdMenor = payGrid.DataTable.GetValue("ParcelaId", index).To<int>();
                    parcelaIdMaior = parcelaIdMenor;
                }
                else
                {
                    parcelaIdMaior = payGrid.DataTable.GetValue("ParcelaId", index).To<int>();
                }
                
                var boletoId =  payGrid.DataTable.GetValue("BoletoId", index).To<int>();
                // Rows with no boleto (BoletoId 0 or less) are skipped, so a selection without
                // boletos gives an empty list and callers show their "select a row" message.
                if (boletoId > 0) boletoIds.Add(boletoId);
            }

            // Boletos are loaded by id from the service, so the result reflects stored data rather
            // than the grid cells.
            var listaDeBoleto = _servicoDeBoletoDeCobranca.ObterPor(boletoIds);
            // Example: selecting instalments 3 then 1 gives parcelaIdMaior 1 < parcelaIdMenor 3,
            // so the boletos come back as 3, 2, 1.
            listaDeBoleto = parcelaIdMaior < parcelaIdMenor
                ? listaDeBoleto.OrderByDescending(x => x.ParcelaId).ToList()
                : listaDeBoleto.OrderBy(x => x.ParcelaId).ToList();
            return listaDeBoleto;
        }

        /// <summary>
        /// Collects a print document for each selected instalment that may generate a boleto.
        /// Returns null when the grid item is not a Grid.
        /// </summary>
        private List<DocumentoImpressao> ObterParcelasSelecionadas()
        {
            var payGrid = GetItem(UniqueId.ItmGridPay).Specific as Grid;
            if (payGrid == null) return null;
            // Read once, so every row is looked up against the document currently loaded in the
            // form.
            int documentoId = ObterDocumentoId();
            var parcelaGeraBoleto = new List<DocumentoImpressao>();
            for (var i = 0; i < payGrid.Rows.SelectedRows.Count; i++)
            {
                var index = payGrid.GetDataTableRowIndex(payGrid.Rows.SelectedRows.Item(i, BoOrderType.ot_RowOrder));
                var parcelaId =  payGrid.DataTable.GetValue("ParcelaId", index).To<int>();
                var sim = payGrid.DataTable.GetValue("GerarBoleto", index).To<string>();
                // Rows whose GerarBoleto column is "Não" are left out, so a selection made only of
                // such rows gives an empty list.
                if (sim == "Não")
                {//nao faz nada
                }
                else
                {
                    // Looked up by company, document, document type and instalment. It depends on
                    // _empresaLocal having been set by a previous fill.
                    var documentImpressao = _servicoDeDocumentoImpressao.ObterPor(_empresaLocal,documentoId,_tipoDocumento.To<int>(), parcelaId);
                
                    // Every selected instalment must have a print document; a missing one stops
                    // the whole selection with an error.
                    if (documentImpressao == null) throw new Exception(@"Não encontrado parcela [{0}] para o documenton [{1}]".Fmt(parcelaId,documentoId));
                    parcelaGeraBoleto.Add(documentImpressao);
                }
                
            }

            return parcelaGeraBoleto;
        }

        private void ValidateForm()
        {
            // Actions run only on a saved document in OK mode; every editing, find, add and print
            // mode is refused.
            switch (FormBind.Mode)
            {
                case BoFormMode.fm_ADD_MODE:
                case BoFormMode.fm_EDIT_MODE:
                case BoFormMode.fm_FIND_MODE:
                case BoFormMode.fm_UPDATE_MODE:
                case BoFormMode.fm_PRINT_MODE:
                    throw new Exception("Esse recurso somente está disponível quando o documento não está em edição.");
            }
        }

        /// <summary>
        /// The enum is converted to int and back, and the header table name is derived from that
        /// number. PreencherBoletos treats a result of 0 as an unsaved document.
        /// </summary>
        private int ObterDocumentoId()
        {
            var tipoDaTransacao = (ObjetoDeDocumentoEnum)_tipoDocumento.To<int>();
            // The document id is read from row 0 of the header table that matches the document
            // type, so it shows the record currently loaded in the form.
            var docEntry = ((DBDataSource)FormBind.DataSources.DBDataSources.Item(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto((int)tipoDaTransacao, TipoDeObjectoEnum.Cabecalho)))
                .GetValue(CampoCheveDocumento, 0).To<int>();
            return docEntry;
        }

        /// <summary>
        /// Reads BPLId from the same header row as the document id. PreencherBoletos passes it with
        /// the database name to find the company.
        /// </summary>
        private int ObterFilialId()
        {
            var tipoDaTransacao = (ObjetoDeDocumentoEnum)_tipoDocumento.To<int>();
            var filialId = ((DBDataSource)FormBind.DataSources.DBDataSources.Item(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto((int)tipoDaTransacao, TipoDeObjectoEnum.Cabecalho)))
                .GetValue(CampoFilial, 0).To<int>();
            return filialId;
        }

        /// <summary>
        /// Opens a dialog with every boleto generated for the current document. Errors go to the
        /// status bar, as they do when viewing.
        /// </summary>
        [FormSystemEvent(EventType = BoEventTypes.et_ITEM_PRESSED, ItemID = UniqueId.ItmHist)]
        public void CmdHistoricoClick(ItemEvent pEvent, bool bubleevent)
        {
            Process process = new Process();
            try
            {
                // Here the explorer check runs before ValidateForm, so it can start even when the
                // form mode then refuses the action.
                _permissao.TemPermisssao(Seguranca.TituloBan, TipoDePermissaoEnum.Adicionar);

                IniciarExplorerSeNecessario(process);
                Cursor.Current = Cursors.WaitCursor;
                ValidateForm();
                var idDocumento = ObterDocumentoId();
                // The history holds every boleto for the document, including cancelled ones,
                // ordered by code, and does not depend on which grid rows are selected.
                var boletoDeCobrancas = ObterHistoricoDeCobrancasGeradas(idDocumento).OrderBy(x => x.Codigo).ToList();
                if (!boletoDeCobrancas.Any()) throw new Exception("Nenhuma cobrança gerada para essa nota");
                var formHist = new FormHistoricoDeTitulos(boletoDeCobrancas)
                {
                    TopMost = true,
                    StartPosition = FormStartPosition.CenterScreen
                };
                formHist.ShowDialog();
            }
            catch (Exception e)
            {
                ApplicationSAP.GetInstance().SAPApp.SetStatusBarMessage(e.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                process.Close();     
            }
        }

        /// <summary>
        /// Builds a filter holding a single document key (type and id) and returns whatever the
        /// service finds for it.
        /// </summary>
        private List<BoletoDeCobranca> ObterHistoricoDeCobrancasGeradas(int idDocumento)
        {
            var idDoDocumento = new IdDoDocumento() {TipoDoDocumento = _tipoDocumento.To<int>(), DocumentoId = idDocumento};
            var filtroBoletoCobranca = new MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros.FiltroBoletoCobranca() {IdsDoDocumento = new List<IdDoDocumento>() {idDoDocumento}};
            return _servicoDeBoletoDeCobranca.ObterPor(filtroBoletoCobranca);
        }
    }
}
