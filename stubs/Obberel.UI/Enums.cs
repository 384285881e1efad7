// Stand-in for the maker's Obberel.UI library: the enumerations its forms and controls take. The code names some
// members under several spellings; each spelling is kept as an alias of the one value it means. Called members only.
namespace Obberel.UI
{
    public enum BoFormMode
    {
        fm_FIND_MODE = 0, fm_OK_MODE = 1, fm_UPDATE_MODE = 2, fm_ADD_MODE = 3, fm_VIEW_MODE = 4, fm_PRINT_MODE = 5,
        fm_EDIT_MODE = 6, fm_UPDATE_NO_LOAD_MODE = 7,
        fm_Add_Mode = fm_ADD_MODE, fm_Update_Mode = fm_UPDATE_MODE,
        BoFormMode_OK = fm_OK_MODE, BoFormMode_ADD = fm_ADD_MODE, BoFormMode_UPDATE = fm_UPDATE_MODE,
        BoModeFind = fm_FIND_MODE, BoModeUpdate = fm_UPDATE_MODE, Find = fm_FIND_MODE,
        OK = fm_OK_MODE, Ok = fm_OK_MODE, ffmOK = fm_OK_MODE, fmOk = fm_OK_MODE,
        ADD = fm_ADD_MODE, Add = fm_ADD_MODE, AddMode = fm_ADD_MODE, Adding = fm_ADD_MODE, Adicionar = fm_ADD_MODE,
        AdicionarRegistro = fm_ADD_MODE, Incluir = fm_ADD_MODE, ModeAdd = fm_ADD_MODE, New = fm_ADD_MODE, Novo = fm_ADD_MODE,
        fmAdd = fm_ADD_MODE, omAdd = fm_ADD_MODE, Criando = fm_ADD_MODE,
        UPDATE = fm_UPDATE_MODE, Update = fm_UPDATE_MODE, UpdateMode = fm_UPDATE_MODE, Updating = fm_UPDATE_MODE,
        Alterar = fm_UPDATE_MODE, Atualizar = fm_UPDATE_MODE, AtualizarRegistro = fm_UPDATE_MODE, Atulizar = fm_UPDATE_MODE,
        ModeUpdate = fm_UPDATE_MODE, omUpdate = fm_UPDATE_MODE,
        Edit = fm_EDIT_MODE, Editar = fm_EDIT_MODE, Editing = fm_EDIT_MODE, fmEdit = fm_EDIT_MODE,
        VIEW = fm_VIEW_MODE, View = fm_VIEW_MODE, Visualizacao = fm_VIEW_MODE, Visualizar = fm_VIEW_MODE, Consultar = fm_VIEW_MODE,
        ExibirDetalhesRegistro = fm_VIEW_MODE, fmVisualizacao = fm_VIEW_MODE, omView = fm_VIEW_MODE, vZoomFormMode = fm_VIEW_MODE,
        Remover = 8
    }

    public enum BoEventTypes { et_ITEM_PRESSED = 1, et_COMBO_SELECT = 5, et_MENU_CLICK = 32, et_FORM_LOAD = 16, et_FORM_CLOSE = 20, et_FORM_RESIZE = 21 }

    public enum BoDataType
    {
        dt_SHORT_TEXT, dt_LONG_TEXT, dt_DATE, dt_SUM, dt_PRICE, dt_QUANTITY, dt_PERCENT, dt_LONG_NUMBER, dt_NUMERIC,
        dt_ALPHANUMERIC = dt_SHORT_TEXT, dt_Float = dt_SUM,
        Text = dt_SHORT_TEXT, String = dt_SHORT_TEXT, SZ = dt_SHORT_TEXT, boAlfa = dt_SHORT_TEXT, boAlfanumerico = dt_SHORT_TEXT, da_String = dt_SHORT_TEXT,
        Memo = dt_LONG_TEXT, BLOB = dt_LONG_TEXT,
        da_Date = dt_DATE,
        Integer = dt_LONG_NUMBER, Int = dt_LONG_NUMBER, boInt = dt_LONG_NUMBER, dbi_Integer = dt_LONG_NUMBER, ELONGA = dt_LONG_NUMBER,
        Number = dt_NUMERIC, NUMBER = dt_NUMERIC, number = dt_NUMERIC, Numeric = dt_NUMERIC,
        Double = dt_SUM, boDouble = dt_SUM, da_Float = dt_SUM, dbi_Float = dt_SUM,
        Percent = dt_PERCENT, bo_PERCENTAGE = dt_PERCENT
    }

