/*
 * Holds the state of a Form subclass built around one ContratoBancario. It keeps readonly
 * references to services, repositories and two lists of enumeration wrappers, which can only be
 * assigned during construction. It also keeps a few mutable flags and cached values that start
 * false or null, plus text constants and two fixed-number properties. The rest are references to
 * child controls: DevExpress tab pages and grid views, WinForms containers and radio buttons, and
 * editors, combo boxes, check boxes and buttons. These declarations contain no logic, so every
 * behavior comes from the methods that assign and read these fields.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Obberel.UI;
using System.Collections.Generic;
using MeldeVel.UI.Pagamentos.Extensoes;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancario : Form
    {
        /// <summary>
        /// Readonly, so the reference can only be set in an initializer or a constructor. The
        /// ContratoBancario object it points to can still be mutated through this field after
        /// construction.
        /// </summary>
        private readonly ContratoBancario _contratoBancario;
        /// <summary>
        /// Not readonly and not initialized, so it holds null until some method assigns it, and any
        /// reader has to allow for null.
        /// </summary>
        string _numberBankCode;
        /// <summary>
        /// Compile-time constant in upper case; ordinal or default string comparisons against it
        /// are case-sensitive, so a value differing only in letter case does not equal it.
        /// </summary>
        private const string PrefixoLayoutDebito = "DEBITO";
        /// <summary>
        /// Starts false and stays writable after construction; readers get whatever was last
        /// assigned, not a value recomputed from the current bank code.
        /// </summary>
        bool _isBancoItau;
        /// <summary>
        /// Held as text, not a number, so any comparison is textual: "341", " 341" and "0341" are
        /// three different strings.
        /// </summary>
        private const string CodigoBancoItau = "341";
        /// <summary>
        /// Generic over the same entity type as _contratoBancario; unlike that field it is not
        /// readonly, so it is null until assigned and can be replaced later.
        /// </summary>
        IFormulario<ContratoBancario> _formularioContratoBancario;
        /// <summary>
        /// This field and the other readonly service and repository fields below are fixed for the
        /// form's lifetime once construction ends; readonly stops reassignment but does not ensure
        /// a non-null instance was supplied.
        /// </summary>
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        /// <summary>
        /// The readonly list reference cannot be swapped, but items can still be added to or
        /// removed from it; its elements are BaseParaEnumerador&lt;T&gt; closed over
        /// ModalidadeDeBoletoEnum.
        /// </summary>
        private readonly List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> _todasAsModalidadeDeBoleto;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// Same shape as the list above, closed over StatusDeBoletoEnum instead, so the two lists
        /// hold different element types and are not interchangeable.
        /// </summary>
        private readonly List<BaseParaEnumerador<StatusDeBoletoEnum>> _todosOsStatusDeBoleto;
        private readonly IServicoDeArquivoCobranca _servicoDeArquivoCobranca;
        private readonly IServicoDeSboCentroDeCusto _servicoDeSboCentroDeCusto;
        private readonly ITodosOsContratoBancarioLayoutCustomizado _todosOsContratoBancarioLayoutCustomizado;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IServicoDeContaCorrente _servicoDeContaCorrente;
        private readonly ITodosOsCorrespondenteBancario _todosOsCorrespondenteBancario;
        private readonly IServicoCustodiaCheque _servicoCustodiaCheque;
        /// <summary>
        /// Mutable flag, false by default; these declarations never reset it, so whatever code sets
        /// it to true must also set it back.
        /// </summary>
        bool _atualizandoLicenca;

        /// <summary>
        /// Expression-bodied properties re-evaluate to their literal on every read. Unlike a const,
        /// they cannot appear in case labels or attribute arguments. Editing the number here
        /// changes it for every use inside the class.
        /// </summary>
        private int StringTamanho20 => 20;
        private int StringTamanho60 => 60;

        /// <summary>
        /// Declared apart from the other services but readonly like them, so it too can only be
        /// assigned during construction.
        /// </summary>
        private readonly IServicoApiDeRegistroDeCyroNor _servicoApiDeRegistroDeCyroNor;

        /// <summary>
        /// Separate false-by-default flag, independent of _atualizandoLicenca; writing one has no
        /// effect on the other.
        /// </summary>
        bool _excessaoLicencaDisparada;

        /// <summary>
        /// From here on every field is a control reference. None is readonly or initialized in its
        /// declaration, so each stays null until assigned and can be reassigned later.
        /// </summary>
        private StaticText staticText36;
        /// <summary>
        /// The XtraTabPage fields come from the DevExpress.XtraTab namespace imported above; these
        /// declarations do not determine which TabControl a page belongs to.
        /// </summary>
        private TabControl tblContract;
        private XtraTabPage tblGeneral;
        private XtraTabPage tblJournalEntry;
        private XtraTabPage tblBillOfExchange;
        private XtraTabPage tbRemittanceAction;
        private StaticText staticText4;
        private StaticText staticText3;
        private StaticText staticText1;
        private StaticText lblTransferorCode;
        private EditText txtTransferorCode;
        private Button cmdCancel;
        private Button cmdOK;
        /// <summary>
        /// DataGrid and GridView are declared as separate fields; GridView is the DevExpress type
        /// from DevExpress.XtraGrid.Views.Grid, so its API is the DevExpress grid view's, not a
        /// WinForms one.
        /// </summary>
        private DataGrid grdContractCompany;
        private GridView ViewContractCompany;
        private EditText txtDemonstrative;
        private StaticText staticText18;
        private StaticText staticText17;
        private ComboBox cboType;
        private EditText txtDescription;
        private EditText txtID;
        private Button cmdRemoveConfiguration;
        private Button cmdUpdateConfiguration;
        private Button cmdAddConfiguration;
        private EditText txtDate;
        private EditTextButton txtPaymentMethod;
        private EditTextButton txtAccountingAccount;
        private StaticText lblAcctCodeBank;
        private EditTextButton txtAccountExpenses;
        private StaticText staticText28;
        private EditTextButton txtAccountDown;
        private StaticText staticText29;
        private EditMemo txtInstructionForBillOfExchangeMemo;
        private EditText txtOtherInfo2;
        private EditText txtOtherInfo1;
        private StaticText lblOtherInfo2;
        private StaticText lblOtherInfo1;
        private XtraTabPage tblFile;
        private EditText txtBankName;
        private EditText txtBank;
        private StaticText lblBank;
        private EditTextButton txtCompany;
        private StaticText lblCompany;
        private StaticText lblPaymentMethod;
        private CheckBox chkBankGenerateOurNumber;
        private EditText txtNextOurNumber;
        private EditText txtEndOurNumber;
        private EditText txtBeginOurNumber;
        private EditText txtAccount;
        private EditText txtBranch;
        private StaticText staticText23;
        private StaticText staticText24;
        private StaticText staticText25;
        private StaticText lblAccount;
        private StaticText lblBranch;
        private EditText txtAssignor;
        private StaticText staticText10;
        private ComboBox cboLayoutBillOfExchange;
        private StaticText lblLayoutBillOfExchange;
        private EditText txtMinimumPay;
        private StaticText staticText5;
        private Button cmdView;
        private StaticText staticText12;
        private EditText txtAccepted;
        private StaticText lblAccepted;
        private EditText txtCurrencySimbol;
        private StaticText lblCurrencySimbol;
        private ComboBox cboDucumentType;
        private StaticText lblDocumentType;
        private ComboBox cboIdentifyBy;
        private StaticText lblIdentifyBy;
        private CheckBox chkValueInPercent;
        private EditText txtInterest;
        private StaticText lblInterest;
        private EditText txtFine;
        private StaticText lblFine;
        private EditText txtProtest;
        private StaticText lblProtest;
        private CheckBox chkMessageFine;
        private StaticText lblDontShowMessageTo;
        private CheckBox chkMessageProtest;
        private CheckBox chkMessageInterest;
        /// <summary>
        /// A GridView with no DataGrid field declared next to it, unlike the
        /// grdContractCompany/ViewContractCompany pairing above.
        /// </summary>
        private GridView gridView1;
        /// <summary>
        /// Fully qualified, because this file has no using directive for System.Windows.Forms; the
        /// qualified names bind these fields to the WinForms types whatever the imported namespaces
        /// contain.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DataGrid grdActions;
        private GridView ViewActions;
        private DataGrid grdStatus;
        private GridView ViewStatus;
        private XtraTabPage tblLicense;
        private DataGrid grdLicense;
        private GridView ViewLicense;
        private ComboBox cboMode;
        private StaticText lblMode;
        private System.Windows.Forms.Panel panel1;
        private Button cmdAddLicense;
        private Button cmdRemoveLicense;
        /// <summary>
        /// Account-style inputs here come as trios: an EditTextButton for the code, a second
        /// EditTextButton with the Name suffix, and a StaticText label, e.g. txtAccountIOF,
        /// txtAccountIOFName and lblAccountIOF. Changing one input usually means touching all three
        /// fields.
        /// </summary>
        private EditTextButton txtPayMethodName;
        private EditTextButton txtCompanyName;
        private EditTextButton txtAccountDownName;
        private EditTextButton txtAccountExpensesName;
        private EditTextButton txtAccountingAccountName;
        private EditTextButton txtAccountIOFName;
        private EditTextButton txtAccountIOF;
        private StaticText lblAccountIOF;
        private EditTextButton txtAccountTaxName;
        private EditTextButton txtAccountTax;
        private StaticText lblAccountTax;
        private EditTextButton txtAccountDiscountName;
        private EditTextButton txtAccountDiscount;
        private StaticText lblAccountDiscount;
        private EditTextButton txtPrjName;
        private EditTextButton txtPrjCode;
        private StaticText lblProject;
        private ComboBox cboLowReturnCode;
        private StaticText lblLowReturnCode;
        /// <summary>
        /// The form declares four TabControl fields: tblContract, accountDeterminationTabControl,
        /// boeTabControl and tabControl1. Each is followed in declaration order by XtraTabPage
        /// fields.
        /// </summary>
        private TabControl accountDeterminationTabControl;
        private XtraTabPage accountGeneralPage;
        private XtraTabPage companiesPage;
        private System.Windows.Forms.Panel panel2;
        private StaticText companiesStatic;
        private TabControl boeTabControl;
        private XtraTabPage boeGeneralPage;
        private CheckBox checkIfPartnerHasCreditCheckBox;
        private XtraTabPage boeDiscountFinePage;
        private EditText interestFineBoeFieldEditText;
        private ComboBox interestBoeModeCombBox;
        private StaticText interestFineBoeFieldStatic;
        private StaticText interestBoeModeStatic;
        private CheckBox interestBoeEnableCheck;
        private StaticText discountBoePercStatic;
        private EditText discountBoePercEditText;
        private EditText discountBoeFieldEditText;
        private ComboBox discountBoeModeCombBox;
        private StaticText discountBoeFieldStatic;
        private StaticText discountBoeModeStatic;
        private CheckBox discountBoeEnableCheck;
        private EditText defaultInterestBoeFieldEditText;
        private StaticText defaultInterestBoeFieldStatic;
        private EditText installmentBoeFieldEditText;
        private StaticText installmentBoeFieldStatic;
        private EditText cipCodeEdit;
        private EditText useBankCodeEdit;
        private StaticText cipCodeStatic;
        private StaticText useBankStatic;
        private EditText drawerGuarantorEdit;
        private StaticText descriptionStatic;
        private EditText placePaymentEdit;
        private StaticText placePaymentStatic;
        private StaticText staticText2;
        private CheckBox checkIfNoteNumberCheckBox;
        private Button exportPersonLayoutButton;
        /// <summary>
        /// The three advancement-discount rows (day editor, percent editor and their labels) are
        /// declared in the order 1, 3, 2. Field order has no run-time effect, so match fields by
        /// their numeric suffix, not their position.
        /// </summary>
        private EditText advDiscountPrcnt1txt;
        private StaticText lblPercentage1;
        private StaticText lblBeforePercentage1;
        private EditText advFromDay1txt;
        private StaticText lblFromDay1;
        private CheckBox advancementDiscountCheck;
        private EditText advDiscountPrcnt3txt;
        private StaticText lblPercentage3;
        private StaticText lblBeforePercentage3;
        private EditText advFromDay3txt;
        private StaticText lblFromDay3;
        private EditText advDiscountPrcnt2txt;
        private StaticText lblPercentage2;
        private StaticText lblBeforePercentage2;
        private EditText advFromDay2txt;
        private StaticText lblFromDay2;
        private XtraTabPage xtraTabPage1;
        private CheckBox EnableCenterCostCheck;
        /// <summary>
        /// Five labels and five combo boxes, where the first of each set has no numeric suffix: the
        /// combos are cboOcrCode, cboOcrCode2, cboOcrCode3, cboOcrCode4 and cboOcrCode5.
        /// </summary>
        private StaticText lblOcrCode5;
        private StaticText lblOcrCode4;
        private StaticText lblOcrCode3;
        private StaticText lblOcrCode2;
        private StaticText lblOcrCode;
        private ComboBox cboOcrCode;
        private ComboBox cboOcrCode5;
        private ComboBox cboOcrCode4;
        private ComboBox cboOcrCode3;
        private ComboBox cboOcrCode2;
        private CheckBox AllowChangeOnDocumentCheck;
        private CheckBox chkJournalEntryExpenses;
        private CheckBox chkJournalEntryRevenues;
        private CheckBox chkCenterCostForJournalEntries;
        /// <summary>
        /// Despite the EditText suffix in its name, this field's type is CheckBox, so it exposes a
        /// checked state rather than free text.
        /// </summary>
        private CheckBox BoeInvoiceCommentsEditText;
        private CheckBox useDueDateIfUserIsNullCheck;
        private CheckBox generateForeignCurrencyBoe;
        private StaticText staticText6;
        private EditTextButton txtLowOnRegistryAccount;
        private EditTextButton txtLowOnRegistryAccountName;
        /// <summary>
        /// The advancement-discount combos are numbered 1 to 3 like the day and percent editors
        /// above, but declared in reverse order, 3, 2, 1.
        /// </summary>
        private ComboBox advancementDiscountCombo3;
        private ComboBox advancementDiscountCombo2;
        private ComboBox advancementDiscountCombo1;
        private StaticText lblAdvInstamentUser3;
        private StaticText lblAdvInstamentUser2;
        private StaticText lblAdvInstamentUser1;
        private StaticText staticText7;
        private EditText advInstamentUser3Text;
        private EditText advInstamentUser2Text;
        private ComboBox dueDateInterestBoeModeCombBox;
        private StaticText staticText13;
        private EditText advInstamentUser1Text;
        private StaticText drawerGuarantorStatic;
        private EditText drawerGuarantorCnpjCpfEdit;
        private StaticText drawerGuarantorCnpjCpfStatic;
        /// <summary>
        /// These WinForms radio buttons are mutually exclusive only when they share the same parent
        /// container; that parent is not fixed by these declarations.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbdrawerGuarantorCpf;
        private System.Windows.Forms.RadioButton rdbdrawerGuarantorCnpj;
        private XtraTabPage boeLayoutPage;
        private Button btnInsert;
        private ImageBox boeLayoutImage;
        private CheckBox useCustomImageForBanksCheckBox;
        private Button downloadSampleFileButton;
        private EditText codigoDeInstrucao1Edit;
        private CheckBox informarCodigoDeInstrucao1CheckBox;
        private EditText codigoDeInstrucao2Edit;
        private CheckBox informarCodigoDeInstrucao2CheckBox;
        private CheckBox chkCodigoJuroTaxaMensal;
        private CheckBox chkCodigoMultaPercentual;
        private XtraTabPage xtraTabPage2;
        private DataGrid dataGridBankData;
        private GridView gridViewBankData;
        private Button cmdEditarLayout;
        private ComboBox cboCorrespondingBank;
        private StaticText CorrespondingBankStatic;
        private EditTextButton campaignImagePathText;
        private EditTextButton pathForImageLogoText;
        private StaticText staticText15;
        private StaticText imageLogoStatic;
        private EditText campaignImageDimensionHeightText;
        private EditText campaignImageDimensionWidthEdit;
        private StaticText staticText20;
        private StaticText staticText19;
        private CheckBox chkAllowPrintBoeOnlyAfterConfirmed;
        private CheckBox chkGroupedBoeOnAutomaticGeneration;
        /// <summary>
        /// A WinForms GroupBox, written with its full namespace for the same reason as the
        /// SplitContainer above.
        /// </summary>
        private System.Windows.Forms.GroupBox gbBeneficiaryBoe;
        private CheckBox chkChangeBoeBeneficiary;
        private StaticText IdentificationBoeBeneficiaryStatic;
        private EditText IdentificationBoeBeneficiaryText;
        private CheckBox chkShowPercentageInBillOfExchange;
        private EditText diasParaBaixaOuDevolucaoEd;
        private StaticText diasParaBaixaOuDevolucaoStatic;
        private CheckBox chkCreditarCustaComCartorio;
        private EditText txtAplicarMultaAposDiaDoVencimento;
        private StaticText staticText26;
        private EditText txtAplicarJurosAposDiasVencimento;
        private StaticText staticText27;
        private CheckBox chkDescontoPorDiaDeAntecipacao;
        private ComboBox cbTipoDataDaBaixaRetorno;
        private StaticText staticText30;
        private EditText diaLimitePagamentoEdit;
        private StaticText diaLimitePagamentoStatic;
        private CheckBox chkImprimirModeloFaturaComBoleto;
        private Button cmdModeloFatura;
        private ComboBox cbItemDeFormularioPadrao;
        private StaticText staticText38;
        private StaticText staticText31;
        private TabControl tabControl1;
        private XtraTabPage tabArquivo;
        private EditTextButton txtAdvanceItemCode;
        private EditTextButton edittxtAdvanceItemDesc;
        private GroupBox gbDebitoAutomatico;
        private ComboBox tipoIdentificadorDebitoCcCombo;
        private StaticText staticText22;
        private StaticText label1;
        private ChooseButton cmdDiretoricoRetornoDebitoCc;
        private EditText DiretorioParaRetornoDeDebitoCcEdit;
        private StaticText staticText21;
        private CheckBox chkValidarCadastroNaRemessaDebitoCc;
        private EditText FiltroParaArquivoDeDebitoCcEdit;
        private System.Windows.Forms.GroupBox grbCustom;
        private CheckBox chkGerarMensagem7FrenteBoleto;
        private CheckBox chkGenerateRemitanceWithMessagesByItauBoeNfse;
        private CheckBox remittanceAccountCheckBox;
        private EditText remittanceAccountEdit;
        private EditText remittanceBranchEdit;
        private StaticText remittanceAccountLabel;
        private Button cmdCustomerIdBank;
        private StaticText remittanceBranchLabel;
        private CheckBox chkGerarArquivoCsvEmailClienteRemessa;
        private CheckBox CheckValueOfBoeDiffOfReturnCheckBox;
        private CheckBox chkUseProcessAutomaticReturn;
        private CheckBox chkUseGenerateAutomaticRemittance;
        private EditText txtNextFileName;
        private StaticText lblNextFileName;
        private EditText txtRemittanceFileName;
        private StaticText lblFileName;
        private ChooseButton cmdGerarArquivoCsvEmailClienteRemessa;
        private ChooseButton cmdDirectoryReturn;
        private ChooseButton cmdDirectoryRemittence;
        private ComboBox cboInstallmentClosedBeahavior;
        private StaticText installmentClosedBeahaviorStatic;
        private ComboBox cboLayoutReturn;
        private StaticText diretorioParaArquivoCsvEmailClienteRemessaStatic;
        private EditText diretorioParaArquivoCsvEmailClienteRemessaEdit;
        private StaticText staticText11;
        private EditText filterToIdentifyReturnFilesEdit;
        private EditText txtDirectoryReturn;
        private StaticText staticText9;
        private EditText txtDirectoryRemittance;
        private StaticText staticText8;
        private ComboBox cboLayoutRemittance;
        private EditText txtSequencialRemittance;
        private StaticText staticText16;
        private StaticText staticText14;
        private XtraTabPage tabApi;
        private CheckBox chkRegistrarCyroNorApi;
        private ComboBox cbVersaoApi;
        private StaticText lbVersaoApi;
        private GroupBox gbParamApi;
        /// <summary>
        /// The API connection fields (URLs, token validity, three authentication keys) are plain
        /// editor references; the declarations hold no values.
        /// </summary>
        private EditText edUrlRegistroBoletoApi;
        private EditText edUrlTokenApi;
        private EditText edChaveAutenticacao3Api;
        private EditText edValidadeTokenApi;
        private EditText edChaveAutenticacao2Api;
        private EditText edChaveAutenticacao1Api;
        private StaticText lbToken;
        private StaticText lbUrlRegistroBoleto;
        private StaticText lbUrlToken;
        private StaticText lbChaveAutenticacao3Api;
        private StaticText lbValidadeToken;
        private StaticText lbChaveAutenticacao2Api;
        private StaticText lbChaveAutenticacao1Api;
        private ComboBox cbTipoAmbienteApi;
        private StaticText lbTipoAmbienteApi;
        private Button cmdTesteBoletoApi;
        private CheckBox chkGerarRegistroNotaFiscalNaRemessa;
        private CheckBox chkNaoGerarBoletoParceiroTemCreditoFilial;
        private ComboBox cbCertificadoApi;
        private StaticText lbCertificado;
        private ChooseButton chbtInstrucao;
        private ChooseButton chbtDemon;
        /// <summary>
        /// Unlike the neighboring API parameter fields, which are EditText, the token field is an
        /// EditMemo.
        /// </summary>
        private EditMemo edTokenApi;
        private CheckBox chkInativo;
        private StaticText staticText32;
        private EditText dataInativacaoEd;
        private CheckBox chkAtualizarLinhaDigitavelNoRetorno;
        private ComboBox cbConfigTelefoneNoParceiro;
        private StaticText staticText33;
        private CheckBox chkGravarQueryNfseNoBoleto;
        private CheckBox chkExecutarValidacaoRemessa;
        private CheckBox chkUsarDadoFiscalFilialNotaNoBoleto;
        private CheckBox chkAtualizarBoletoVencidoJuroMulta;
        private CheckBox chkBuscarIdentificacaoClienteNoBancoNoDocumento;
        private CheckBox chkGerarQrCodePix;
        private StaticText staticText34;
        private ComboBox cbOrigemNrDocumento;
        private StaticText staticText35;
        private ComboBox cbTipoProtestoNegativacao;
        private EditText txtChavePix;
        private StaticText lbChavePix;
        private CheckBox chkConsiderarMultaJurosDoDocumento;
        private CheckBox chkNaoValidarArquivoImportadoOutroContrato;
        private StaticText vanApiCodigoLb;
        private ComboBox cbVanApiCodigo;
        private CheckBox chkIntegracaoVanApi;
        private CheckBox chkVanApiNaoSalvarArquivoRemessaDiretorio;
        private EditText txtOutrasInformacoes3;
        private StaticText lblOutrasInformacoes3;
        private StaticText lbTipoChavePix;
        private ComboBox cboTipoChavePix;
        private Button cmdParametrosApi;
        private CheckBox chkHabilitarWebHook;
        private ComboBox cbVersaoWebHook;
        private StaticText lbVersaoWebHook;
        private Button cmdConfiguracaoCheque;
        /// <summary>
        /// The last XtraTabPage field; like every page field, its owning TabControl is not set
        /// here.
        /// </summary>
        private XtraTabPage parametersPage;
        private CheckBox chkNaoConsiderarConfiguracaoMoedas;
        private CheckBox chkNaoContabilizarAbatimentoNoRetorno;
        private CheckBox chkNaoContabilizarDescontoNoRetorno;
        private CheckBox chkBaixarCrNaContaDoRetorno;
        private CheckBox chkPermitirDefinirDataCreditoNoRetorno;
        private CheckBox chkAddBankRateToTheAmountOfCredit;
        private CheckBox chkProcessDiscountOcurrenceWithNoValue;
        private Button journalEntryHistButton;
        private CheckBox chkNotAccountExpense;
        private CheckBox notProcessOcurrenceWithoutPaymentCheckBox;
        private CheckBox chkDownPaymentWithCheckIsAlwaysPaid;
        private CheckBox allowInputDebitBankCheckBox;
        private CheckBox chkPostReturnAccount;
        private CheckBox chkReturnNotAccounting;
        /// <summary>
        /// Same code, Name and label trio pattern as the account fields declared earlier, here for
        /// the standard discount account and, below, the fine and interest account.
        /// </summary>
        private EditTextButton txtAccountStandardDiscountName;
        private EditTextButton txtAccountStandardDiscount;
        private StaticText lblAccountStandardDiscount;
        private EditTextButton txtAccountFineInterestName;
        private EditTextButton txtAccountFineInterest;
        private StaticText lblAccountFineInterest;
        private CheckBox chkUtilizarRateioCreditoEntreFilial;
        private ComboBox cboTipoEmissaoDistribuicaoTitulo;
        private StaticText staticText37;
        /// <summary>
        /// Last control field; like all the others it starts null until assigned.
        /// </summary>
        private ComboBox cboTipoContabilizacaoDespesaCartorio;
        private StaticText staticText40;
    }
}