    public enum eValueAlign
    {
        Left, Right, Top,
        Esquerda = Left, Horizontal = Left, Auto = Left, Generic = Left, NORMAL = Left, boLeft = Left, bo_ValueLeft = Left,
        esvaLeft = Left, ttLeft = Left, va_Left = Left, vaViewChars = Left, ValueWithDescription = Left, Cancel = Left
    }

    public enum eShowTextCombo
    {
        Value, Description, ValueAndDescription,
        Code = Value, Codigo = Value, ShowCode = Value, ShowIDOnly = Value, sb_Code = Value, bo_ShowValue = Value, SelectedValue = Value,
        Desc = Description, Descricao = Description, DESCRICAO = Description, DescriptionOnly = Description,
        ShowDescription = Description, SomenteDescricao = Description, sb_Description = Description, sct_OnlyDescription = Description,
        allDescription = Description, Friendly = Description, ShortText = Description, Text = Description, Texts = Description, ShowText = Description,
        CodigoDescricao = ValueAndDescription, COMBO_ID_MAIS_DESCRICAO = ValueAndDescription, ComboAndTexts = ValueAndDescription,
        FriendlyAndValues = ValueAndDescription, fcmValueAndText = ValueAndDescription, sct_OnlyValueAndDescription = ValueAndDescription,
        smCode_plus_name = ValueAndDescription, Item2 = Description,
        Show = Description, ShowCombo = Description, ShowTextCombo = Description, Combo = Description, Exibir = Description, Sim = Description,
        Yes = Description, Padrao = Description, Todos = Description, boList = Description,
        None = Value, Nenhum = Value, Nao = Value, Never = Value, False = Value, ShowNone = Value, ttNo = Value
    }

    public enum BoSearchKey { psk_ByValue, psk_ByDescription, psk_Index, ccsValue = psk_ByValue, skValue = psk_ByValue }

    public enum BoLinkedObject
    {
        lf_BusinessPartner = 2, lf_ChartOfAccounts = 1, lf_JournalPosting = 30, lf_VendorPayment = 46, lf_Receipt = 24,
        lf_Deposit = 25, lf_ProjectCodes = 63, lf_ARInvoice = 13, lf_PurchaseInvoice = 18, lf_BillOfExchange = 181,
        lf_HouseBankAccount = 231, lf_Boletos = 10001, lf_ContasReceber = 10002,
        BusinessPartner = lf_BusinessPartner, lf_BusinessPartners = lf_BusinessPartner, boLinkedObject_BusinessPartners = lf_BusinessPartner,
        dLinkedObjectsBusinessPartner = lf_BusinessPartner, lo_BusinessPartner = lf_BusinessPartner, ln_Customers = lf_BusinessPartner,
        boLinkedObjects_Suppliers = lf_BusinessPartner,
        ChartOfAccounts = lf_ChartOfAccounts, lf_ChartOfAccount = lf_ChartOfAccounts, lf_GLAccounts = lf_ChartOfAccounts, AccountBook = lf_ChartOfAccounts,
        lf_JournalEntry = lf_JournalPosting, boLinkedObject_JournalEntries = lf_JournalPosting, boLinkedObjects_Transactions = lf_JournalPosting, Registro = lf_JournalPosting,
        VendorPayment = lf_VendorPayment, Payment = lf_VendorPayment, Pagamento = lf_VendorPayment, ContasAPagar = lf_VendorPayment, pagamentos_Boletos_Detalhe = lf_VendorPayment,
        ReceiptsIncoming = lf_Receipt, lf_IncomingPayments = lf_Receipt, boLinkedObject_IncomingPayments = lf_Receipt,
        dLinkedObjectsIncomingPayments = lf_Receipt, ln_IncomingPayments = lf_Receipt, lf_InvoiceIncoming = lf_ARInvoice,
        boLinkedObject_Deposits = lf_Deposit,
        Project = lf_ProjectCodes, Projetos = lf_ProjectCodes, lf_Project = lf_ProjectCodes, boLinkedObject_Projects = lf_ProjectCodes, oProjects = lf_ProjectCodes,
        lo_BillOfExchange = lf_BillOfExchange, ExpedicaoDeBoleto = lf_Boletos, boLinkedObjects_Drafts = 112
    }

    /// <summary>The kind of a status-bar message. A caller casts it to BoMessageTime; the value follows
    /// BoStatusBarMessageType (smt_Error = 2).</summary>
    public enum TipoDeMensagem
    {
        Erro = 2
    }
}
