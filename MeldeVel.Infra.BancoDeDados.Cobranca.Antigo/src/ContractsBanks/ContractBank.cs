/*
 * Maps one bank collection contract row onto a table adapter. Each public property reads or writes
 * a TableAdapterField, whose column name comes from FieldsName and whose label comes from
 * FieldsDescription. Child lists and a layout row live in other tables and point back to the
 * contract by its ID. Handlers attached in the constructor do four jobs. Before add or update,
 * they validate and normalise. After a save, they re-key and write the children and the layout.
 * After a select, they reload the children. Before a remove, they delete the children and the
 * layout. The contract row must be written before its lines, because the lines take its ID only
 * after the save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Archives;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Integrity;
using Obberel.DI;
using Obberel.DI.B1;
using Obberel.DI.B1.Banks;
using Obberel.DI.B1.BusinessPartners;
using Obberel.DI.B1.Documents;
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks {
    /// <summary>
    /// Every column is declared twice: once as a private TableAdapterField holding the column name,
    /// label and storage type, and once as a public property that converts to and from it. Most
    /// property names match their FieldsName constant, but a few do not, such as
    /// BoeWithInvoiceComments and CampaignImageDimensionHeight. When renaming, search by the field,
    /// not by the property. SQL text is built by hand only in ExistField. Everything else goes
    /// through the base adapter, DbMeldeVel, the child adapters, TableQuery and
    /// TransNotificationUpdate.
    /// </summary>
    public class ContractBank : TableAdapter {
        /// <summary>
        /// Only the table name is kept here. The parameterless constructor passes it to the base
        /// adapter, and the copy constructor chains to that constructor, so every instance targets
        /// the same prefixed table.
        /// </summary>
        public struct Definition {
            /// <summary>
            /// The table name gets the module's shared table prefix.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ContractBank");
        }

        /// <summary>
        /// Column names as stored in the database. Changing one renames the column the adapter
        /// reads and writes.
        /// </summary>
        public struct FieldsName {
            #region Principal
            /// <summary>
            /// Key column name. ContractBankLayout is looked up by the same ID value. OnAfterSave
            /// copies this value into the contract reference of every child line before saving
            /// them.
            /// </summary>
            public static readonly string ID = "ID";
            public static readonly string Date = "Date";
            public static readonly string ContractType = "ContractType";
            /// <summary>
            /// Validate checks this column second, right after the collection mode. It uses
            /// IsNullOrEmpty, so null or empty text is rejected but text made only of spaces
            /// passes.
            /// </summary>
            public static readonly string Description = "Description";
            public static readonly string MinimumDaysForDueDate = "MinimumDaysForDueDate";
            public static readonly string TransferorCode = "TransferorCode";
            /// <summary>
            /// Validate requires both directory columns, remittance and return. It checks only that
            /// the text is non-empty; the path is not checked against the file system here.
            /// </summary>
            public static readonly string DirectoryPathOfRemittance = "DirectoryPathOfRemittance";
            public static readonly string DirectoryPathOfReturn = "DirectoryPathOfReturn";
            /// <summary>
            /// The three layout name columns (remittance, return and slip) each hold text of up to
            /// 100 characters, and Validate requires each one to be non-empty. The Layout and
            /// LayoutVerso streams are stored in the ContractBankLayout row, not in these columns.
            /// </summary>
            public static readonly string LayoutRemittance = "LayoutRemittance";
            public static readonly string LayoutReturn = "LayoutReturn";
            public static readonly string LayoutBOE = "LayoutBOE";
            /// <summary>
            /// Read as IdentifyBoeByType from an Int16 column. Validate rejects the None member
            /// with its own message.
            /// </summary>
            public static readonly string IdentifyBOEBy = "IdentifyBOEBy";
            public static readonly string Demonstrative = "Demonstrative";
            public static readonly string InstructionForBillOfExchangeMemo = "InstructionForBillOfExchangeMemo";
            public static readonly string SequenceRemittance = "SequenceRemittance";
            public static readonly string RemittanceFileName = "RemittanceFileName";
            public static readonly string LayoutExtractBank = "LayoutExtractBank";
            public static readonly string UseDueDateIfUserFieldIsNull = "UseDueDateIfUserFieldIsNull";
            public static readonly string CheckValueOfBoeDiffOfReturn = "CheckValueOfBoeDiffOfReturn";
            #endregion
            #region Outros

            public static readonly string BankGenerateOurNumber = "BankGenerateOurNumber";
            /// <summary>
            /// This class uses the company reference in three places. GetByCompany filters
            /// contracts on it with an IN condition. ExistField and UpdateTransNotification each
            /// fetch the CompanyLocal with this key and read its CompanyDb to name the company
            /// database.
            /// </summary>
            public static readonly string CompanyID = "CompanyID";
            public static readonly string PayMethCode = "PayMethCode";
            public static readonly string BankKey = "BankKey";
            public static readonly string Branch = "Branch";
            public static readonly string Account = "Account";
            /// <summary>
            /// Begin, End and Next of the numbering range are text columns of 60 characters, so
            /// leading zeros are kept as typed. Validate checks them in this order: Begin, then
            /// End, then the installment interest field rule, then Next. With several blanks, the
            /// earliest one is reported.
            /// </summary>
            public static readonly string BeginOurNumber = "BeginOurNumber";
            public static readonly string EndOurNumber = "EndOurNumber";
            public static readonly string NextOurNumber = "NextOurNumber";
            /// <summary>
            /// The accounting columns here are 15-character text. Validate compares only
            /// AccountAccounting and AccountDown, as plain strings. The comparison is ordinal and
            /// case-sensitive, so "X1" against "x1" passes, while "X1" against "X1" throws.
            /// </summary>
            public static readonly string AccountAccounting = "AccountAccounting";
            public static readonly string AccountExpenses = "AccountExpenses";
            public static readonly string LowOnRegistryAccount = "LowOnRegistryAccount";
            public static readonly string AccountDown = "AccountDown";
            public static readonly string AccountDiscount = "AccountDiscount";
            public static readonly string AccountTax = "AccountTax";
            public static readonly string AccountIOF = "AccountIOF";
            public static readonly string UseCreditDateForPay = "UseCreditDateForPay";
            public static readonly string BankEmitBillOfExchange = "BankEmitBillOfExchange";
            public static readonly string CopyObservationOption = "CopyObservationOption";
            public static readonly string DontProcessExtractValueWithZero = "DontProcessExtractValueWithZero";
            public static readonly string GenerateBoeForeignCurrency = "GenerateBoeForeignCurrency";

            // Centro de lucro e custo
            public static readonly string EnableCenterCost = "EnableCenterCost";
            /// <summary>
            /// The five cost-centre columns hold 10 characters each. The first has no numeric
            /// suffix (OcrCode, then OcrCode2 to OcrCode5), so code that builds the names from an
            /// index must treat slot 1 apart.
            /// </summary>
            public static readonly string OcrCode = "OcrCode";
            public static readonly string OcrCode2 = "OcrCode2";
            public static readonly string OcrCode3 = "OcrCode3";
            public static readonly string OcrCode4 = "OcrCode4";
            public static readonly string OcrCode5 = "OcrCode5";
            public static readonly string AllowCenterCostChangeOnReturn = "AllowCenterCostChangeOnReturn";
            public static readonly string EnableCenterCostForJournalEntries = "EnableCenterCostForJournalEntries";
            public static readonly string UpdateJournalEntryRevenues = "UpdateJournalEntryRevenues";
            public static readonly string UpdateJournalEntryExpenses = "UpdateJournalEntryExpenses";
            public static readonly string UpdateJournalEntryOther = "UpdateJournalEntryOther";

            public static readonly string DownPaymentWithCheckIsAlwaysPaid = "DownPaymentWithCheckIsAlwaysPaid";
            public static readonly string NotAccountExpense = "NotAccountExpense";
            
            public static readonly string OtherInfo1 = "OtherInfo1";
            public static readonly string OtherInfo2 = "OtherInfo2";
            public static readonly string Accepted = "Accepted";
            public static readonly string CurrencySimbol = "CurrencySimbol";
            public static readonly string DocumentType = "DocumentType";
            public static readonly string FineInPercent = "FineInPercent";
            public static readonly string PercentageInBillOfExchange = "PercentageInBillOfExchange";
            public static readonly string Fine = "Fine";
            public static readonly string Interest = "Interest";
            public static readonly string Protest = "Protest";
            public static readonly string MessageFine = "MessageFine";
            public static readonly string MessageInterest = "MessageInterest";
            public static readonly string MessageProtest = "MessageProtest";
            /// <summary>
            /// Collection mode column, read through BoeModeEnum. Validate rejects the None member.
            /// </summary>
            public static readonly string ModeId = "ModeId";
            /// <summary>
            /// The constant name and the column name differ: the stored column is
            /// ChangeReturnOcurr.
            /// </summary>
            public static readonly string ReturnChangeOcurr = "ChangeReturnOcurr";
            public static readonly string ReturnNotAccounting = "ReturnNotAccounting";
            public static readonly string PostReturnAccount = "PostReturnAccount";
            public static readonly string PrjCode = "PrjCode";
            public static readonly string LowReturnCode = "LowReturnCode";
            public static readonly string JournalMemo = "JournalMemo";
            public static readonly string AllowInputDebitFromBank = "AllowInputDebitFromBank";
            /// <summary>
            /// Raw id for how a closed installment is handled. Both IsUserDetermine methods compare
            /// it through InstallmentClosedBehaviorEnum: one against UserDetermineInReturn, the
            /// other against AdvanceForClient.
            /// </summary>
            public static readonly string InstallmentClosedBehaviorId = "InstallmentClosedBehaviorId";
            // Desconto/Juros
            public static readonly string DiscountBoeEnabled = "DiscountBoeEnabled";
            /// <summary>
            /// The discount mode decides, through HaveToPercent and HaveToFieldName, whether
            /// CheckDiscountBoe demands the percentage, the field name, both or neither. While
            /// DiscountBoeEnabled is false, none of these three discount columns is checked.
            /// </summary>
            public static readonly string DiscountBoeModeId = "DiscountBoeModeId";
            public static readonly string DiscountBoePerc = "DiscountBoePerc";
            public static readonly string DiscountBoeField = "DiscountBoeField";
            /// <summary>
            /// Among the interest columns, Validate looks only at InterestBoeEnabled,
            /// DueDateInterestBoeModeId and InstallmentInterestBoeField. The field name is demanded
            /// only when the flag is on and the due-date mode is an installment-field mode.
            /// </summary>
            public static readonly string InterestBoeEnabled = "InterestBoeEnabled";
            public static readonly string InterestBoeModeId = "InterestBoeModeId";
            public static readonly string InterestFineBoeField = "InterestFineBoeField";
            public static readonly string DefaultInterestBoeField = "DefaultInterestBoeField";
            public static readonly string DueDateInterestBoeModeId = "DueDateInterestBoeModeId";
            public static readonly string InstallmentInterestBoeField = "InstallmentInterestBoeField";
            // Informações do BoletoViewModel
            public static readonly string CheckIfPartnerHasCredit = "CheckIfPartnerHasCredit";
            /// <summary>
            /// The stored column is CheckIfNumberNote. The field m_CheckIfNumberNote uses this
            /// constant.
            /// </summary>
            public static readonly string CheckIfNumeroNota = "CheckIfNumberNote";
            public static readonly string CheckIfUseIdForDocNum = "CheckIfUseIdForDocNum";
            public static readonly string CheckIfCodeInterest = "CheckIfCodeInterest";
            public static readonly string CheckIfCodeFine = "CheckIfCodeFine";
            public static readonly string UseCustomNumber = "UseCustomNumber";
            public static readonly string UseBankCode = "UseBankCode";
            public static readonly string CipCode = "CipCode";

            public static readonly string DrawerGuarantor = "DrawerGuarantor";
            public static readonly string DrawerGuarantorCnpjCpfTypeId = "DrawerGuarantorCnpjCpfTypeId";
            public static readonly string DrawerGuarantorCnpjCpf = "DrawerGuarantorCnpjCpf";
            public static readonly string PlacePayment = "PlacePayment";
            //protestos

            public static readonly string ProtestInBusinessDays = "ProtestInBusinessDays";
            //DescontoPorAntecipação
            public static readonly string EnableAdvancementDiscount = "EnableAdvancementDiscount";
            /// <summary>
            /// Three advancement-discount slots, each made of four columns: a day count
            /// (AdvDiscountDaysExpN), an origin (AdvancementDiscountN), a whole-number percentage
            /// (AdvDiscountPrcntN) and an installment user field name (AdvInstamentUserFieldN).
            /// Validate checks them slot by slot, and only while EnableAdvancementDiscount is true.
            /// </summary>
            public static readonly string AdvDiscountDaysExp1 = "AdvDiscountDaysExp1";
            public static readonly string AdvDiscountDaysExp2 = "AdvDiscountDaysExp2";
            public static readonly string AdvDiscountDaysExp3 = "AdvDiscountDaysExp3";
            public static readonly string AdvDiscountPrcnt1 = "AdvDiscountPrcnt1";
            public static readonly string AdvDiscountPrcnt2 = "AdvDiscountPrcnt2";
            public static readonly string AdvDiscountPrcnt3 = "AdvDiscountPrcnt3";
            public static readonly string AdvancementDiscount1 = "AdvancementDiscount1";
            public static readonly string AdvancementDiscount2 = "AdvancementDiscount2";
            public static readonly string AdvancementDiscount3 = "AdvancementDiscount3";
            public static readonly string AdvInstamentUserField1 = "AdvInstamentUserField1";
            public static readonly string AdvInstamentUserField2 = "AdvInstamentUserField2";
            public static readonly string AdvInstamentUserField3 = "AdvInstamentUserField3";
            public static readonly string RemittanceAccountEnabled = "RemittanceAccountEnabled";
            public static readonly string RemittanceBranch = "RemittanceBranch";
            public static readonly string RemittanceAccount = "RemittanceAccount";
            public static readonly string NotDownloadBoeWithoutPayment = "NotDownloadBoeWithoutPayment";
            public static readonly string NotAddJournalEntryWithoutValue = "NotAddJournalEntryWithoutValue";

            /// <summary>
            /// These two columns hold the archive id of the custom logo and the switch that allows
            /// a new logo to be uploaded during save. SaveImageLogo reads both.
            /// </summary>
            public static readonly string CustomImageForBanksId = "CustomImageForBanksId";
            public static readonly string UseCustomImageForBanks = "UseCustomImageForBanks";

            /// <summary>
            /// Options for a Bradesco correspondent bank: several flags, plus two instruction codes
            /// of up to 10 characters, each paired with an Informar flag.
            /// </summary>
            public static readonly string SifraCorrespondenteBradesco = "SifraCorrespondenteBradesco";
            public static readonly string InformarCodigoDeInstrucao1 = "InformarCodigoDeInstrucao1";
            public static readonly string CodigoDeInstrucao1 = "CodigoDeInstrucao1";
            public static readonly string InformarCodigoDeInstrucao2 = "InformarCodigoDeInstrucao2";
            public static readonly string CodigoDeInstrucao2 = "CodigoDeInstrucao2";
            public static readonly string FdicCorrespondenteBradesco = "FdicCorrespondenteBradesco";
            public static readonly string LsInterbankCorrespondenteBradesco = "LsInterbankCorrespondenteBradesco";
            public static readonly string NAFomentoMercantil = "NAFomentoMercantil";

            public static readonly string CorrespondingBank = "CorrespondingBank";

            public static readonly string ConcatHistWithNrDocInBankExtract = "ConcatHistWithNrDocInBankExtract";
            public static readonly string PathForImageLogo = "PathForImageLogo";

            public static readonly string CampaignImagePath = "CampaignImagePath";
            public static readonly string CampaignImageDimensionWidth = "CampaignImageDimensionWidth";
            public static readonly string CampaignImageDimensionHegth = "CampaignImageDimensionHegth";

            public static readonly string GenerateRemitanceWithMessagesByItauBoeNfse = "GenerateRemitanceWithMessagesByItauBoeNfse";
            public static readonly string UseGenerateAutomaticRemittance = "UseGenerateAutomaticRemittance";
            public static readonly string UseProcessAutomaticReturn = "UseProcessAutomaticReturn";
            /// <summary>
            /// The stored column is PrintBoeOnlyAfterConfirmed.
            /// </summary>
            public static readonly string AllowPrintBoeOnlyAfterConfirmed = "PrintBoeOnlyAfterConfirmed";

            public static readonly string FilterToIdentifyReturnFiles = "FilterToIdentifyReturnFiles";
            public static readonly string GroupedBoeOnAutomaticGeneration = "GroupedBoeOnAutomaticGeneration";
            public static readonly string ChangeBoeBeneficiary = "ChangeBoeBeneficiary";
            public static readonly string IdentificationBoeBeneficiary = "IdentificationBoeBeneficiary";
            public static readonly string UseTagAddressRecipient = "UseTagAddressRecipient";
            /// <summary>
            /// The tag holds up to 60 characters. Validate requires it to be non-empty while
            /// UseTagAddressRecipient is true, and the before-save handler empties it while that
            /// switch is false.
            /// </summary>
            public static readonly string TagAddressRecipient = "TagAddressRecipient";

            public static readonly string AddBankRateToTheAmountOfCredit = "AddBankRateToTheAmountOfCredit";
            public static readonly string DiasParaBaixaOuDevolucao = "DiasParaBaixaOuDevolucao";

            public static readonly string CreditarCustaComCartorio = "CreditarCustaComCartorio";

            public static readonly string ValidarCadastroNaRemessaDebitoCc = "ValidarCadastroNaRemessaDebitoCc";
            public static readonly string DiretorioParaRetornoDeDebitoCc = "DiretorioParaRetornoDeDebitoCc";
            public static readonly string FiltroParaArquivoDeDebitoCc = "FiltroParaArquivoDeDebitoCc";

            public static readonly string NaoContabilizarDescontoNoRetorno = "NaoContabilizarDescontoNoRetorno";
            public static readonly string GerarMensagem7FrenteBoleto = "GerarMensagem7FrenteBoleto";
            public static readonly string TipoIdentificadorDebito = "TipoIdentificadorDebito";
            public static readonly string BancoEnviaBoletoPorEmail = "BancoEnviaBoletoPorEmail";
            public static readonly string AplicarMultaAposDiaDoVencimento = "AplicarMultaAposDiaDoVencimento";
            public static readonly string ItemCodeAdvancementForClient = "ItemCodeAdvancementForClient";
            public static readonly string AplicarJurosAposDiaDoVencimento = "AplicarJurosAposDiaDoVencimento";
            public static readonly string PermitirDefinirDataCreditoNoRetorno = "PermitirDefinirDataCreditoNoRetorno";
            public static readonly string DescontoPorDiaDeAnteripacao = "DescontoPorDiaDeAnteripacao";
            public static readonly string TipoDataBaixaRetorno = "TipoDataBaixaRetorno";
            public static readonly string DiaLimitePagamento = "DiaLimitePagamento";
            public static readonly string ImprimirModeloFaturaComBoleto = "ImprimirModeloFaturaComBoleto";
            /// <summary>
            /// The report file is stored in a DbType.Binary field. The RelatorioModeloFatura
            /// property returns it as a new MemoryStream and takes it back from one.
            /// </summary>
            public static readonly string RelatorioModeloFatura = "RelatorioModeloFatura";
            public static readonly string QueryRelatorioModeloFatura = "QueryRelatorioModeloFatura";
            public static readonly string NomeDoPdfRelatorioModeloFatura = "NomeDoPdfRelatorioModeloFatura";

            /// <summary>
            /// While the CSV flag is on, Validate requires the directory column to be non-empty.
            /// That rule is the only one whose error message is built from a FieldsDescription
            /// label.
            /// </summary>
            public static readonly string GerarArquivoCsvEmailClienteRemessa = "GerarArquivoCsvEmailClienteRemessa";
            public static readonly string DiretorioParaArquivoCsvEmailClienteRemessa = "DiretorioParaArquivoCsvEmailClienteRemessa";
            public static readonly string ItemDeFormularioPadrao = "ItemDeFormularioPadrao";

            /// <summary>
            /// API registration settings. Besides the 4000-character keys, URLs and token, the
            /// token expiry is a DateTime, the environment type and certificate are Int32, and the
            /// version is 100-character text.
            /// </summary>
            public static readonly string RegistrarCyroNorApi = "RegistrarCyroNorApi";
            public static readonly string VersaoApi = "VersaoApi";
            public static readonly string ChaveAutenticacao1Api = "ChaveAutenticacao1Api";
            public static readonly string ChaveAutenticacao2Api = "ChaveAutenticacao2Api";
            public static readonly string ChaveAutenticacao3Api = "ChaveAutenticacao3Api";
            public static readonly string UrlTokenApi = "UrlTokenApi";
            public static readonly string UrlRegistroBoletoApi = "UrlRegistroBoletoApi";
            public static readonly string TokenApi = "TokenApi";
            public static readonly string ValidadeTokenApi = "ValidadeTokenApi";
            public static readonly string TipoAmbienteApi = "TipoAmbienteApi";
            public static readonly string GerarRegistroNotaFiscalNaRemessa = "GerarRegistroNotaFiscalNaRemessa";
            public static readonly string NaoGerarBoletoParceiroTemCreditoFilial = "NaoGerarBoletoParceiroTemCreditoFilial";
            public static readonly string CertificadoApi = "CertificadoApi";

            /// <summary>
            /// Inactive flag and inactivation date. The date column is 30-character text, so it
            /// keeps any date format written into it exactly as given.
            /// </summary>
            public static readonly string Inativo = "Inativo";
            public static readonly string DataInativacao = "DataInativacao";

            public static readonly string AtualizarLinhaDigitavelNoRetorno = "AtualizarLinhaDigitavelNoRetorno";
            public static readonly string ConfigTelefoneNoParceiro = "ConfigTelefoneNoParceiro";

            public static readonly string GravarQueryNfseNoBoleto = "GravarQueryNfseNoBoleto";
            public static readonly string ExecutarValidacaoRemessa = "ExecutarValidacaoRemessa";
            public static readonly string UsarDadoFiscalFilialNotaNoBoleto = "UsarDadoFiscalFilialNotaNoBoleto";
            public static readonly string ImprimirNumeroNfseNoNrDocumento = "ImprimirNumeroNfseNoNrDocumento";
            public static readonly string AtualizarBoletoVencidoJuroMulta = "AtualizarBoletoVencidoJuroMulta";
            public static readonly string BuscarIdentificacaoClienteNoBancoNoDocumento = "BuscarIdentificacaoClienteNoBancoNoDocumento";
            public static readonly string GerarQrCodePix = "GerarQrCodePix";
            public static readonly string BaixarCrNaContaDoRetorno = "BaixarCrNaContaDoRetorno";
            public static readonly string OrigemNrDocumento = "OrigemNrDocumento";

            public static readonly string TipoProtestoNegativacao = "TipoProtestoNegativacao";
            /// <summary>
            /// The Pix key is text of up to 200 characters. Its type is kept separately in
            /// TipoChavePix as an Int32.
            /// </summary>
            public static readonly string ChavePix = "ChavePix";

            public static readonly string ConsiderarMultaJurosDoDocumento = "ConsiderarMultaJurosDoDocumento";
            public static readonly string NaoValidarArquivoImportadoOutroContrato = "NaoValidarArquivoImportadoOutroContrato";
            public static readonly string NaoContabilizarAbatimentoNoRetorno = "NaoContabilizarAbatimentoNoRetorno";

            //Campos para integração por API com VAN
            public static readonly string IntegracaoVanApi = "IntegracaoVanApi";
            public static readonly string VanApiCodigo = "VanApiCodigo";
            public static readonly string VanApiNaoSalvarArquivoRemessaDiretorio = "VanApiNaoSalvarArquivoRemessaDiretorio";

            public static readonly string OutrasInformacoes3 = "OutrasInformacoes3";
            public static readonly string TipoChavePix = "TipoChavePix";
            public static readonly string HabilitarWebHook = "HabilitarWebHook";
            public static readonly string VersaoWebHook = "VersaoWebHook";

            /// <summary>
            /// The fine/interest account and the default discount account are 100-character text,
            /// wider than the 15-character account columns declared earlier.
            /// </summary>
            public static readonly string ContaContabilMultaJuros = "ContaContabilMultaJuros";
            public static readonly string ContaContabilDescontoPadrao = "ContaContabilDescontoPadrao";

            public static readonly string NaoConsiderarConfiguracaoMoedas = "NaoConsiderarConfiguracaoMoedas";
            public static readonly string UtilizarRateioCreditoEntreFilial = "UtilizarRateioCreditoEntreFilial";
            public static readonly string TipoEmissaoDistribuicaoTitulo = "TipoEmissaoDistribuicaoTitulo";
            public static readonly string TipoContabilizacaoDespesaCartorio = "TipoContabilizacaoDespesaCartorio";
            #endregion
        }

        /// <summary>
        /// Labels shown to users and used in validation messages. They do not affect storage.
        /// </summary>
        public struct FieldsDescription {
            #region Principal
            /// <summary>
            /// Only one of these labels reaches a Validate message:
            /// DiretorioParaArquivoCsvEmailClienteRemessa. Every other message in Validate and its
            /// helpers is literal text, so editing a label here renames the field for display but
            /// leaves those messages unchanged.
            /// </summary>
            public static readonly string ID = "ID";
            public static readonly string Date = "Data";
            public static readonly string ContractType = "Tipo";
            public static readonly string Description = "Descrição";
            public static readonly string MinimumDaysForDueDate = "Dias de Vencimento Mínimo";
            public static readonly string TransferorCode = "Convênio";
            public static readonly string DirectoryPathOfRemittance = "Diretório de Remessas";
            public static readonly string DirectoryPathOfReturn = "Diretório de Retorno";
            public static readonly string LayoutRemittance = "Layout de Remessa";
            public static readonly string LayoutReturn = "Layout de Retorno";
            public static readonly string LayoutBOE = "Layout do Boleto";
            public static readonly string IdentifyBOEBy = "Identificar por";
            public static readonly string Demonstrative = "Demonstrativo";
            public static readonly string InstructionForBillOfExchangeMemo = "Instrução do Título Impresso";
            public static readonly string UseDueDateIfUserFieldIsNull = "Considerar data de vencimento da parcela do documento caso o campo de usuário nao retornar valor.";
            public static readonly string CheckValueOfBoeDiffOfReturn = "Identificar quando o valor do retorno bancário for divergente do valor do boleto";
            public static readonly string SequenceRemittance = "Sequência da Remessa";
            public static readonly string RemittanceFileName = "Arquivo de Remessa";
            public static readonly string LayoutExtractBank = "Layout do Extrato Bancário";
            #endregion

            #region Outros

            public static readonly string BankGenerateOurNumber = "Nosso Número Gerado pelo Banco";
            public static readonly string CompanyID = "Empresa";
            public static readonly string PayMethCode = "Forma de Pagamento";
            public static readonly string BankKey = "Banco";
            public static readonly string Branch = "Agência";
            public static readonly string Account = "Conta";
            public static readonly string BeginOurNumber = "Início Nosso Número";
            public static readonly string EndOurNumber = "Fim Nosso Número";
            public static readonly string NextOurNumber = "Próximo Nosso Número";
            public static readonly string AccountAccounting = "Conta Contábil";
            public static readonly string AccountExpenses = "Conta Contábil de Despesa";
            public static readonly string LowOnRegistryAccount = "Conta Contábil de Baixa Em Cartório";
            public static readonly string AccountDown = "Conta Contábil de Baixa";
            public static readonly string AccountDiscount = "Conta de Desconto";
            public static readonly string AccountTax = "Conta de Juros do Desconto";
            public static readonly string AccountIOF = "Conta de IOF do Desconto";
            public static readonly string UseCreditDateForPay = "Usar data de crédito como data de baixa";
            public static readonly string BankEmitBillOfExchange = "Banco Emite Boleto";
            public static readonly string CopyObservationOption = "Copiar Observação Da Nota Pro Boleto";
            public static readonly string DontProcessExtractValueWithZero = "Não processar linhas de extrato com valor zerado.";
            public static readonly string GenerateBoeForeignCurrency = "Permitir gerar boleto com moeda estrangeira";

            //Campos para desconto antecipação
            public static readonly string EnableAdvancementDiscount = "EnableAdvancementDiscount";
            public static readonly string AdvDiscountDaysExp1 = "Dias antes do vencimento para aplicar o desconto 1";
            public static readonly string AdvDiscountDaysExp2 = "Dias antes do vencimento para aplicar o desconto 2";
            public static readonly string AdvDiscountDaysExp3 = "Dias antes do vencimento para aplicar o desconto 3";
            public static readonly string AdvDiscountPrcnt1 = "Porcentagem do desconto 1";
            public static readonly string AdvDiscountPrcnt2 = "Porcentagem do desconto 2";
            public static readonly string AdvDiscountPrcnt3 = "Porcentagem do desconto 3";
            public static readonly string AdvancementDiscount1 = "Combo desconto avançado 1";
            public static readonly string AdvancementDiscount2 = "Combo desconto avançado 2";
            public static readonly string AdvancementDiscount3 = "Combo desconto avançado 3";
            public static readonly string AdvInstamentUserField1 = "Nome do campo desconto 1";
            public static readonly string AdvInstamentUserField2 = "Nome do campo desconto 2";
            public static readonly string AdvInstamentUserField3 = "Nome do campo desconto 3";

            public static readonly string EnableCenterCost = "Habilitar Centro de Custo";
            public static readonly string OcrCode = "Centro de Lucro 1";
            public static readonly string OcrCode2 = "Centro de Lucro 2";
            public static readonly string OcrCode3 = "Centro de Lucro 3";
            public static readonly string OcrCode4 = "Centro de Lucro 4";
            public static readonly string OcrCode5 = "Centro de Lucro 5";
            public static readonly string AllowCenterCostChangeOnReturn = "Permitir Alterar o Centro de Custo no Documento de Retorno";

            public static readonly string EnableCenterCostForJournalEntries = "Habilitar Centro de Custo nos Lançamentos Contábeis";
            public static readonly string UpdateJournalEntryRevenues = "Atualizar Lançamento Contábeis do Tipo Receitas";
            public static readonly string UpdateJournalEntryExpenses = "Atualizar Lançamento Contábeis do Tipo Despesas";
            public static readonly string UpdateJournalEntryOther = "Atualizar Lançamento Contábeis do Tipo Outros";


            /// <summary>
            /// Some labels are just the column name, not a caption. Examples are this one,
            /// NotAccountExpense, OtherInfo1, OtherInfo2, EnableAdvancementDiscount, the three
            /// remittance account entries, RelatorioModeloFatura and Inativo.
            /// </summary>
            public static readonly string DownPaymentWithCheckIsAlwaysPaid = "DownPaymentWithCheckIsAlwaysPaid";
            public static readonly string NotAccountExpense = "NotAccountExpense";
            
            public static readonly string OtherInfo1 = "OtherInfo1";
            public static readonly string OtherInfo2 = "OtherInfo2";
            
            public static readonly string Accepted = "Aceite";
            public static readonly string CurrencySimbol = "Moeda";
            public static readonly string DocumentType = "Espécie Doc.";
            public static readonly string FineInPercent = "Multa em %";
            public static readonly string PercentageInBillOfExchange = "Mostrar valores e percentuais no boleto";
            public static readonly string Fine = "Multa";
            public static readonly string Interest = "Juros";
            public static readonly string Protest = "Protestar em";
            public static readonly string MessageFine = "Mensagem de Multa";
            public static readonly string MessageInterest = "Mensagem de Juros";
            public static readonly string MessageProtest = "Mensagem de Protesto";
            public static readonly string ModeId = "Modalidade";
            public static readonly string ReturnChangeOcurr = "Alterar Ocorrencia.";
            public static readonly string ReturnNotAccounting = "Não contabiliar retorno.";
            public static readonly string PostReturnAccount = "Contabilizar pela conta bancaria do retorno.";
            public static readonly string PrjCode = "Projeto";
            public static readonly string LowReturnCode = "Código de Baixa e Retorno";
            public static readonly string JournalMemo = "Observações do Diário";
            public static readonly string AllowInputDebitFromBank = "Permitir informar debito da conta do banco";
            public static readonly string InstallmentClosedBehaviorId = "O que fazer quando o documento estiver fechado ?";
            //Descontos/Juros
            public static readonly string DiscountBoeEnabled = "Desconto Ativado?";
            public static readonly string DiscountBoeModeId = "Modo de Desconto";
            public static readonly string DiscountBoePerc = "% Desconto";
            public static readonly string DiscountBoeField = "Nome do Campo do Desconto";
            public static readonly string InterestBoeEnabled = "Juros Ativado?";
            public static readonly string InterestBoeModeId = "Modo de Juros";
            public static readonly string InterestFineBoeField = "Nome do Campo de Juros de Multa";
            public static readonly string DefaultInterestBoeField = "Nome do Campo de Juros de Mora";
            public static readonly string DueDateInterestBoeModeId = "Modo de Origem do Vencimento";
            public static readonly string InstallmentInterestBoeField = "Nome do campo de Juros de Parcela";
            // Informações do BoletoViewModel
            public static readonly string CheckIfPartnerHasCredit = "Verificar se cliente tem crédito?";
            /// <summary>
            /// The label constant is named CheckIfNumberNote, while the matching FieldsName
            /// constant is CheckIfNumeroNota. The field m_CheckIfNumberNote is the one place that
            /// pairs them.
            /// </summary>
            public static readonly string CheckIfNumberNote = "Imprimir o Número da Nota no Corpo do Boleto?";
            public static readonly string CheckIfUseIdForDocNum = "Imprimir nº do boleto como nº do documento";
            public static readonly string CheckIfCodeInterest = "Código do juros de mora";
            public static readonly string CheckIfCodeFine = "Código da multa";
            public static readonly string UseCustomNumber = "Usar processo customizado para número do documento";
            public static readonly string UseBankCode = "Código Uso Banco";
            public static readonly string CipCode = "Código CIP";
            public static readonly string DrawerGuarantorCnpjCpf = "CNPJ/CPF Avalista";
            public static readonly string DrawerGuarantor = "Sacador Avalista";
            public static readonly string DrawerGuarantorCnpjCpfTypeId = "Tipo de incrição do beneficiario";
            public static readonly string PlacePayment = "Local de Pagamento";
            //Protestos
            public static readonly string ProtestInBusinessDays = "Protesto em dias úteis";
            public static readonly string RemittanceAccountEnabled = "RemittanceAccountEnabled";
            public static readonly string RemittanceBranch = "RemittanceBranch";
            public static readonly string RemittanceAccount = "RemittanceAccount";
            public static readonly string NotDownloadBoeWithoutPayment = "Não processar título com ocorrencia de baixa sem pagamento";
            public static readonly string NotAddJournalEntryWithoutValue = "Não processar lançamentos contábeis sem valor";

            public static readonly string CustomImageForBanksId = "Código do Zip das imagens de logo personalizada";
            public static readonly string UseCustomImageForBanks = "Selecionado imagens logo personalizada";

            public static readonly string SifraCorrespondenteBradesco = "Selecionar como banco correspondente, o banco SIFRA.";
            public static readonly string InformarCodigoDeInstrucao1 = "Informar Código De Instrução 1";
            public static readonly string CodigoDeInstrucao1 = "Código De Instrução 1";
            public static readonly string InformarCodigoDeInstrucao2 = "Informar Código De Instrução 2";
            public static readonly string CodigoDeInstrucao2 = "Código De Instrução 2";
            public static readonly string FdicCorrespondenteBradesco = "Fdic Correspondente Bradesco";
            public static readonly string LsInterbankCorrespondenteBradesco = "LsInterbank Correspondente Bradesco";
            public static readonly string NAFomentoMercantil = "NA Fomento mercantil";
            public static readonly string CorrespondingBank = "Correspondente Bancário";

            public static readonly string ConcatHistWithNrDocInBankExtract = "Concatenar Historico com o Número do Documento no Extrato Bancario";
            public static readonly string PathForImageLogo = "Camimho e Nome da imagem logomarca da empresa";

            public static readonly string CampaignImagePath = "Camimho e Nome da imagem para publicidade impressa no boleto";
            public static readonly string CampaignImageDimensionWidth = "Largura da Imagem de Publicidade";
            public static readonly string CampaignImageDimensionHegth = "Altura da Imagem de Publicidade";

            public static readonly string GenerateRemitanceWithMessagesByItauBoeNfse = "Gerar Remessa Customizada com Mensagens para o banco Itau gerar os boletos no modelo com Nfse";
            public static readonly string UseGenerateAutomaticRemittance = "Usar Geração Automática de Remessa pelo serviço";
            public static readonly string UseProcessAutomaticReturn = "Usar Processamento Automático de Retorno pelo serviço";
            public static readonly string AllowPrintBoeOnlyAfterConfirmed = "Permitir Imprimir boleto somente apos confirmado";

            public static readonly string FilterToIdentifyReturnFiles = "Filtros para Idenrificar os Arquivos de Retorno";
            public static readonly string GroupedBoeOnAutomaticGeneration = "Agrupar boleto na geração automática por Parceiro/Vencimento";
            public static readonly string ChangeBoeBeneficiary = "Alterar Beneficiário do Boleto";
            public static readonly string IdentificationBoeBeneficiary = "Identificação do Beneficiário do Boleto";
            public static readonly string UseTagAddressRecipient = "Usar Tag Endereço do destinatário no recibo do pagador";
            public static readonly string TagAddressRecipient = "Tag para Endereço do destinatário";

            public static readonly string AddBankRateToTheAmountOfCredit = "Somar tarifa bancaria ao valor do crédito";

            public static readonly string DiasParaBaixaOuDevolucao = "Nº de Dias para Baixa / Devolução";

            public static readonly string CreditarCustaComCartorio = "Lançamento como Crédito";

            //Campos Novos Debito CC
            public static readonly string ValidarCadastroNaRemessaDebitoCc = "Validar cadastro para remessa de Debito Automático";
            public static readonly string DiretorioParaRetornoDeDebitoCc = "Diretório para Retorno de cadastramento para Debito Automático";
            public static readonly string FiltroParaArquivoDeDebitoCc = "Filtros para arquivo de retorno de cadastramento de Debito Automático";

            public static readonly string NaoContabilizarDescontoNoRetorno = "Não contabilizar desconto no retorno bancário";
            public static readonly string GerarMensagem7FrenteBoleto = "Registro 7 de Mensagem Frente do Boleto";
            public static readonly string TipoIdentificadorDebito = "Tipo de Identificador do Cliente no Debito Automático";
            public static readonly string BancoEnviaBoletoPorEmail = "O banco envia por email";
            public static readonly string AplicarMultaAposDiaDoVencimento = "Aplicar multa apos dias do Vencimento";
            public static readonly string ItemCodeAdvancementForClient = "Código do item para utilização na geração de adiantamento para cliente quando a parcela estiver fechada";
            public static readonly string AplicarJurosAposDiaDoVencimento = "Aplicar Juros apos dias do Vencimento";
            public static readonly string PermitirDefinirDataCreditoNoRetorno = "Permitir definir a data do crédito no processo de retorno";
            public static readonly string DescontoPorDiaDeAnteripacao = "Desconto por dia de antecipação";
            public static readonly string TipoDataBaixaRetorno = "Tipo de Data de Baixa no Retorno";
            public static readonly string DiaLimitePagamento = "Dias Limite para Pagamento";
            public static readonly string ImprimirModeloFaturaComBoleto = "Imprimir Modelo de Fatura Junto com Boleto";
            public static readonly string RelatorioModeloFatura = "RelatorioModeloFatura";
            public static readonly string QueryRelatorioModeloFatura = "Query para Relatório Modelo de Fatura";
            public static readonly string NomeDoPdfRelatorioModeloFatura = "Nome do Pdf do Relatório Modelo de Fatura";

            public static readonly string GerarArquivoCsvEmailClienteRemessa = "Gerar Arquivo Csv com Emails dos Cliente da Remessa";
            public static readonly string DiretorioParaArquivoCsvEmailClienteRemessa = "Diretorio Para Arquivo Csv com Emails dos Clientes da Remessa";
            public static readonly string ItemDeFormularioPadrao = "Item de formulário padrão";
            public static readonly string RegistrarCyroNorApi = "Registrar Boletos Online via Api";
            public static readonly string VersaoApi = "Versão da Api";
            public static readonly string ChaveAutenticacao1Api = "Chave de Autenticacao1 da Api";
            public static readonly string ChaveAutenticacao2Api = "Chave de Autenticacao2 da Api";
            public static readonly string ChaveAutenticacao3Api = "Chave de Autenticacao3 da Api";
            public static readonly string UrlTokenApi = "Url do Token da Api";
            public static readonly string UrlRegistroBoletoApi = "Url de Registro de Boleto da Api";
            public static readonly string TokenApi = "Token da Api";
            public static readonly string ValidadeTokenApi = "Validade do Token da Api";
            public static readonly string TipoAmbienteApi = "Tipo de Ambiente da Api";
            public static readonly string GerarRegistroNotaFiscalNaRemessa = "Gerar Registro de Nota Fiscal na Remessa";
            public static readonly string NaoGerarBoletoParceiroTemCreditoFilial = "Não gerar boletos para parceiros que tenham crédito na filial";
            public static readonly string CertificadoApi = "CertificadoA da Api";

            public static readonly string Inativo = "Inativo";
            public static readonly string DataInativacao = "Data da Inativação";

            public static readonly string AtualizarLinhaDigitavelNoRetorno = "Atualizar Linha Digitavel no Processamento do Retorno";
            public static readonly string ConfigTelefoneNoParceiro = "Configuração de Telefone no Parceiro";

            public static readonly string GravarQueryNfseNoBoleto = "Gravar Query NFSE No Boleto";
            public static readonly string ExecutarValidacaoRemessa = "Processo de validação customizada para arquivo de remessa";
            public static readonly string UsarDadoFiscalFilialNotaNoBoleto = "Usar Dados Fiscais da Filial da Nota no Boleto";
            public static readonly string ImprimirNumeroNfseNoNrDocumento = "Imprimir Númeroda Nfse No Número do Documento";
            public static readonly string AtualizarBoletoVencidoJuroMulta = "Atualizar Boleto Vencido com Juros e Multa";
            public static readonly string BuscarIdentificacaoClienteNoBancoNoDocumento = "Buscar identificações do cliente no documento";
            public static readonly string GerarQrCodePix = "Gerar Qr Code Pix";
            public static readonly string BaixarCrNaContaDoRetorno = "Baixar CR na conta informada no retorno";
            public static readonly string OrigemNrDocumento = "Origem do Número do Documento";
            public static readonly string TipoProtestoNegativacao = "Tipo de Protesto / Negativação";
            public static readonly string ChavePix = "Chave Pix";

            public static readonly string ConsiderarMultaJurosDoDocumento = "Considerar multa e juros informados no documento";
            public static readonly string NaoValidarArquivoImportadoOutroContrato = "Não Validar Arquivo Importado em Outro Contrato";
            public static readonly string NaoContabilizarAbatimentoNoRetorno = "Não Contabilizar Abatimento no Retorno";
            //Campos para integração por API com VAN
            public static readonly string IntegracaoVanApi = "Integração com VAN por API";
            public static readonly string VanApiCodigo = "Codigo da VAN API";
            public static readonly string VanApiNaoSalvarArquivoRemessaDiretorio = "Não Salvar Arquivo de remessa no Diretório no processo por VAN API";

            public static readonly string OutrasInformacoes3 = "Outras Informações 3";

            public static readonly string TipoChavePix = "Tipo de Chave Pix";
            public static readonly string HabilitarWebHook = "Habilitar WebHook";
            public static readonly string VersaoWebHook = "Versão do WebHok";

            public static readonly string ContaContabilMultaJuros = "Conta Contabil Multa e Juros";
            public static readonly string ContaContabilDescontoPadrao = "Conta Contabil Desconto Padrão";

            public static readonly string NaoConsiderarConfiguracaoMoedas = "Não Considerar Configuração de Moedas";
            public static readonly string UtilizarRateioCreditoEntreFilial = "Utilizar Rateio Credito Entre Filiais";
            public static readonly string TipoEmissaoDistribuicaoTitulo = "Tipo Emissão e Distribuição Título";
            public static readonly string TipoContabilizacaoDespesaCartorio = "Tipo Contabilização Despesa Cartório";

            #endregion
        }

        /// <summary>
        /// Child lines and the layout row key on this number. OnAfterSave copies it into every
        /// child line, and SaveLayout, LoadLayout and RemoveLayout use it as the layout key.
        /// </summary>
        public Int32 ID {
            get { return this.m_ID.GetInt32(); }
            set { this.m_ID.Value = value; }
        }

        /// <summary>
        /// Backed by the CopyObservationOption column. The property name and the column name
        /// differ.
        /// </summary>
        public Boolean BoeWithInvoiceComments {
            get { return this.m_BoeWithInvoiceComments.GetBool(); }
            set { this.m_BoeWithInvoiceComments.Value = value; }
        }
        public Boolean DontProcessExtractValueWithZero {
            get { return m_DontProcessExtractValueWithZero.GetBool(); }
            set { m_DontProcessExtractValueWithZero.Value = value; }
        }
        /// <summary>
        /// The parameterless constructor assigns DateTime.Now, local time including the time of
        /// day. No handler in this class changes it afterwards.
        /// </summary>
        public DateTime Date {
            get { return this.m_Date.GetDateTime(); }
            set { this.m_Date.Value = value; }
        }
        public string Description {
            get { return this.m_Description.GetString(); }
            set { this.m_Description.Value = value; }
        }

        /// <summary>
        /// Id of the stored archive holding the custom logo. SaveImageLogo removes the archive with
        /// the current id, adds the new one, and then replaces this value with the new archive's
        /// id.
        /// </summary>
        public Int32 CustomImageForBanksId {
            get { return m_CustomImageForBanksId.GetInt32(); }
            set { m_CustomImageForBanksId.Value = value; }
        }
        /// <summary>
        /// This switch gates the logo upload. When it is off, SaveImageLogo returns without reading
        /// FileNameForNewImageLogo, even if a path was set.
        /// </summary>
        public Boolean UseCustomImageForBanks {
            get { return m_UseCustomImageForBanks.GetBoolean(); }
            set { m_UseCustomImageForBanks.Value = value; }
        }

        /// <summary>
        /// Not a column. It holds a file path used only during save to upload a new logo.
        /// </summary>
        public string FileNameForNewImageLogo { get; set; }

        public Boolean UseDueDateIfUserFieldIsNull {
            get { return m_UseDueDateIfUserFieldIsNull.GetBool(); }
            set { m_UseDueDateIfUserFieldIsNull.Value = value; }
        }
        public Boolean CheckValueOfBoeDiffOfReturn {
            get { return m_CheckValueOfBoeDiffOfReturn.GetBool(); }
            set { m_CheckValueOfBoeDiffOfReturn.Value = value; }
        }
        /// <summary>
        /// Casts straight between ContractTypeEnum and Int32. The parameterless constructor sets
        /// Collection, so a new contract starts with that type unless the caller changes it.
        /// </summary>
        public ContractTypeEnum ContractType {
            get { return (ContractTypeEnum)this.m_ContractType.GetInt32(); }
            set { this.m_ContractType.Value = (Int32)value; }
        }
        public Int32 MinimumDaysForDueDate {
            get { return this.m_MinimumDaysForDueDate.GetInt32(); }
            set { this.m_MinimumDaysForDueDate.Value = value; }
        }
        public String TransferorCode {
            get { return this.m_TransferorCode.GetString(); }
            set { this.m_TransferorCode.Value = value; }
        }
        public String DirectoryPathOfRemittance {
            get { return this.m_DirectoryPathOfRemittance.GetString(); }
            set { this.m_DirectoryPathOfRemittance.Value = value; }
        }
        public String DirectoryPathOfReturn {

            get { return this.m_DirectoryPathOfReturn.GetString(); }
            set { this.m_DirectoryPathOfReturn.Value = value; }
        }
        /// <summary>
        /// Stored as Int16, so enum values must fit in a short.
        /// </summary>
        public IdentifyBoeByType IdentifyBOEBy {
            get { return (IdentifyBoeByType)this.m_IdentifyBOEBy.GetInt16(); }
            set { this.m_IdentifyBOEBy.Value = value.To<Int16>(); }
        }
        public String LayoutRemittance {
            get { return this.m_LayoutRemittance.GetString(); }
            set { this.m_LayoutRemittance.Value = value; }
        }
        public Boolean GenerateBoeForeignCurrency {
            get { return this.m_GenerateBoeForeignCurrency.GetBoolean(); }
            set { this.m_GenerateBoeForeignCurrency.Value = value; }
        }
        public String LayoutReturn {
            get { return this.m_LayoutReturn.GetString(); }
            set { this.m_LayoutReturn.Value = value; }
        }
        public String LayoutBOE {
            get { return this.m_LayoutBOE.GetString(); }
            set { this.m_LayoutBOE.Value = value; }
        }
        public String Demonstrative {
            get { return this.m_Demonstrative.GetString(); }
            set { this.m_Demonstrative.Value = value; }
        }
        public String InstructionForBillOfExchangeMemo {
            get { return this.m_InstructionForBillOfExchangeMemo.GetString(); }
            set { this.m_InstructionForBillOfExchangeMemo.Value = value; }
        }
        public Int32 SequenceRemittance {
            get { return this.m_SequenceRemittance.GetInt32(); }
            set { this.m_SequenceRemittance.Value = value; }
        }
        public String RemittanceFileName {
            get { return this.m_RemittanceFileName.GetString(); }
            set { this.m_RemittanceFileName.Value = value; }
        }
        public Boolean BankGenerateOurNumber {
            get { return this.m_BankGenerateOurNumber.GetBool(); }
            set { this.m_BankGenerateOurNumber.Value = value; }
        }
        /// <summary>
        /// Must point at an existing CompanyLocal before a save. OnAfterSave always reaches
        /// UpdateTransNotification, which looks the company up by this key. A PortionUser discount
        /// slot also makes ExistField look it up during Validate.
        /// </summary>
        public Int32 CompanyID {
            get { return m_CompanyID.GetInt32(); }
            set { m_CompanyID.Value = value; }
        }
        public string PayMethCode {
            get { return this.m_PayMethCode.GetString(); }
            set { this.m_PayMethCode.Value = value; }
        }
        public Int32 BankKey {
            get { return this.m_BankKey.GetInt32(); }
            set { this.m_BankKey.Value = value; }
        }
        public String Branch {
            get { return this.m_Branch.GetString(); }
            set { this.m_Branch.Value = value; }
        }
        public String Account {
            get { return this.m_Account.GetString(); }
            set { this.m_Account.Value = value; }
        }
        /// <summary>
        /// Validate checks only that Begin, End and Next are non-empty strings. A value such as
        /// "0001" is kept as text, with its zeros.
        /// </summary>
        public String BeginOurNumber {
            get { return this.m_BeginOurNumber.GetString(); }
            set { this.m_BeginOurNumber.Value = value; }
        }
        public String EndOurNumber {
            get { return this.m_EndOurNumber.GetString(); }
            set { this.m_EndOurNumber.Value = value; }
        }
        public String NextOurNumber {
            get { return this.m_NextOurNumber.GetString(); }
            set { this.m_NextOurNumber.Value = value; }
        }
        /// <summary>
        /// The bank ledger account. Validate throws when it equals AccountDown as a string, and
        /// that includes both being empty.
        /// </summary>
        public String AccountAccounting {
            get { return this.m_AccountAccounting.GetString(); }
            set { this.m_AccountAccounting.Value = value; }
        }
        public String AccountExpenses {
            get { return this.m_AccountExpenses.GetString(); }
            set { this.m_AccountExpenses.Value = value; }
        }
        public String LowOnRegistryAccount {
            get { return this.m_LowOnRegistryAccount.GetString(); }
            set { this.m_LowOnRegistryAccount.Value = value; }
        }
        public String AccountDown {
            get { return this.m_AccountDown.GetString(); }
            set { this.m_AccountDown.Value = value; }
        }
        public String AccountDiscount {
            get { return this.m_AccountDiscount.GetString(); }
            set { this.m_AccountDiscount.Value = value; }
        }
        public String AccountTax {
            get { return this.m_AccountTax.GetString(); }
            set { this.m_AccountTax.Value = value; }
        }
        public String AccountIOF {
            get { return this.m_AccountIOF.GetString(); }
            set { this.m_AccountIOF.Value = value; }
        }
        public Boolean UseCreditDateForPay {
            get { return this.m_UseCreditDateForPay.GetBool(); }
            set { this.m_UseCreditDateForPay.Value = value; }
        }
        public String OtherInfo1 {
            get { return this.m_OtherInfo1.GetString(); }
            set { this.m_OtherInfo1.Value = value; }
        }
        public String OtherInfo2 {
            get { return this.m_OtherInfo2.GetString(); }
            set { this.m_OtherInfo2.Value = value; }
        }
        /// <summary>
        /// Holds up to 2 characters. Validate requires a non-empty value.
        /// </summary>
        public String Accepted {
            get { return this.m_Accepted.GetString(); }
            set { this.m_Accepted.Value = value; }
        }
        public String CurrencySimbol {
            get { return this.m_CurrencySimbol.GetString(); }
            set { this.m_CurrencySimbol.Value = value; }
        }
        public String DocumentType {
            get { return this.m_DocumentType.GetString(); }
            set { this.m_DocumentType.Value = value; }
        }
        /// <summary>
        /// When this is false, the before-save handler forces GerarMensagem7FrenteBoleto and
        /// GenerateRemitanceWithMessagesByItauBoeNfse to false. Those two flags can therefore be
        /// stored as true only on a contract whose bank emits the slip.
        /// </summary>
        public Boolean BankEmitBillOfExchange {
            get { return this.m_BankEmitBillOfExchange.GetBool(); }
            set { this.m_BankEmitBillOfExchange.Value = value; }
        }
        public Boolean FineInPercent {
            get { return this.m_FineInPercent.GetBool(); }
            set { this.m_FineInPercent.Value = value; }
        }
        public Boolean PercentageInBillOfExchange {
            get { return this.m_PercentageInBillOfExchange.GetBool(); }
            set { this.m_PercentageInBillOfExchange.Value = value; }
        }
        public Decimal Fine {
            get { return this.m_Fine.GetDecimal(); }
            set { this.m_Fine.Value = value; }
        }
        public Decimal Interest {
            get { return this.m_Interest.GetDecimal(); }
            set { this.m_Interest.Value = value; }
        }
        public Int32 Protest {
            get { return this.m_Protest.GetInt32(); }
            set { this.m_Protest.Value = value; }
        }
        public Boolean MessageFine {
            get { return this.m_MessageFine.GetBool(); }
            set { this.m_MessageFine.Value = value; }
        }
        public Boolean MessageInterest {
            get { return this.m_MessageInterest.GetBool(); }
            set { this.m_MessageInterest.Value = value; }
        }
        public Boolean MessageProtest {
            get { return this.m_MessageProtest.GetBool(); }
            set { this.m_MessageProtest.Value = value; }
        }
        /// <summary>
        /// The getter casts the stored int to BoeModeEnum. A C# enum cast accepts any int, so a
        /// number with no named member comes back as an unnamed value instead of throwing. Validate
        /// rejects only None.
        /// </summary>
        public BoeModeEnum ModeId {
            get { return (BoeModeEnum)this.m_ModeId.GetInt32(); }
            set { this.m_ModeId.Value = value.To<Int32>(); }
        }
        public Boolean ReturnChangeOcurr {
            get { return this.m_ReturnChangeOcurr.GetBool(); }
            set { this.m_ReturnChangeOcurr.Value = value; }
        }
        public Boolean ReturnNotAccounting {
            get { return this.m_ReturnNotAccounting.GetBool(); }
            set { this.m_ReturnNotAccounting.Value = value; }
        }
        public Boolean PostReturnAccount {
            get { return this.m_PostReturnAccount.GetBool(); }
            set { this.m_PostReturnAccount.Value = value; }
        }
        public String PrjCode {
            get { return this.m_PrjCode.GetString(); }
            set { this.m_PrjCode.Value = value; }
        }
        public LowReturnCodeType LowReturnCode {
            get { return (LowReturnCodeType)this.m_LowReturnCode.GetInt32(); }
            set { this.m_LowReturnCode.Value = value.To<Int32>(); }
        }
        public String JournalMemo {
            get { return this.m_JournalMemo.GetString(); }
            set { this.m_JournalMemo.Value = value; }
        }
        public Boolean AllowInputDebitFromBank {
            get { return this.m_AllowInputDebitFromBank.GetBoolean(); }
            set { this.m_AllowInputDebitFromBank.Value = value; }
        }
        /// <summary>
        /// The two enum views and the IsUserDetermine methods read this same stored number.
        /// Changing an InstallmentClosedBehaviorEnum member's numeric value would change how
        /// existing rows are read.
        /// </summary>
        public Int32 InstallmentClosedBehaviorId {
            get { return this.m_InstallmentClosedBehaviorId.GetInt32(); }
            set { this.m_InstallmentClosedBehaviorId.Value = value; }
        }
        /// <summary>
        /// Enum view over InstallmentClosedBehaviorId. Setting either one changes the other.
        /// </summary>
        public InstallmentClosedBehaviorEnum InstallmentClosedBehaviorEnum {
            get { return (InstallmentClosedBehaviorEnum)this.InstallmentClosedBehaviorId; }
            set { this.InstallmentClosedBehaviorId = value.To<Int32>(); }
        }
        //Desconto
        public Boolean DiscountBoeEnabled {
            get { return this.m_DiscountBoeEnabled.GetBoolean(); }
            set { this.m_DiscountBoeEnabled.Value = value; }
        }
        public Int32 DiscountBoeModeId {
            get { return this.m_DiscountBoeModeId.GetInt32(); }
            set { this.m_DiscountBoeModeId.Value = value; }
        }
        /// <summary>
        /// Enum view over DiscountBoeModeId, which is the column actually stored.
        /// </summary>
        public DiscountBoeModeEnum DiscountBoeModeEnum {
            get { return (DiscountBoeModeEnum)this.DiscountBoeModeId; }
            set { this.DiscountBoeModeId = value.To<Int32>(); }
        }
        /// <summary>
        /// A decimal percentage. CheckDiscountBoe tests it only when DiscountBoeEnabled is true and
        /// the mode needs a percent. In that case 1 through 100 passes, and otherwise any value is
        /// stored as it is.
        /// </summary>
        public Decimal DiscountBoePerc {
            get { return this.m_DiscountBoePerc.GetDecimal(); }
            set { this.m_DiscountBoePerc.Value = value; }
        }
        /// <summary>
        /// Holds up to 20 characters. When the discount is enabled and its mode needs a field name,
        /// the name must contain non-space text: "   " is rejected there, but accepted by the
        /// IsNullOrEmpty checks used elsewhere in this class.
        /// </summary>
        public String DiscountBoeField {
            get { return this.m_DiscountBoeField.GetString(); }
            set { this.m_DiscountBoeField.Value = value; }
        }
        //Juros
        public Boolean InterestBoeEnabled {
            get { return this.m_InterestBoeEnabled.GetBoolean(); }
            set { this.m_InterestBoeEnabled.Value = value; }
        }
        public Int32 InterestBoeModeId {
            get { return this.m_InterestBoeModeId.GetInt32(); }
            set { this.m_InterestBoeModeId.Value = value; }
        }
        /// <summary>
        /// Enum view over InterestBoeModeId.
        /// </summary>
        public InterestBoeModeEnum InterestBoeModeEnum {
            get { return (InterestBoeModeEnum)this.InterestBoeModeId; }
            set { this.InterestBoeModeId = value.To<Int32>(); }
        }        
        public string InterestFineBoeField {
            get { return this.m_InterestFineBoeField.GetString(); }
            set { this.m_InterestFineBoeField.Value = value; }
        }
        public string DefaultInterestBoeField {
            get { return this.m_DefaultInterestBoeField.GetString(); }
            set { this.m_DefaultInterestBoeField.Value = value; }
        }
        public Int32 DueDateInterestBoeModeId {
            get { return this.m_DueDateInterestBoeModeId.GetInt32(); }
            set { this.m_DueDateInterestBoeModeId.Value = value; }
        }
        /// <summary>
        /// Enum view over DueDateInterestBoeModeId, used by Validate to decide whether an
        /// installment field name is required.
        /// </summary>
        public DueDateInterestBoeModeEnum DueDateBoeModeEnum {
            get { return (DueDateInterestBoeModeEnum)this.DueDateInterestBoeModeId; }
            set { this.DueDateInterestBoeModeId = value.To<Int32>(); }
        }
        public String InstallmentInterestBoeField {
            get { return this.m_InstallmentInterestBoeField.GetString(); }
            set { this.m_InstallmentInterestBoeField.Value = value; }
        }
        //Informações do BoletoViewModel
        public Boolean CheckIfPartnerHasCredit {
            get { return m_CheckIfPartnerHasCredit.GetBoolean(); }
            set { m_CheckIfPartnerHasCredit.Value = value; }
        }
        public Boolean CheckIfNumberNote {
            get { return this.m_CheckIfNumberNote.GetBoolean(); }
            set { this.m_CheckIfNumberNote.Value = value; }
        }
        public Boolean CheckIfUseIdForDocNum {
            get { return this.m_CheckIfUseIdForDocNum.GetBoolean(); }
            set { this.m_CheckIfUseIdForDocNum.Value = value; }
        }
        public Boolean CheckIfCodeInterest {
            get { return this.m_CheckIfCodeInterest.GetBoolean(); }
            set { this.m_CheckIfCodeInterest.Value = value; }
        }
        public Boolean CheckIfCodeFine {
            get { return this.m_CheckIfCodeFine.GetBoolean(); }
            set { this.m_CheckIfCodeFine.Value = value; }
        }
        public Boolean UseCustomNumber {
            get { return this.m_UseCustomNumber.GetBoolean(); }
            set { this.m_UseCustomNumber.Value = value; }
        }

        public String UseBankCode {
            get { return m_UseBankCode.GetString(); }
            set { m_UseBankCode.Value = value; }
        }
        public String CipCode {
            get { return this.m_CipCode.GetString(); }
            set { this.m_CipCode.Value = value; }
        }

        public String LayoutExtractBank {
            get { return this.m_LayoutExtractBank.GetString(); }
            set { this.m_LayoutExtractBank.Value = value; }
        }
        

        //Verso
        public String DrawerGuarantor {
            get { return this.m_DrawerGuarantor.GetString(); }
            set { this.m_DrawerGuarantor.Value = value; }
        }
        public Int32 DrawerGuarantorCnpjCpfTypeId {
            get { return this.m_DrawerGuarantorCnpjCpfTypeId.GetInt32(); }
            set { this.m_DrawerGuarantorCnpjCpfTypeId.Value = value; }
        }
        /// <summary>
        /// Enum view over DrawerGuarantorCnpjCpfTypeId.
        /// </summary>
        public DrawerGuaranterCnpjCpfTypeEnum DrawerGuarantorCnpjCpfTypeEnum {
            get { return (DrawerGuaranterCnpjCpfTypeEnum) this.DrawerGuarantorCnpjCpfTypeId; }
            set { this.DrawerGuarantorCnpjCpfTypeId = value.To<Int32>(); }
        }
        public String DrawerGuarantorCnpjCpf {
            get { return this.m_DrawerGuarantorCnpjCpf.GetString(); }
            set { this.m_DrawerGuarantorCnpjCpf.Value = value; }
        }
        public String PlacePayment {
            get { return this.m_PlacePayment.GetString(); }
            set { this.m_PlacePayment.Value = value; }
        }
        public Boolean ProtestInBusinessDays {
            get { return this.m_ProtestInBusinessDays.GetBoolean(); }
            set { this.m_ProtestInBusinessDays.Value = value; }
        }
        //DescontoPorAntecipação
        public Boolean EnableAdvancementDiscount {
            get { return m_EnableAdvancementDiscount.GetBoolean(); }
            set { m_EnableAdvancementDiscount.Value = value; }
        }
        public Boolean RemittanceAccountEnabled {
            get { return m_RemittanceAccountEnabled.GetBoolean(); }
            set { m_RemittanceAccountEnabled.Value = value; }
        }
        public String RemittanceAccount {
            get { return m_RemittanceAccount.GetString(); }
            set { m_RemittanceAccount.Value = value; }
        }
        public String RemittanceBranch {
            get { return m_RemittanceBranch.GetString(); }
            set { m_RemittanceBranch.Value = value; }
        }

        /// <summary>
        /// Day count for slot 1. Zero makes Validate skip the slot, and a negative count throws,
        /// but both apply only while EnableAdvancementDiscount is true. With that flag off, any
        /// number is stored unchecked.
        /// </summary>
        public Int32 AdvDiscountDaysExp1 {
            get { return m_AdvDiscountDaysExp1.GetInt32(); }
            set { m_AdvDiscountDaysExp1.Value = value; }
        }
        public Int32 AdvDiscountDaysExp2 {
            get { return m_AdvDiscountDaysExp2.GetInt32(); }
            set { m_AdvDiscountDaysExp2.Value = value; }
        }
        public Int32 AdvDiscountDaysExp3 {
            get { return m_AdvDiscountDaysExp3.GetInt32(); }
            set { m_AdvDiscountDaysExp3.Value = value; }
        }
        /// <summary>
        /// Whole-number percentage for slot 1. It is checked only when the slot's day count is
        /// positive and its origin is PercentualFixed, and then it must be above zero: 10 passes, 0
        /// and -5 throw.
        /// </summary>
        public Int32 AdvDiscountPrcnt1 {
            get { return m_AdvDiscountPrcnt1.GetInt32(); }
            set { m_AdvDiscountPrcnt1.Value = value; }
        }
        public Int32 AdvDiscountPrcnt2 {
            get { return m_AdvDiscountPrcnt2.GetInt32(); }
            set { m_AdvDiscountPrcnt2.Value = value; }
        }
        public Int32 AdvDiscountPrcnt3 {
            get { return m_AdvDiscountPrcnt3.GetInt32(); }
            set { m_AdvDiscountPrcnt3.Value = value; }
        }
        public Int32 AdvancementDiscount1 {
            get { return this.m_AdvancementDiscount1.GetInt32(); }
            set { m_AdvancementDiscount1.Value = value; }
        }
        /// <summary>
        /// Enum views over the three AdvancementDiscount columns. Validate reads the slots through
        /// these.
        /// </summary>
        public AdvancementDiscountBoeEnum AdvancementDiscount1Enum {
            get { return (AdvancementDiscountBoeEnum)this.AdvancementDiscount1; }
            set { this.AdvancementDiscount1 = value.To<Int32>(); }
        }
        public Int32 AdvancementDiscount2 {
            get { return this.m_AdvancementDiscount2.GetInt32(); }
            set { m_AdvancementDiscount2.Value = value; }
        }
        public AdvancementDiscountBoeEnum AdvancementDiscount2Enum {
            get { return (AdvancementDiscountBoeEnum)this.AdvancementDiscount2; }
            set { this.AdvancementDiscount2 = value.To<Int32>(); }
        }

        public Int32 AdvancementDiscount3 {
            get { return this.m_AdvancementDiscount3.GetInt32(); }
            set { m_AdvancementDiscount3.Value = value; }
        }
        public AdvancementDiscountBoeEnum AdvancementDiscount3Enum {
            get { return (AdvancementDiscountBoeEnum)this.AdvancementDiscount3; }
            set { this.AdvancementDiscount3 = value.To<Int32>(); }
        }
        
        /// <summary>
        /// Name of a user field on the invoice installment table. When slot 1's origin is
        /// PortionUser and its day count is positive, ExistField looks this name up in the
        /// company's CUFD, and Validate throws if no definition matches.
        /// </summary>
        public String AdvInstamentUserField1
        {
            get { return m_AdvInstamentUserField1.GetString(); }
            set { m_AdvInstamentUserField1.Value = value; }
        }
        public String AdvInstamentUserField2
        {
            get { return m_AdvInstamentUserField2.GetString(); }
            set { m_AdvInstamentUserField2.Value = value; }
        }
        public String AdvInstamentUserField3
        {
            get { return m_AdvInstamentUserField3.GetString(); }
            set { m_AdvInstamentUserField3.Value = value; }
        }

        /// <summary>
        /// While EnableCenterCost is on, Validate requires only that at least one of the five codes
        /// is non-empty. Filling just OcrCode3 passes, and nothing checks the order or uniqueness
        /// of the codes.
        /// </summary>
        public String OcrCode {
            get { return m_OcrCode.GetString(); }
            set { m_OcrCode.Value = value; }
        }

        public String OcrCode2 {
            get { return m_OcrCode2.GetString(); }
            set { m_OcrCode2.Value = value; }
        }

        public String OcrCode3 {
            get { return m_OcrCode3.GetString(); }
            set { m_OcrCode3.Value = value; }
        }

        public String OcrCode4 {
            get { return m_OcrCode4.GetString(); }
            set { m_OcrCode4.Value = value; }
        }

        public String OcrCode5 {
            get { return m_OcrCode5.GetString(); }
            set { m_OcrCode5.Value = value; }
        }

        public Boolean EnableCenterCost {
            get { return m_EnableCenterCost.GetBoolean(); }
            set { m_EnableCenterCost.Value = value; }
        }

        public Boolean EnableCenterCostForJournalEntries {
            get { return m_EnableCenterCostForJournalEntries.GetBoolean(); }
            set { m_EnableCenterCostForJournalEntries.Value = value; }
        }

        public Boolean UpdateJournalEntryRevenues {
            get { return m_UpdateJournalEntryRevenues.GetBoolean(); }
            set { m_UpdateJournalEntryRevenues.Value = value; }
        }

        public Boolean UpdateJournalEntryExpenses {
            get { return m_UpdateJournalEntryExpenses.GetBoolean(); }
            set { m_UpdateJournalEntryExpenses.Value = value; }
        }

        public Boolean UpdateJournalEntryOther {
            get { return m_UpdateJournalEntryOther.GetBoolean(); }
            set { m_UpdateJournalEntryOther.Value = value; }
        }

        public Boolean AllowCenterCostChangeOnReturn {
            get { return m_AllowCenterCostChangeOnReturn.GetBoolean(); }
            set { m_AllowCenterCostChangeOnReturn.Value = value; }
        }

        public Boolean DownPaymentWithCheckIsAlwaysPaid {
            get { return this.m_DownPaymentWithCheckIsAlwaysPaid.GetBoolean(); }
            set { this.m_DownPaymentWithCheckIsAlwaysPaid.Value = value; }
        }

        public Boolean NotDownloadBoeWithoutPayment {
            get { return this.m_NotDownloadBoeWithoutPayment.GetBoolean(); }
            set { this.m_NotDownloadBoeWithoutPayment.Value = value; }
        }

        public Boolean NotAccountExpense {
            get { return this.m_NotAccountExpense.GetBoolean(); }
            set { this.m_NotAccountExpense.Value = value; }
        }

        public Boolean NotAddJournalEntryWithoutValue {
            get { return m_NotAddJournalEntryWithoutValue.GetBoolean(); }
            set { m_NotAddJournalEntryWithoutValue.Value = value; }
        }

       public Boolean SifraCorrespondenteBradesco {
            get { return this.m_SifraCorrespondenteBradesco.GetBoolean(); }
            set { this.m_SifraCorrespondenteBradesco.Value = value; }
        }

        public Boolean InformarCodigoDeInstrucao1 {
            get { return m_InformarCodigoDeInstrucao1.GetBoolean(); }
            set { m_InformarCodigoDeInstrucao1.Value = value; }
        }
        public String CodigoDeInstrucao1 {
            get { return m_CodigoDeInstrucao1.GetString(); }
            set { m_CodigoDeInstrucao1.Value = value; }
        }
        public Boolean InformarCodigoDeInstrucao2 {
            get { return m_InformarCodigoDeInstrucao2.GetBoolean(); }
            set { m_InformarCodigoDeInstrucao2.Value = value; }
        }
        public String CodigoDeInstrucao2 {
            get { return m_CodigoDeInstrucao2.GetString(); }
            set { m_CodigoDeInstrucao2.Value = value; }
        }
        public Boolean FdicCorrespondenteBradesco {
            get { return m_FdicCorrespondenteBradesco.GetBoolean(); }
            set { m_FdicCorrespondenteBradesco.Value = value; }
        }
        public Boolean LsInterbankCorrespondenteBradesco {
            get { return m_LsInterbankCorrespondenteBradesco.GetBoolean(); }
            set { m_LsInterbankCorrespondenteBradesco.Value = value; }
        }
        public Boolean NAFomentoMercantil {
            get { return this.m_NAFomentoMercantil.GetBoolean(); }
            set { this.m_NAFomentoMercantil.Value = value; }
        }

        /// <summary>
        /// Both this property and CorrespondingBank read and write the same column. One is the enum
        /// view and the other the raw int.
        /// </summary>
        public ECorrespondingBank CorrespondingBankEnum {
            get { return (ECorrespondingBank)this.m_CorrespondingBank.GetInt32(); }
            set { this.m_CorrespondingBank.Value = (Int32)value; }
        }

        public int CorrespondingBank {
            get { return this.m_CorrespondingBank.GetInt32(); }
            set { this.m_CorrespondingBank.Value = value; }
        }

        /// <summary>
        /// Child collections and layout data live in separate tables. They are filled after a
        /// select and written by the save and remove handlers.
        /// </summary>
        public List<ContractBankCompany> Companies { get; set; }
        /// <summary>
        /// OnAfterSelect replaces each of these lists with a new one, so a reference taken before a
        /// select keeps pointing at the old list and misses the reloaded rows.
        /// </summary>
        public List<ContractBankData> BankDataLines { get; set; }
        public List<ContractBankRemittanceAction> RemittanceActions { get; set; }
        public List<ContractBankLicense> Licenses { get; set; }
        /// <summary>
        /// Front layout stream. OnAfterSelect does not fill it, so after a plain select it stays
        /// null until LoadLayout is called. While it is null, SaveLayout writes nothing.
        /// </summary>
        public MemoryStream Layout { get; set; }
        /// <summary>
        /// Back layout stream. It travels to and from the layout row together with Layout,
        /// UseQueryLayout and QueryLayout, always as a set of four.
        /// </summary>
        public MemoryStream LayoutVerso { get; set; }
        /// <summary>
        /// These layout values are kept in the ContractBankLayout row, not in this table.
        /// </summary>
        public Boolean UseQueryLayout { get; set; }
        public String QueryLayout { get; set; }
        /// <summary>
        /// ValidadeCustomersIdBank checks these lines during Validate. OnAfterSave saves them after
        /// the layout, whereas the other child lists are saved before it.
        /// </summary>
        public List<ContractBankCustomerIdBank> ContractBankCustomersIdBank { get; set; }

        public Boolean ConcatHistWithNrDocInBankExtract {
            get { return m_ConcatHistWithNrDocInBankExtract.GetBoolean(); }
            set { m_ConcatHistWithNrDocInBankExtract.Value = value; }
        }

        public String PathForImageLogo {
            get { return this.m_PathForImageLogo.GetString(); }
            set { this.m_PathForImageLogo.Value = value; }
        }

        public string CampaignImagePath {
            get { return m_CampaignImagePath.GetString(); }
            set { m_CampaignImagePath.Value = value; }
        }

        public int CampaignImageDimensionWidth {
            get { return m_CampaignImageDimensionWidth.GetInt32(); }
            set { m_CampaignImageDimensionWidth.Value = value; }
        }

        /// <summary>
        /// Backed by the column named CampaignImageDimensionHegth, which is the name stored in the
        /// table.
        /// </summary>
        public int CampaignImageDimensionHeight {
            get { return m_CampaignImageDimensionHeight.GetInt32(); }
            set { m_CampaignImageDimensionHeight.Value = value; }
        }

        public Boolean GenerateRemitanceWithMessagesByItauBoeNfse {
            get { return this.m_GenerateRemitanceWithMessagesByItauBoeNfse.GetBoolean(); }
            set { this.m_GenerateRemitanceWithMessagesByItauBoeNfse.Value = value; }
        }

        public Boolean UseGenerateAutomaticRemittance {
            get { return this.m_UseGenerateAutomaticRemittance.GetBoolean(); }
            set { this.m_UseGenerateAutomaticRemittance.Value = value; }
        }

        public Boolean UseProcessAutomaticReturn {
            get { return this.m_UseProcessAutomaticReturn.GetBoolean(); }
            set { this.m_UseProcessAutomaticReturn.Value = value; }
        }
        

        public Boolean AllowPrintBoeOnlyAfterConfirmed {
            get { return this.m_AllowPrintBoeOnlyAfterConfirmed.GetBoolean(); }
            set { this.m_AllowPrintBoeOnlyAfterConfirmed.Value = value; }
        }

        public String FilterToIdentifyReturnFiles {
            get { return m_FilterToIdentifyReturnFiles.GetString(); }
            set { m_FilterToIdentifyReturnFiles.Value = value; }
        }

        public bool GroupedBoeOnAutomaticGeneration {
            get { return this.m_GroupedBoeOnAutomaticGeneration.GetBoolean(); }
            set { this.m_GroupedBoeOnAutomaticGeneration.Value = value; }
        }

        public bool ChangeBoeBeneficiary {
            get { return this.m_ChangeBoeBeneficiary.GetBoolean(); }
            set { this.m_ChangeBoeBeneficiary.Value = value; }
        }

        public string IdentificationBoeBeneficiary {
            get { return this.m_IdentificationBoeBeneficiary.GetString(); }
            set { this.m_IdentificationBoeBeneficiary.Value = value; }
        }

        /// <summary>
        /// Turning this off empties TagAddressRecipient at the next save. Switching it back on
        /// later therefore means typing the tag again before the save can pass Validate.
        /// </summary>
        public bool UseTagAddressRecipient {
            get { return this.m_UseTagAddressRecipient.GetBoolean(); }
            set { this.m_UseTagAddressRecipient.Value = value; }
        }

        public string TagAddressRecipient
        {
            get { return this.m_TagAddressRecipient.GetString(); }
            set { this.m_TagAddressRecipient.Value = value; }
        }

        public bool AddBankRateToTheAmountOfCredit {
            get { return this.m_AddBankRateToTheAmountOfCredit.GetBoolean(); }
            set { this.m_AddBankRateToTheAmountOfCredit.Value = value; }
        }

        public int DiasParaBaixaOuDevolucao {
            get => m_DiasParaBaixaOuDevolucao.GetInt32();
            set => m_DiasParaBaixaOuDevolucao.Value = value;
        }

        public bool CreditarCustaComCartorio {
            get => m_CreditarCustaComCartorio.GetBoolean();
            set => m_CreditarCustaComCartorio.Value = value;
        }

        public bool ValidarCadastroNaRemessaDebitoCc {
            get => this.m_ValidarCadastroNaRemessaDebitoCc.GetBoolean();
            set => this.m_ValidarCadastroNaRemessaDebitoCc.Value = value;
        }

        public string DiretorioParaRetornoDeDebitoCc {
            get => this.m_DiretorioParaRetornoDeDebitoCc.GetString();
            set => this.m_DiretorioParaRetornoDeDebitoCc.Value = value;
        }

        public string FiltroParaArquivoDeDebitoCc {
            get => this.m_FiltroParaArquivoDeDebitoCc.GetString();
            set => this.m_FiltroParaArquivoDeDebitoCc.Value = value;
        }

        public bool NaoContabilizarDescontoNoRetorno {
            get => this.m_NaoContabilizarDescontoNoRetorno.GetBoolean();
            set => this.m_NaoContabilizarDescontoNoRetorno.Value = value;
        }

        public bool GerarMensagem7FrenteBoleto {
            get => this.m_GerarMensagem7FrenteBoleto.GetBoolean();
            set => this.m_GerarMensagem7FrenteBoleto.Value = value;
        }

        public int TipoIdentificadorDebito {
            get => m_TipoIdentificadorDebito.GetInt32();
            set => m_TipoIdentificadorDebito.Value = value;
        }

        /// <summary>
        /// Same column as TipoIdentificadorDebito, viewed as an enum.
        /// </summary>
        public TipoIdentificadorDebCcEnum TipoIdentificadorDebitoEnum {
            get => (TipoIdentificadorDebCcEnum) m_TipoIdentificadorDebito.GetInt32();
            set => m_TipoIdentificadorDebito.Value = (int)value;
        }

        public bool BancoEnviaBoletoPorEmail {
            get => m_BancoEnviaBoletoPorEmail.GetBool();
            set => m_BancoEnviaBoletoPorEmail.Value = value;
        }

        public int AplicarMultaAposDiaDoVencimento {
            get => m_AplicarMultaAposDiaDoVencimento.GetInt32();
            set => m_AplicarMultaAposDiaDoVencimento.Value = value;
        }

        public string ItemCodeAdvancementForClient {
            get => m_ItemCodeAdvancementForClient.GetString();
            set => m_ItemCodeAdvancementForClient.Value = value;
        }

        public int AplicarJurosAposDiaDoVencimento {
            get => m_AplicarJurosAposDiaDoVencimento.GetInt32();
            set => m_AplicarJurosAposDiaDoVencimento.Value = value;
        }

        public bool PermitirDefinirDataCreditoNoRetorno {
            get => m_PermitirDefinirDataCreditoNoRetorno.GetBoolean();
            set => m_PermitirDefinirDataCreditoNoRetorno.Value = value;
        }

        public bool DescontoPorDiaDeAnteripacao {
            get => m_DescontoPorDiaDeAnteripacao.GetBoolean();
            set => m_DescontoPorDiaDeAnteripacao.Value = value;
        }

        public int TipoDataBaixaRetorno {
            get => m_TipoDataBaixaRetorno.GetInt32();
            set => m_TipoDataBaixaRetorno.Value = value;
        }

        /// <summary>
        /// Same column as TipoDataBaixaRetorno, viewed as an enum.
        /// </summary>
        public DataBaixaRetornoEnum TipoDataBaixaRetornoEnum {
            get => (DataBaixaRetornoEnum) m_TipoDataBaixaRetorno.GetInt32();
            set => m_TipoDataBaixaRetorno.Value = (int) value;
        }

        public int DiaLimitePagamento {
            get => m_DiaLimitePagamento.GetInt32();
            set => m_DiaLimitePagamento.Value = value;
        }

        public bool ImprimirModeloFaturaComBoleto {
            get => m_ImprimirModeloFaturaComBoleto.GetBoolean();
            set => m_ImprimirModeloFaturaComBoleto.Value = value;
        }

        public MemoryStream RelatorioModeloFatura {
            // Each read returns a new stream over the stored bytes, and an empty stream when no
            // value is stored. Writing to the returned stream does not change the field.
            get => m_RelatorioModeloFatura.Value != null ? new MemoryStream((byte[]) m_RelatorioModeloFatura.Value) : new MemoryStream();
            // Stores a byte copy of the whole stream, whatever its position. A null value throws.
            set => m_RelatorioModeloFatura.Value = value.ToArray();
        }

        public string QueryRelatorioModeloFatura {
            get => m_QueryRelatorioModeloFatura.GetString();
            set => m_QueryRelatorioModeloFatura.Value = value;
        }

        public string NomeDoPdfRelatorioModeloFatura {
            get => m_NomeDoPdfRelatorioModeloFatura.GetString();
            set => m_NomeDoPdfRelatorioModeloFatura.Value = value;
        }

        public bool GerarArquivoCsvEmailClienteRemessa {
            get => m_GerarArquivoCsvEmailClienteRemessa.GetBoolean();
            set => m_GerarArquivoCsvEmailClienteRemessa.Value = value;
        }

        public string DiretorioParaArquivoCsvEmailClienteRemessa {
            get => m_DiretorioParaArquivoCsvEmailClienteRemessa.GetString();
            set => m_DiretorioParaArquivoCsvEmailClienteRemessa.Value = value;
        }

        public int ItemDeFormularioPadrao {
            get => m_ItemDeFormularioPadrao.GetInt32();
            set => m_ItemDeFormularioPadrao.Value = value;
        }

        public bool RegistrarCyroNorApi {
            get => m_RegistrarCyroNorApi.GetBool();
            set => m_RegistrarCyroNorApi.Value = value;
        }

        public string VersaoApi {
            get => m_VersaoApi.GetString();
            set => m_VersaoApi.Value = value;
        }

        public string ChaveAutenticacao1Api {
            get => m_ChaveAutenticacao1Api.GetString();
            set => m_ChaveAutenticacao1Api.Value = value;
        }
        
        public string ChaveAutenticacao2Api {
            get => m_ChaveAutenticacao2Api.GetString();
            set => m_ChaveAutenticacao2Api.Value = value;
        }

        public string ChaveAutenticacao3Api {
            get => m_ChaveAutenticacao3Api.GetString();
            set => m_ChaveAutenticacao3Api.Value = value;
        }

        public string UrlTokenApi {
            get => m_UrlTokenApi.GetString();
            set => m_UrlTokenApi.Value = value;
        }

        public string UrlRegistroBoletoApi {
            get => m_UrlRegistroBoletoApi.GetString();
            set => m_UrlRegistroBoletoApi.Value = value;
        }

        public string TokenApi {
            get => m_TokenApi.GetString();
            set => m_TokenApi.Value = value;
        }

        /// <summary>
        /// Stored as a DateTime column, unlike DataInativacao, which is kept as text.
        /// </summary>
        public DateTime ValidadeTokenApi {
            get => m_ValidadeTokenApi.GetDateTime();
            set => m_ValidadeTokenApi.Value = value;
        }

        public int TipoAmbienteApi {
            get => m_TipoAmbienteApi.GetInt32();
            set => m_TipoAmbienteApi.Value = value;
        }
        
        public bool GerarRegistroNotaFiscalNaRemessa {
            get => m_GerarRegistroNotaFiscalNaRemessa.GetBool();
            set => m_GerarRegistroNotaFiscalNaRemessa.Value = value;
        }

        public bool NaoGerarBoletoParceiroTemCreditoFilial {
            get => m_NaoGerarBoletoParceiroTemCreditoFilial.GetBool();
            set => m_NaoGerarBoletoParceiroTemCreditoFilial.Value = value;
        }

        public int CertificadoApi {
            get => m_CertificadoApi.GetInt32();
            set => m_CertificadoApi.Value = value;
        }

        public bool Inativo {
            get => m_Inativo.GetBool();
            set => m_Inativo.Value = value;
        }

        public string DataInativacao {
            get => m_DataInativacao.GetString();
            set => m_DataInativacao.Value = value;
        }

        public bool AtualizarLinhaDigitavelNoRetorno {
            get => m_AtualizarLinhaDigitavelNoRetorno.GetBool();
            set => m_AtualizarLinhaDigitavelNoRetorno.Value = value;
        }

        public int ConfigTelefoneNoParceiro {
            get => m_ConfigTelefoneNoParceiro.GetInt32();
            set => m_ConfigTelefoneNoParceiro.Value = value;
        }

        public bool GravarQueryNfseNoBoleto {
            get => m_GravarQueryNfseNoBoleto.GetBool();
            set => m_GravarQueryNfseNoBoleto.Value = value;
        }

        public bool ExecutarValidacaoRemessa {
            get => m_ExecutarValidacaoRemessa.GetBool();
            set => m_ExecutarValidacaoRemessa.Value = value;
        }

        public bool UsarDadoFiscalFilialNotaNoBoleto {
            get => m_UsarDadoFiscalFilialNotaNoBoleto.GetBool();
            set => m_UsarDadoFiscalFilialNotaNoBoleto.Value = value;
        }

        public bool ImprimirNumeroNfseNoNrDocumento {
            get => m_ImprimirNumeroNfseNoNrDocumento.GetBool();
            set => m_ImprimirNumeroNfseNoNrDocumento.Value = value;
        }

        public bool AtualizarBoletoVencidoJuroMulta {
            get => m_AtualizarBoletoVencidoJuroMulta.GetBool();
            set => m_AtualizarBoletoVencidoJuroMulta.Value = value;
        }

        public bool BuscarIdentificacaoClienteNoBancoNoDocumento {
            get => m_BuscarIdentificacaoClienteNoBancoNoDocumento.GetBool();
            set => m_BuscarIdentificacaoClienteNoBancoNoDocumento.Value = value;
        }

        public bool GerarQrCodePix {
            get => m_GerarQrCodePix.GetBool();
            set => m_GerarQrCodePix.Value = value;
        }

        public bool BaixarCrNaContaDoRetorno {
            get => m_BaixarCrNaContaDoRetorno.GetBool();
            set => m_BaixarCrNaContaDoRetorno.Value = value;
        }

        public int OrigemNrDocumento {
            get => m_OrigemNrDocumento.GetInt32();
            set => m_OrigemNrDocumento.Value = value;
        }

        public int TipoProtestoNegativacao {
            get => m_TipoProtestoNegativacao.GetInt32();
            set => m_TipoProtestoNegativacao.Value = value;
        }


        public string ChavePix {
            get => m_ChavePix.GetString();
            set => m_ChavePix.Value = value;
        }

        public bool ConsiderarMultaJurosDoDocumento {
            get => m_ConsiderarMultaJurosDoDocumento.GetBool();
            set => m_ConsiderarMultaJurosDoDocumento.Value = value;
        }


        public bool NaoValidarArquivoImportadoOutroContrato {
            get => m_NaoValidarArquivoImportadoOutroContrato.GetBool();
            set => m_NaoValidarArquivoImportadoOutroContrato.Value = value;
        }

        public bool NaoContabilizarAbatimentoNoRetorno {
            get => m_NaoContabilizarAbatimentoNoRetorno.GetBool();
            set => m_NaoContabilizarAbatimentoNoRetorno.Value = value;
        }


        public bool IntegracaoVanApi {
            get => m_IntegracaoVanApi.GetBool();
            set => m_IntegracaoVanApi.Value = value;
        }

        public int VanApiCodigo {
            get => m_VanApiCodigo.GetInt32();
            set => m_VanApiCodigo.Value = value;
        }

        public bool VanApiNaoSalvarArquivoRemessaDiretorio {
            get => m_VanApiNaoSalvarArquivoRemessaDiretorio.GetBool();
            set => m_VanApiNaoSalvarArquivoRemessaDiretorio.Value = value;
        }

        public string OutrasInformacoes3 {
            get => m_OutrasInformacoes3.GetString();
            set => m_OutrasInformacoes3.Value = value;
        }

        public int TipoChavePix {
            get => m_TipoChavePix.GetInt32();
            set => m_TipoChavePix.Value = value;
        }

        public bool HabilitarWebHook {
            get => m_HabilitarWebHook.GetBool();
            set => m_HabilitarWebHook.Value = value;
        }

        public string VersaoWebHook {
            get => m_VersaoWebHook.GetString();
            set => m_VersaoWebHook.Value = value;
        }

        public string ContaContabilMultaJuros
        {
            get => m_ContaContabilMultaJuros.GetString();
            set => m_ContaContabilMultaJuros.Value = value;
        }
        
        public string ContaContabilDescontoPadrao
        {
            get => m_ContaContabilDescontoPadrao.GetString();
            set => m_ContaContabilDescontoPadrao.Value = value;
        }

        public bool NaoConsiderarConfiguracaoMoedas
        {
            get => m_NaoConsiderarConfiguracaoMoedas.GetBool();
            set => m_NaoConsiderarConfiguracaoMoedas.Value = value;
        }
        
        public bool UtilizarRateioCreditoEntreFilial {
            get => m_UtilizarRateioCreditoEntreFilial.GetBool();
            set => m_UtilizarRateioCreditoEntreFilial.Value = value;
        }
        public int TipoEmissaoDistribuicaoTitulo {
            get => m_TipoEmissaoDistribuicaoTitulo.GetInt32();
            set => m_TipoEmissaoDistribuicaoTitulo.Value = value;
        }
        public int TipoContabilizacaoDespesaCartorio {
            get => m_TipoContabilizacaoDespesaCartorio.GetInt32();
            set => m_TipoContabilizacaoDespesaCartorio.Value = value;
        }

        /// <summary>
        /// The primary key: an Int32 of size 11. The two true flags mark it as key and as
        /// generated.
        /// </summary>
        private readonly TableAdapterField m_ID = new TableAdapterField(
            FieldsName.ID,
            FieldsDescription.ID,
            DbType.Int32,
            11,
            0,
            true,
            true);

        private readonly TableAdapterField m_Date = new TableAdapterField(
            FieldsName.Date,
            FieldsDescription.Date,
            DbType.DateTime);

        /// <summary>
        /// The description column holds up to 60 characters. Validate rejects it when null or
        /// empty.
        /// </summary>
        private readonly TableAdapterField m_Description = new TableAdapterField(
            FieldsName.Description,
            FieldsDescription.Description,
            60);

        /// <summary>
        /// A plain Int32 column. The property casts ContractTypeEnum to and from it, so the enum
        /// members must keep their numeric values for stored rows to read back as the same type.
        /// </summary>
        private readonly TableAdapterField m_ContractType = new TableAdapterField(
            FieldsName.ContractType,
            FieldsDescription.ContractType,
            DbType.Int32);

        private readonly TableAdapterField m_MinimumDaysForDueDate = new TableAdapterField(
            FieldsName.MinimumDaysForDueDate,
            FieldsDescription.MinimumDaysForDueDate,
            DbType.Int32);

        private readonly TableAdapterField m_TransferorCode = new TableAdapterField(
            FieldsName.TransferorCode,
            FieldsDescription.TransferorCode,
            20);

        private readonly TableAdapterField m_DirectoryPathOfRemittance = new TableAdapterField(
            FieldsName.DirectoryPathOfRemittance,
            FieldsDescription.DirectoryPathOfRemittance,
            254);

        private readonly TableAdapterField m_DirectoryPathOfReturn = new TableAdapterField(
            FieldsName.DirectoryPathOfReturn,
            FieldsDescription.DirectoryPathOfReturn,
            254);

        private readonly TableAdapterField m_LayoutRemittance = new TableAdapterField(
            FieldsName.LayoutRemittance,
            FieldsDescription.LayoutRemittance,
            100);

        private readonly TableAdapterField m_LayoutReturn = new TableAdapterField(
            FieldsName.LayoutReturn,
            FieldsDescription.LayoutReturn,
            100);

        private readonly TableAdapterField m_LayoutBOE = new TableAdapterField(
            FieldsName.LayoutBOE,
            FieldsDescription.LayoutBOE,
            100);

        /// <summary>
        /// The only Int16 column in this adapter. Every other enum-backed id here is stored as
        /// Int32.
        /// </summary>
        private readonly TableAdapterField m_IdentifyBOEBy = new TableAdapterField(
            FieldsName.IdentifyBOEBy,
            FieldsDescription.IdentifyBOEBy,
            DbType.Int16);

        /// <summary>
        /// Free-text columns sized 4000 hold the slip demonstrative and instructions.
        /// </summary>
        private readonly TableAdapterField m_Demonstrative = new TableAdapterField(
            FieldsName.Demonstrative,
            FieldsDescription.Demonstrative,
            4000);

        private readonly TableAdapterField m_InstructionForBillOfExchangeMemo = new TableAdapterField(
            FieldsName.InstructionForBillOfExchangeMemo,
            FieldsDescription.InstructionForBillOfExchangeMemo,
            4000);

        private readonly TableAdapterField m_UseDueDateIfUserFieldIsNull = new TableAdapterField(
            FieldsName.UseDueDateIfUserFieldIsNull,
            FieldsDescription.UseDueDateIfUserFieldIsNull,
            DbType.Boolean);

        private readonly TableAdapterField m_CheckValueOfBoeDiffOfReturn = new TableAdapterField(
            FieldsName.CheckValueOfBoeDiffOfReturn,
            FieldsDescription.CheckValueOfBoeDiffOfReturn,
            DbType.Boolean);

        private readonly TableAdapterField m_SequenceRemittance = new TableAdapterField(
            FieldsName.SequenceRemittance,
            FieldsDescription.SequenceRemittance,
            DbType.Int32);

        private readonly TableAdapterField m_RemittanceFileName = new TableAdapterField(
            FieldsName.RemittanceFileName,
            FieldsDescription.RemittanceFileName,
            100);

        private readonly TableAdapterField m_CompanyID = new TableAdapterField(
            FieldsName.CompanyID,
            FieldsDescription.CompanyID,
            DbType.Int32);

        private readonly TableAdapterField m_PayMethCode = new TableAdapterField(
            FieldsName.PayMethCode,
            FieldsDescription.PayMethCode,
            15);

        private readonly TableAdapterField m_BankKey = new TableAdapterField(
            FieldsName.BankKey,
            FieldsDescription.BankKey,
            DbType.Int32);

        private readonly TableAdapterField m_Branch = new TableAdapterField(
            FieldsName.Branch,
            FieldsDescription.Branch,
            50);

        /// <summary>
        /// The account holds 15 characters, while Branch allows 50 and RemittanceBranch 40. A value
        /// longer than its column's size is not trimmed by anything in this class.
        /// </summary>
        private readonly TableAdapterField m_Account = new TableAdapterField(
            FieldsName.Account,
            FieldsDescription.Account,
            15);

        private readonly TableAdapterField m_BankGenerateOurNumber = new TableAdapterField(
            FieldsName.BankGenerateOurNumber,
            FieldsDescription.BankGenerateOurNumber,
            DbType.Boolean);

        private readonly TableAdapterField m_BeginOurNumber = new TableAdapterField(
            FieldsName.BeginOurNumber,
            FieldsDescription.BeginOurNumber,
            60);

        private readonly TableAdapterField m_EndOurNumber = new TableAdapterField(
            FieldsName.EndOurNumber,
            FieldsDescription.EndOurNumber,
            60);

        private readonly TableAdapterField m_NextOurNumber = new TableAdapterField(
            FieldsName.NextOurNumber,
            FieldsDescription.NextOurNumber,
            60);

        private readonly TableAdapterField m_AccountAccounting = new TableAdapterField(
            FieldsName.AccountAccounting,
            FieldsDescription.AccountAccounting,
            15);

        private readonly TableAdapterField m_AccountExpenses = new TableAdapterField(
            FieldsName.AccountExpenses,
            FieldsDescription.AccountExpenses,
            15);

        private readonly TableAdapterField m_LowOnRegistryAccount = new TableAdapterField(
            FieldsName.LowOnRegistryAccount,
            FieldsDescription.LowOnRegistryAccount,
            15);

        private readonly TableAdapterField m_AccountDown = new TableAdapterField(
            FieldsName.AccountDown,
            FieldsDescription.AccountDown,
            15);

        private readonly TableAdapterField m_AccountDiscount = new TableAdapterField(
            FieldsName.AccountDiscount,
            FieldsDescription.AccountDiscount,
            15);

        private readonly TableAdapterField m_AccountTax = new TableAdapterField(
            FieldsName.AccountTax,
            FieldsDescription.AccountTax,
            15);

        private readonly TableAdapterField m_AccountIOF = new TableAdapterField(
            FieldsName.AccountIOF,
            FieldsDescription.AccountIOF,
            15);

        private readonly TableAdapterField m_UseCreditDateForPay = new TableAdapterField(
            FieldsName.UseCreditDateForPay,
            FieldsDescription.UseCreditDateForPay,
            DbType.Boolean);

        private readonly TableAdapterField m_GenerateBoeForeignCurrency = new TableAdapterField(
           FieldsName.GenerateBoeForeignCurrency,
           FieldsDescription.GenerateBoeForeignCurrency,
           DbType.Boolean);

        private readonly TableAdapterField m_BankEmitBillOfExchange = new TableAdapterField(
            FieldsName.BankEmitBillOfExchange,
            FieldsDescription.BankEmitBillOfExchange,
            DbType.Boolean);

        private readonly TableAdapterField m_OtherInfo1 = new TableAdapterField(
            FieldsName.OtherInfo1,
            FieldsDescription.OtherInfo1,
            20);

        private readonly TableAdapterField m_OtherInfo2 = new TableAdapterField(
            FieldsName.OtherInfo2,
            FieldsDescription.OtherInfo2,
            20);

        private readonly TableAdapterField m_Accepted = new TableAdapterField(
            FieldsName.Accepted,
            FieldsDescription.Accepted,
            2);

        private readonly TableAdapterField m_CurrencySimbol = new TableAdapterField(
            FieldsName.CurrencySimbol,
            FieldsDescription.CurrencySimbol,
            3);

        private readonly TableAdapterField m_DocumentType = new TableAdapterField(
            FieldsName.DocumentType,
            FieldsDescription.DocumentType,
            10);

        private readonly TableAdapterField m_FineInPercent = new TableAdapterField(
            FieldsName.FineInPercent,
            FieldsDescription.FineInPercent,
            DbType.Boolean);

        private readonly TableAdapterField m_PercentageInBillOfExchange = new TableAdapterField(
            FieldsName.PercentageInBillOfExchange,
            FieldsDescription.PercentageInBillOfExchange,
            DbType.Boolean);

        /// <summary>
        /// Declared as Decimal with no size, precision or scale given, like Interest and
        /// DiscountBoePerc.
        /// </summary>
        private readonly TableAdapterField m_Fine = new TableAdapterField(
            FieldsName.Fine,
            FieldsDescription.Fine,
            DbType.Decimal);

        private readonly TableAdapterField m_Interest = new TableAdapterField(
            FieldsName.Interest,
            FieldsDescription.Interest,
            DbType.Decimal);

        private readonly TableAdapterField m_Protest = new TableAdapterField(
            FieldsName.Protest,
            FieldsDescription.Protest,
            DbType.Int32);

        private readonly TableAdapterField m_MessageFine = new TableAdapterField(
            FieldsName.MessageFine,
            FieldsDescription.MessageFine,
            DbType.Boolean);

        private readonly TableAdapterField m_MessageInterest = new TableAdapterField(
            FieldsName.MessageInterest,
            FieldsDescription.MessageInterest,
            DbType.Boolean);

        private readonly TableAdapterField m_MessageProtest = new TableAdapterField(
            FieldsName.MessageProtest,
            FieldsDescription.MessageProtest,
            DbType.Boolean);

        private readonly TableAdapterField m_ModeId = new TableAdapterField(
            FieldsName.ModeId,
            FieldsDescription.ModeId,
            DbType.Int32);

        private readonly TableAdapterField m_ReturnChangeOcurr = new TableAdapterField(
            FieldsName.ReturnChangeOcurr,
            FieldsDescription.ReturnChangeOcurr,
            DbType.Boolean);

        private readonly TableAdapterField m_ReturnNotAccounting = new TableAdapterField(
            FieldsName.ReturnNotAccounting,
            FieldsDescription.ReturnNotAccounting,
            DbType.Boolean);

        private readonly TableAdapterField m_PostReturnAccount = new TableAdapterField(
            FieldsName.PostReturnAccount,
            FieldsDescription.PostReturnAccount,
            DbType.Boolean);

        private readonly TableAdapterField m_PrjCode = new TableAdapterField(
            FieldsName.PrjCode,
            FieldsDescription.PrjCode,
            8);

        private readonly TableAdapterField m_LowReturnCode = new TableAdapterField(
            FieldsName.LowReturnCode,
            FieldsDescription.LowReturnCode,
            DbType.Int32);
        // Campo para contabilização do retorno
        private readonly TableAdapterField m_JournalMemo = new TableAdapterField(
            FieldsName.JournalMemo,
            FieldsDescription.JournalMemo,
            300);

        private readonly TableAdapterField m_AllowInputDebitFromBank = new TableAdapterField(
            FieldsName.AllowInputDebitFromBank,
            FieldsDescription.AllowInputDebitFromBank,
            DbType.Boolean);

        private readonly TableAdapterField m_InstallmentClosedBehaviorId = new TableAdapterField(
            FieldsName.InstallmentClosedBehaviorId,
            FieldsDescription.InstallmentClosedBehaviorId,
            DbType.Int32);

        //Descontos/Juros
        private readonly TableAdapterField m_DiscountBoeEnabled = new TableAdapterField(
            FieldsName.DiscountBoeEnabled,
            FieldsDescription.DiscountBoeEnabled,
            DbType.Boolean);

        private readonly TableAdapterField m_DiscountBoeModeId = new TableAdapterField(
            FieldsName.DiscountBoeModeId,
            FieldsDescription.DiscountBoeModeId,
            DbType.Int32);

        private readonly TableAdapterField m_DiscountBoePerc = new TableAdapterField(
            FieldsName.DiscountBoePerc,
            FieldsDescription.DiscountBoePerc,
            DbType.Decimal);

        private readonly TableAdapterField m_DiscountBoeField = new TableAdapterField(
            FieldsName.DiscountBoeField,
            FieldsDescription.DiscountBoeField,
            20);

        private readonly TableAdapterField m_InterestBoeEnabled = new TableAdapterField(
            FieldsName.InterestBoeEnabled,
            FieldsDescription.InterestBoeEnabled,
            DbType.Boolean);

        private readonly TableAdapterField m_InterestBoeModeId = new TableAdapterField(
            FieldsName.InterestBoeModeId,
            FieldsDescription.InterestBoeModeId,
            DbType.Int32);

        private readonly TableAdapterField m_InterestFineBoeField = new TableAdapterField(
            FieldsName.InterestFineBoeField,
            FieldsDescription.InterestFineBoeField,
            20);
        private readonly TableAdapterField m_DefaultInterestBoeField = new TableAdapterField(
            FieldsName.DefaultInterestBoeField,
            FieldsDescription.DefaultInterestBoeField,
            20);
        private readonly TableAdapterField m_DueDateInterestBoeModeId = new TableAdapterField(
           FieldsName.DueDateInterestBoeModeId,
           FieldsDescription.DueDateInterestBoeModeId,
           DbType.Int32);

        private readonly TableAdapterField m_InstallmentInterestBoeField = new TableAdapterField(
            FieldsName.InstallmentInterestBoeField,
            FieldsDescription.InstallmentInterestBoeField,
            20);

        

        //Informações do BoletoViewModel
        private readonly TableAdapterField m_CheckIfPartnerHasCredit = new TableAdapterField(
            FieldsName.CheckIfPartnerHasCredit,
            FieldsDescription.CheckIfPartnerHasCredit,
            DbType.Boolean);

        private readonly TableAdapterField m_CheckIfNumberNote = new TableAdapterField(
            FieldsName.CheckIfNumeroNota,
            FieldsDescription.CheckIfNumberNote,
            DbType.Boolean);

        private readonly TableAdapterField m_CheckIfUseIdForDocNum = new TableAdapterField(
            FieldsName.CheckIfUseIdForDocNum,
            FieldsDescription.CheckIfUseIdForDocNum,
            DbType.Boolean);

        private readonly TableAdapterField m_CheckIfCodeInterest = new TableAdapterField(
            FieldsName.CheckIfCodeInterest,
            FieldsDescription.CheckIfCodeInterest,
            DbType.Boolean);

        private readonly TableAdapterField m_CheckIfCodeFine = new TableAdapterField(
            FieldsName.CheckIfCodeFine,
            FieldsDescription.CheckIfCodeFine,
            DbType.Boolean);

        private readonly TableAdapterField m_UseCustomNumber = new TableAdapterField(
            FieldsName.UseCustomNumber,
            FieldsDescription.UseCustomNumber,
            DbType.Boolean);

        private readonly TableAdapterField m_DontProcessExtractValueWithZero = new TableAdapterField(
            FieldsName.DontProcessExtractValueWithZero,
            FieldsDescription.DontProcessExtractValueWithZero,
            DbType.Boolean);

        private readonly TableAdapterField m_BoeWithInvoiceComments = new TableAdapterField(
            FieldsName.CopyObservationOption,
            FieldsDescription.CopyObservationOption,
            DbType.Boolean);

        private readonly TableAdapterField m_UseBankCode = new TableAdapterField(
            FieldsName.UseBankCode,
            FieldsDescription.UseBankCode,
            10);

        private readonly TableAdapterField m_CipCode = new TableAdapterField(
            FieldsName.CipCode,
            FieldsDescription.CipCode,
            10);

        private readonly TableAdapterField m_LayoutExtractBank = new TableAdapterField(
            FieldsName.LayoutExtractBank,
            FieldsDescription.LayoutExtractBank,
            100);


        //verso
        private readonly TableAdapterField m_DrawerGuarantor = new TableAdapterField(
            FieldsName.DrawerGuarantor,
            FieldsDescription.DrawerGuarantor,
            250);

        /// <summary>
        /// A size given to a text column. The Int32 property reads and writes it as a number.
        /// </summary>
        private readonly TableAdapterField m_DrawerGuarantorCnpjCpfTypeId = new TableAdapterField(
            FieldsName.DrawerGuarantorCnpjCpfTypeId,
            FieldsDescription.DrawerGuarantorCnpjCpfTypeId,
            02);

        private readonly TableAdapterField m_DrawerGuarantorCnpjCpf = new TableAdapterField(
            FieldsName.DrawerGuarantorCnpjCpf,
            FieldsDescription.DrawerGuarantorCnpjCpf,
            20);

        private readonly TableAdapterField m_PlacePayment = new TableAdapterField(
            FieldsName.PlacePayment,
            FieldsDescription.PlacePayment,
            250);

        private readonly TableAdapterField m_ProtestInBusinessDays = new TableAdapterField(
            FieldsName.ProtestInBusinessDays,
            FieldsDescription.ProtestInBusinessDays,
            DbType.Boolean);

        //campos para desconto antecipação
        private readonly TableAdapterField m_EnableAdvancementDiscount = new TableAdapterField(
            FieldsName.EnableAdvancementDiscount,
            FieldsDescription.EnableAdvancementDiscount,
            DbType.Boolean);

        private readonly TableAdapterField m_AdvDiscountDaysExp1 = new TableAdapterField(
           FieldsName.AdvDiscountDaysExp1,
           FieldsDescription.AdvDiscountDaysExp1,
           DbType.Int32);

        private readonly TableAdapterField m_AdvDiscountDaysExp2 = new TableAdapterField(
            FieldsName.AdvDiscountDaysExp2,
            FieldsDescription.AdvDiscountDaysExp2,
            DbType.Int32);

        private readonly TableAdapterField m_AdvDiscountDaysExp3 = new TableAdapterField(
            FieldsName.AdvDiscountDaysExp3,
            FieldsDescription.AdvDiscountDaysExp3,
            DbType.Int32);

        private readonly TableAdapterField m_AdvDiscountPrcnt1 = new TableAdapterField(
            FieldsName.AdvDiscountPrcnt1,
            FieldsDescription.AdvDiscountPrcnt1,
            DbType.Int32);

        private readonly TableAdapterField m_AdvDiscountPrcnt2 = new TableAdapterField(
            FieldsName.AdvDiscountPrcnt2,
            FieldsDescription.AdvDiscountPrcnt2,
            DbType.Int32);

        private readonly TableAdapterField m_AdvDiscountPrcnt3 = new TableAdapterField(
            FieldsName.AdvDiscountPrcnt3,
            FieldsDescription.AdvDiscountPrcnt3,
            DbType.Int32);

        private readonly TableAdapterField m_AdvancementDiscount1 = new TableAdapterField(
            FieldsName.AdvancementDiscount1,
            FieldsDescription.AdvancementDiscount1,
            DbType.Int32);

        private readonly TableAdapterField m_AdvancementDiscount2 = new TableAdapterField(
            FieldsName.AdvancementDiscount2,
            FieldsDescription.AdvancementDiscount2,
            DbType.Int32);

        private readonly TableAdapterField m_AdvancementDiscount3 = new TableAdapterField(
            FieldsName.AdvancementDiscount3,
            FieldsDescription.AdvancementDiscount3,
            DbType.Int32);

        /// <summary>
        /// A 50-character user field name. When its slot uses the PortionUser origin, ExistField
        /// searches for it in the company's CUFD table.
        /// </summary>
        private readonly TableAdapterField m_AdvInstamentUserField1 = new TableAdapterField(
            FieldsName.AdvInstamentUserField1,
            FieldsDescription.AdvInstamentUserField1,
            50);
        private readonly TableAdapterField m_AdvInstamentUserField2 = new TableAdapterField(
            FieldsName.AdvInstamentUserField2,
            FieldsDescription.AdvInstamentUserField2,
            50);
        private readonly TableAdapterField m_AdvInstamentUserField3 = new TableAdapterField(
            FieldsName.AdvInstamentUserField3,
            FieldsDescription.AdvInstamentUserField3,
            50);

        private readonly TableAdapterField m_RemittanceAccountEnabled = new TableAdapterField(
            FieldsName.RemittanceAccountEnabled,
            FieldsDescription.RemittanceAccountEnabled,
            DbType.Boolean);
        private readonly TableAdapterField m_RemittanceBranch = new TableAdapterField(
         FieldsName.RemittanceBranch,
         FieldsDescription.RemittanceBranch,
         40);
        private readonly TableAdapterField m_RemittanceAccount = new TableAdapterField(
         FieldsName.RemittanceAccount,
         FieldsDescription.RemittanceAccount,
         15);
        // Campos do Centro de Custo
        private readonly TableAdapterField m_OcrCode = new TableAdapterField(
            FieldsName.OcrCode,
            FieldsDescription.OcrCode,
            10);
        private readonly TableAdapterField m_OcrCode2 = new TableAdapterField(
            FieldsName.OcrCode2,
            FieldsDescription.OcrCode2,
            10);
        private readonly TableAdapterField m_OcrCode3 = new TableAdapterField(
            FieldsName.OcrCode3,
            FieldsDescription.OcrCode3,
            10);
        private readonly TableAdapterField m_OcrCode4 = new TableAdapterField(
            FieldsName.OcrCode4,
            FieldsDescription.OcrCode4,
            10);
        private readonly TableAdapterField m_OcrCode5 = new TableAdapterField(
            FieldsName.OcrCode5,
            FieldsDescription.OcrCode5,
            10);

        private readonly TableAdapterField m_EnableCenterCost = new TableAdapterField(
            FieldsName.EnableCenterCost,
            FieldsDescription.EnableCenterCost,
            DbType.Boolean);
        private readonly TableAdapterField m_AllowCenterCostChangeOnReturn = new TableAdapterField(
            FieldsName.AllowCenterCostChangeOnReturn,
            FieldsDescription.AllowCenterCostChangeOnReturn,
            DbType.Boolean);

        private readonly TableAdapterField m_EnableCenterCostForJournalEntries = new TableAdapterField(
            FieldsName.EnableCenterCostForJournalEntries,
            FieldsDescription.EnableCenterCostForJournalEntries,
            DbType.Boolean);
        private readonly TableAdapterField m_UpdateJournalEntryRevenues = new TableAdapterField(
            FieldsName.UpdateJournalEntryRevenues,
            FieldsDescription.UpdateJournalEntryRevenues,
            DbType.Boolean);
        private readonly TableAdapterField m_UpdateJournalEntryExpenses = new TableAdapterField(
            FieldsName.UpdateJournalEntryExpenses,
            FieldsDescription.UpdateJournalEntryExpenses,
            DbType.Boolean);
        private readonly TableAdapterField m_UpdateJournalEntryOther = new TableAdapterField(
            FieldsName.UpdateJournalEntryOther,
            FieldsDescription.UpdateJournalEntryOther,
            DbType.Boolean);

        private readonly TableAdapterField m_NotDownloadBoeWithoutPayment = new TableAdapterField(
            FieldsName.NotDownloadBoeWithoutPayment,
            FieldsDescription.NotDownloadBoeWithoutPayment,
            DbType.Boolean);

        private readonly TableAdapterField m_DownPaymentWithCheckIsAlwaysPaid = new TableAdapterField(
            FieldsName.DownPaymentWithCheckIsAlwaysPaid,
            FieldsDescription.DownPaymentWithCheckIsAlwaysPaid,
            DbType.Boolean);

        private readonly TableAdapterField m_NotAccountExpense = new TableAdapterField(
            FieldsName.NotAccountExpense,
            FieldsDescription.NotAccountExpense,
            DbType.Boolean);

        private readonly TableAdapterField m_NotAddJournalEntryWithoutValue = new TableAdapterField(
            FieldsName.NotAddJournalEntryWithoutValue,
            FieldsDescription.NotAddJournalEntryWithoutValue,
            DbType.Boolean);

        private readonly TableAdapterField m_CustomImageForBanksId = new TableAdapterField(
            FieldsName.CustomImageForBanksId,
            FieldsDescription.CustomImageForBanksId,
            DbType.Int32);

        private readonly TableAdapterField m_UseCustomImageForBanks = new TableAdapterField(
            FieldsName.UseCustomImageForBanks,
            FieldsDescription.UseCustomImageForBanks,
            DbType.Boolean);

        //para trabalhar com o banco correspondente bradesco
        private readonly TableAdapterField m_SifraCorrespondenteBradesco = new TableAdapterField(
            FieldsName.SifraCorrespondenteBradesco,
            FieldsDescription.SifraCorrespondenteBradesco,
            DbType.Boolean);
        private readonly TableAdapterField m_InformarCodigoDeInstrucao1 = new TableAdapterField(
            FieldsName.InformarCodigoDeInstrucao1,
            FieldsDescription.InformarCodigoDeInstrucao1,
            DbType.Boolean);
        private readonly TableAdapterField m_CodigoDeInstrucao1 = new TableAdapterField(
            FieldsName.CodigoDeInstrucao1,
            FieldsDescription.CodigoDeInstrucao1,
            10);
        private readonly TableAdapterField m_InformarCodigoDeInstrucao2 = new TableAdapterField(
            FieldsName.InformarCodigoDeInstrucao2,
            FieldsDescription.InformarCodigoDeInstrucao2,
            DbType.Boolean);
        private readonly TableAdapterField m_CodigoDeInstrucao2 = new TableAdapterField(
            FieldsName.CodigoDeInstrucao2,
            FieldsDescription.CodigoDeInstrucao2,
            10);
        private readonly TableAdapterField m_FdicCorrespondenteBradesco = new TableAdapterField(
            FieldsName.FdicCorrespondenteBradesco,
            FieldsDescription.FdicCorrespondenteBradesco,
            DbType.Boolean);
        private readonly TableAdapterField m_LsInterbankCorrespondenteBradesco = new TableAdapterField(
            FieldsName.LsInterbankCorrespondenteBradesco,
            FieldsDescription.LsInterbankCorrespondenteBradesco,
            DbType.Boolean);
        private readonly TableAdapterField m_NAFomentoMercantil = new TableAdapterField(
            FieldsName.NAFomentoMercantil,
            FieldsDescription.NAFomentoMercantil,
            DbType.Boolean);

        private readonly TableAdapterField m_CorrespondingBank = new TableAdapterField(FieldsName.CorrespondingBank, FieldsDescription.CorrespondingBank, DbType.Int32);

        private readonly TableAdapterField m_ConcatHistWithNrDocInBankExtract = new TableAdapterField(
            FieldsName.ConcatHistWithNrDocInBankExtract,
            FieldsDescription.ConcatHistWithNrDocInBankExtract,
            DbType.Boolean);
        /// <summary>
        /// A 255-character path to a logo image. It is separate from the archive-based custom logo
        /// that SaveImageLogo handles through CustomImageForBanksId.
        /// </summary>
        private readonly TableAdapterField m_PathForImageLogo = new TableAdapterField(
            FieldsName.PathForImageLogo,
            FieldsDescription.PathForImageLogo,
            255);

        private readonly TableAdapterField m_CampaignImagePath = new TableAdapterField(
            FieldsName.CampaignImagePath,
            FieldsDescription.CampaignImagePath,
            255);
        private readonly TableAdapterField m_CampaignImageDimensionWidth = new TableAdapterField(
            FieldsName.CampaignImageDimensionWidth,
            FieldsDescription.CampaignImageDimensionWidth,
            DbType.Int32);
        private readonly TableAdapterField m_CampaignImageDimensionHeight = new TableAdapterField(
            FieldsName.CampaignImageDimensionHegth,
            FieldsDescription.CampaignImageDimensionHegth,
            DbType.Int32);

        private readonly TableAdapterField m_GenerateRemitanceWithMessagesByItauBoeNfse = new TableAdapterField(
            FieldsName.GenerateRemitanceWithMessagesByItauBoeNfse,
            FieldsDescription.GenerateRemitanceWithMessagesByItauBoeNfse,
            DbType.Boolean);

        private readonly TableAdapterField m_UseGenerateAutomaticRemittance = new TableAdapterField(
            FieldsName.UseGenerateAutomaticRemittance,
            FieldsDescription.UseGenerateAutomaticRemittance,
            DbType.Boolean);
        private readonly TableAdapterField m_UseProcessAutomaticReturn = new TableAdapterField(
            FieldsName.UseProcessAutomaticReturn,
            FieldsDescription.UseProcessAutomaticReturn,
            DbType.Boolean);


        private readonly TableAdapterField m_AllowPrintBoeOnlyAfterConfirmed = new TableAdapterField(
            FieldsName.AllowPrintBoeOnlyAfterConfirmed,
            FieldsDescription.AllowPrintBoeOnlyAfterConfirmed,
            DbType.Boolean);
        private readonly TableAdapterField m_FilterToIdentifyReturnFiles = new TableAdapterField(
            FieldsName.FilterToIdentifyReturnFiles,
            FieldsDescription.FilterToIdentifyReturnFiles,
            100);
        
        private readonly TableAdapterField m_GroupedBoeOnAutomaticGeneration = new TableAdapterField(
            FieldsName.GroupedBoeOnAutomaticGeneration,
            FieldsDescription.GroupedBoeOnAutomaticGeneration,
            DbType.Boolean);

        private readonly TableAdapterField m_ChangeBoeBeneficiary = new TableAdapterField(
            FieldsName.ChangeBoeBeneficiary,
            FieldsDescription.ChangeBoeBeneficiary,
            DbType.Boolean);

        private readonly TableAdapterField m_IdentificationBoeBeneficiary = new TableAdapterField(
            FieldsName.IdentificationBoeBeneficiary,
            FieldsDescription.IdentificationBoeBeneficiary,
            250);

        private readonly TableAdapterField m_UseTagAddressRecipient = new TableAdapterField(
            FieldsName.UseTagAddressRecipient,
            FieldsDescription.UseTagAddressRecipient,
            DbType.Boolean);

        private readonly TableAdapterField m_TagAddressRecipient = new TableAdapterField(
            FieldsName.TagAddressRecipient,
            FieldsDescription.TagAddressRecipient, 
            60);

        private readonly TableAdapterField m_AddBankRateToTheAmountOfCredit = new TableAdapterField(
            FieldsName.AddBankRateToTheAmountOfCredit,
            FieldsDescription.AddBankRateToTheAmountOfCredit,
            DbType.Boolean);

        private readonly TableAdapterField m_DiasParaBaixaOuDevolucao = new TableAdapterField(
            FieldsName.DiasParaBaixaOuDevolucao,
            FieldsDescription.DiasParaBaixaOuDevolucao, 
            DbType.Int32);

        private readonly TableAdapterField m_CreditarCustaComCartorio = new TableAdapterField(
            FieldsName.CreditarCustaComCartorio,
            FieldsDescription.CreditarCustaComCartorio,
            DbType.Boolean);
        
        private readonly TableAdapterField m_ValidarCadastroNaRemessaDebitoCc = new TableAdapterField(
            FieldsName.ValidarCadastroNaRemessaDebitoCc,
            FieldsDescription.ValidarCadastroNaRemessaDebitoCc, 
            DbType.Boolean);

        private readonly TableAdapterField m_DiretorioParaRetornoDeDebitoCc = new TableAdapterField(
            FieldsName.DiretorioParaRetornoDeDebitoCc,
            FieldsDescription.DiretorioParaRetornoDeDebitoCc,
            250);

        private readonly TableAdapterField m_FiltroParaArquivoDeDebitoCc = new TableAdapterField(
            FieldsName.FiltroParaArquivoDeDebitoCc,
            FieldsDescription.FiltroParaArquivoDeDebitoCc, 
            50);

        private readonly TableAdapterField m_NaoContabilizarDescontoNoRetorno = new TableAdapterField(
            FieldsName.NaoContabilizarDescontoNoRetorno,
            FieldsDescription.NaoContabilizarDescontoNoRetorno, 
            DbType.Boolean);

        private readonly TableAdapterField m_GerarMensagem7FrenteBoleto = new TableAdapterField(
            FieldsName.GerarMensagem7FrenteBoleto,
            FieldsDescription.GerarMensagem7FrenteBoleto, 
            DbType.Boolean);

        private readonly TableAdapterField m_TipoIdentificadorDebito = new TableAdapterField(
            FieldsName.TipoIdentificadorDebito,
            FieldsDescription.TipoIdentificadorDebito, 
            DbType.Int32);

        private readonly TableAdapterField m_BancoEnviaBoletoPorEmail = new TableAdapterField(
            FieldsName.BancoEnviaBoletoPorEmail,
            FieldsDescription.BancoEnviaBoletoPorEmail, 
            DbType.Boolean);

        private readonly TableAdapterField m_AplicarMultaAposDiaDoVencimento = new TableAdapterField(
            FieldsName.AplicarMultaAposDiaDoVencimento,
            FieldsDescription.AplicarMultaAposDiaDoVencimento, 
            DbType.Int32);

        private readonly TableAdapterField m_ItemCodeAdvancementForClient = new TableAdapterField(
            FieldsName.ItemCodeAdvancementForClient,
            FieldsDescription.ItemCodeAdvancementForClient, 
            15);
        
        private readonly TableAdapterField m_AplicarJurosAposDiaDoVencimento = new TableAdapterField(
        FieldsName.AplicarJurosAposDiaDoVencimento,
        FieldsDescription.AplicarJurosAposDiaDoVencimento, 
            DbType.Int32);

        private readonly TableAdapterField m_PermitirDefinirDataCreditoNoRetorno = new TableAdapterField(
            FieldsName.PermitirDefinirDataCreditoNoRetorno,
            FieldsDescription.PermitirDefinirDataCreditoNoRetorno, 
            DbType.Boolean);

        private readonly TableAdapterField m_DescontoPorDiaDeAnteripacao = new TableAdapterField(
            FieldsName.DescontoPorDiaDeAnteripacao,
            FieldsDescription.DescontoPorDiaDeAnteripacao, 
            DbType.Boolean);

        private readonly TableAdapterField m_TipoDataBaixaRetorno = new TableAdapterField(
            FieldsName.TipoDataBaixaRetorno,
            FieldsDescription.TipoDataBaixaRetorno, 
            DbType.Int32);

        private readonly TableAdapterField m_DiaLimitePagamento = new TableAdapterField(
            FieldsName.DiaLimitePagamento,
            FieldsDescription.DiaLimitePagamento, 
            DbType.Int32);
        private readonly TableAdapterField m_ImprimirModeloFaturaComBoleto = new TableAdapterField(
            FieldsName.ImprimirModeloFaturaComBoleto,
            FieldsDescription.ImprimirModeloFaturaComBoleto,
            DbType.Boolean);

        /// <summary>
        /// Binary column holding the invoice-model report file.
        /// </summary>
        private readonly TableAdapterField m_RelatorioModeloFatura = new TableAdapterField(
            FieldsName.RelatorioModeloFatura,
            FieldsDescription.RelatorioModeloFatura,
            DbType.Binary);

        /// <summary>
        /// Query text of up to 4000 characters, stored in this row next to the report bytes and the
        /// PDF name.
        /// </summary>
        private readonly TableAdapterField m_QueryRelatorioModeloFatura = new TableAdapterField(
            FieldsName.QueryRelatorioModeloFatura,
            FieldsDescription.QueryRelatorioModeloFatura,
            4000);

        private readonly TableAdapterField m_NomeDoPdfRelatorioModeloFatura = new TableAdapterField(
            FieldsName.NomeDoPdfRelatorioModeloFatura,
            FieldsDescription.NomeDoPdfRelatorioModeloFatura,
            100);

        private readonly TableAdapterField m_GerarArquivoCsvEmailClienteRemessa = new TableAdapterField(
            FieldsName.GerarArquivoCsvEmailClienteRemessa,
            FieldsDescription.GerarArquivoCsvEmailClienteRemessa,
            DbType.Boolean);

        private readonly TableAdapterField m_DiretorioParaArquivoCsvEmailClienteRemessa = new TableAdapterField(
            FieldsName.DiretorioParaArquivoCsvEmailClienteRemessa,
            FieldsDescription.DiretorioParaArquivoCsvEmailClienteRemessa,
            250);
        private readonly TableAdapterField m_ItemDeFormularioPadrao = new TableAdapterField(
            FieldsName.ItemDeFormularioPadrao,
            FieldsDescription.ItemDeFormularioPadrao,
            DbType.Int32);

        private readonly TableAdapterField m_RegistrarCyroNorApi = new TableAdapterField(
            FieldsName.RegistrarCyroNorApi,
            FieldsDescription.RegistrarCyroNorApi,
            DbType.Boolean);

        private readonly TableAdapterField m_VersaoApi = new TableAdapterField(
            FieldsName.VersaoApi,
            FieldsDescription.VersaoApi,
            100);

        /// <summary>
        /// API keys, URLs and token are stored as text up to 4000 characters each.
        /// </summary>
        private readonly TableAdapterField m_ChaveAutenticacao1Api  = new TableAdapterField(
            FieldsName.ChaveAutenticacao1Api,
            FieldsDescription.ChaveAutenticacao1Api,
            4000);
        
        private readonly TableAdapterField m_ChaveAutenticacao2Api  = new TableAdapterField(
            FieldsName.ChaveAutenticacao2Api,
            FieldsDescription.ChaveAutenticacao2Api,
            4000);
        
        private readonly TableAdapterField m_ChaveAutenticacao3Api  = new TableAdapterField(
            FieldsName.ChaveAutenticacao3Api,
            FieldsDescription.ChaveAutenticacao3Api,
            4000);

        private readonly TableAdapterField m_UrlTokenApi  = new TableAdapterField(
            FieldsName.UrlTokenApi,
            FieldsDescription.UrlTokenApi,
            4000);

        private readonly TableAdapterField m_UrlRegistroBoletoApi  = new TableAdapterField(
            FieldsName.UrlRegistroBoletoApi,
            FieldsDescription.UrlRegistroBoletoApi,
            4000);

        private readonly TableAdapterField m_TokenApi  = new TableAdapterField(
            FieldsName.TokenApi,
            FieldsDescription.TokenApi,
            4000);
        
        /// <summary>
        /// Token expiry. Together with m_Date, these are the only two DateTime columns in the
        /// adapter.
        /// </summary>
        private readonly TableAdapterField m_ValidadeTokenApi  = new TableAdapterField(
            FieldsName.ValidadeTokenApi,
            FieldsDescription.ValidadeTokenApi,
            DbType.DateTime);

        private readonly TableAdapterField m_TipoAmbienteApi  = new TableAdapterField(
            FieldsName.TipoAmbienteApi,
            FieldsDescription.TipoAmbienteApi,
            DbType.Int32);

        private readonly TableAdapterField m_GerarRegistroNotaFiscalNaRemessa = new TableAdapterField(
            FieldsName.GerarRegistroNotaFiscalNaRemessa,
            FieldsDescription.GerarRegistroNotaFiscalNaRemessa,
            DbType.Boolean);

        private readonly TableAdapterField m_NaoGerarBoletoParceiroTemCreditoFilial = new TableAdapterField(
            FieldsName.NaoGerarBoletoParceiroTemCreditoFilial,
            FieldsDescription.NaoGerarBoletoParceiroTemCreditoFilial,
            DbType.Boolean);

        private readonly TableAdapterField m_CertificadoApi = new TableAdapterField(
            FieldsName.CertificadoApi,
            FieldsDescription.CertificadoApi,
            DbType.Int32);

        private readonly TableAdapterField m_Inativo = new TableAdapterField(
               FieldsName.Inativo,
               FieldsDescription.Inativo,
               DbType.Boolean);

        /// <summary>
        /// Kept as text up to 30 characters, not as DateTime.
        /// </summary>
        private readonly TableAdapterField m_DataInativacao = new TableAdapterField(
            FieldsName.DataInativacao,
            FieldsDescription.DataInativacao,
            30);

        private readonly TableAdapterField m_AtualizarLinhaDigitavelNoRetorno = new TableAdapterField(
            FieldsName.AtualizarLinhaDigitavelNoRetorno,
            FieldsDescription.AtualizarLinhaDigitavelNoRetorno,
            DbType.Boolean);

        private readonly TableAdapterField m_ConfigTelefoneNoParceiro = new TableAdapterField (
            FieldsName.ConfigTelefoneNoParceiro,
            FieldsDescription.ConfigTelefoneNoParceiro,
            DbType.Int32);

        private readonly TableAdapterField m_GravarQueryNfseNoBoleto = new TableAdapterField(
            FieldsName.GravarQueryNfseNoBoleto,
            FieldsDescription.GravarQueryNfseNoBoleto, 
            DbType.Boolean);

        private readonly TableAdapterField m_ExecutarValidacaoRemessa = new TableAdapterField(
            FieldsName.ExecutarValidacaoRemessa,
            FieldsDescription.ExecutarValidacaoRemessa, 
            DbType.Boolean);

        private readonly TableAdapterField m_UsarDadoFiscalFilialNotaNoBoleto = new TableAdapterField(
            FieldsName.UsarDadoFiscalFilialNotaNoBoleto,
            FieldsDescription.UsarDadoFiscalFilialNotaNoBoleto, 
            DbType.Boolean);

        private readonly TableAdapterField m_ImprimirNumeroNfseNoNrDocumento = new TableAdapterField(
            FieldsName.ImprimirNumeroNfseNoNrDocumento,
            FieldsDescription.ImprimirNumeroNfseNoNrDocumento, 
            DbType.Boolean);

        private readonly TableAdapterField m_AtualizarBoletoVencidoJuroMulta = new TableAdapterField(
            FieldsName.AtualizarBoletoVencidoJuroMulta,
            FieldsDescription.AtualizarBoletoVencidoJuroMulta, 
            DbType.Boolean);

        private readonly TableAdapterField m_BuscarIdentificacaoClienteNoBancoNoDocumento = new TableAdapterField(
            FieldsName.BuscarIdentificacaoClienteNoBancoNoDocumento,
            FieldsDescription.BuscarIdentificacaoClienteNoBancoNoDocumento, 
            DbType.Boolean);
        private readonly TableAdapterField m_GerarQrCodePix = new TableAdapterField(
            FieldsName.GerarQrCodePix,
            FieldsDescription.GerarQrCodePix, 
            DbType.Boolean);

        private readonly TableAdapterField m_BaixarCrNaContaDoRetorno = new TableAdapterField(
            FieldsName.BaixarCrNaContaDoRetorno,
            FieldsDescription.BaixarCrNaContaDoRetorno, 
            DbType.Boolean);

        private readonly TableAdapterField m_OrigemNrDocumento = new TableAdapterField(
            FieldsName.OrigemNrDocumento,
            FieldsDescription.OrigemNrDocumento, 
            DbType.Int32);

        private readonly TableAdapterField m_TipoProtestoNegativacao = new TableAdapterField(
            FieldsName.TipoProtestoNegativacao,
            FieldsDescription.TipoProtestoNegativacao, 
            DbType.Int32);

        private readonly TableAdapterField m_ChavePix = new TableAdapterField(
            FieldsName.ChavePix,
            FieldsDescription.ChavePix, 
            200);


        private readonly TableAdapterField m_ConsiderarMultaJurosDoDocumento = new TableAdapterField(
            FieldsName.ConsiderarMultaJurosDoDocumento,
            FieldsDescription.ConsiderarMultaJurosDoDocumento, 
            DbType.Boolean);

        private readonly TableAdapterField m_NaoValidarArquivoImportadoOutroContrato = new TableAdapterField(
            FieldsName.NaoValidarArquivoImportadoOutroContrato,
            FieldsDescription.NaoValidarArquivoImportadoOutroContrato, 
            DbType.Boolean);

        private readonly TableAdapterField m_NaoContabilizarAbatimentoNoRetorno = new TableAdapterField(
            FieldsName.NaoContabilizarAbatimentoNoRetorno,
            FieldsDescription.NaoContabilizarAbatimentoNoRetorno, 
            DbType.Boolean);


        private readonly TableAdapterField m_IntegracaoVanApi = new TableAdapterField(
            FieldsName.IntegracaoVanApi,
            FieldsDescription.IntegracaoVanApi,
            DbType.Boolean);

        private readonly TableAdapterField m_VanApiCodigo = new TableAdapterField(
            FieldsName.VanApiCodigo,
            FieldsDescription.VanApiCodigo,
            DbType.Int32);
        
        private readonly TableAdapterField m_VanApiNaoSalvarArquivoRemessaDiretorio = new TableAdapterField(
            FieldsName.VanApiNaoSalvarArquivoRemessaDiretorio,
            FieldsDescription.VanApiNaoSalvarArquivoRemessaDiretorio,
            DbType.Boolean);

        private readonly TableAdapterField m_OutrasInformacoes3 = new TableAdapterField(
            FieldsName.OutrasInformacoes3,
            FieldsDescription.OutrasInformacoes3, 
            50);

        private readonly TableAdapterField m_TipoChavePix = new TableAdapterField(
            FieldsName.TipoChavePix,
            FieldsDescription.OutrasInformacoes3, 
            DbType.Int32);
        
        private readonly TableAdapterField m_HabilitarWebHook = new TableAdapterField(
            FieldsName.HabilitarWebHook,
            FieldsDescription.HabilitarWebHook, 
            DbType.Boolean);

        private readonly TableAdapterField m_VersaoWebHook = new TableAdapterField(
            FieldsName.VersaoWebHook,
            FieldsDescription.VersaoWebHook,
            100);

        private readonly TableAdapterField m_ContaContabilMultaJuros = new TableAdapterField(
            FieldsName.ContaContabilMultaJuros,
            FieldsDescription.ContaContabilMultaJuros, 
            100);
        
        private readonly TableAdapterField m_ContaContabilDescontoPadrao = new TableAdapterField(
            FieldsName.ContaContabilDescontoPadrao,
            FieldsDescription.ContaContabilDescontoPadrao, 
            100);

        private readonly TableAdapterField m_NaoConsiderarConfiguracaoMoedas = new TableAdapterField(
            FieldsName.NaoConsiderarConfiguracaoMoedas,
            FieldsDescription.NaoConsiderarConfiguracaoMoedas, 
            DbType.Boolean);
        private readonly TableAdapterField m_UtilizarRateioCreditoEntreFilial = new TableAdapterField(
            FieldsName.UtilizarRateioCreditoEntreFilial,
            FieldsDescription.UtilizarRateioCreditoEntreFilial, 
            DbType.Boolean);
        private readonly TableAdapterField m_TipoEmissaoDistribuicaoTitulo= new TableAdapterField(
            FieldsName.TipoEmissaoDistribuicaoTitulo,
            FieldsDescription.TipoEmissaoDistribuicaoTitulo, 
            DbType.Int32);
        private readonly TableAdapterField m_TipoContabilizacaoDespesaCartorio= new TableAdapterField(
            FieldsName.TipoContabilizacaoDespesaCartorio,
            FieldsDescription.TipoContabilizacaoDespesaCartorio, 
            DbType.Int32);
        


        /// <summary>
        /// Defaults: the contract type is Collection, the date is now, and the child lists are
        /// empty rather than null, so the save and remove handlers can iterate them without null
        /// checks.
        /// </summary>
        public ContractBank()
            : base(Definition.TableName, false) {
            // The child lists start empty, so a new contract fails Validate's license rule until
            // at least one license that is not flagged Remove has been added.
            ContractType = ContractTypeEnum.Collection;
            Licenses = new List<ContractBankLicense>();
            Companies = new List<ContractBankCompany>();
            ContractBankCustomersIdBank = new List<ContractBankCustomerIdBank>();
            RemittanceActions = new List<ContractBankRemittanceAction>();
            BankDataLines = new List<ContractBankData>();
            // Add and Update share one before-handler and one after-handler, so validation and
            // child saving act the same on insert and edit.
            OnBeforeAdd += ContractBank_OnBeforeSave;
            OnBeforeUpdate += ContractBank_OnBeforeSave;
            // Remove has only a before-handler. Children and the layout are deleted first, and no
            // handler here runs after the contract row itself is gone.
            OnBeforeRemove += ContractBank_OnBeforeRemove;
            OnAfterAdd += ContractBank_OnAfterSave;
            OnAfterUpdate += ContractBank_OnAfterSave;
            // After a select, the child lists are reloaded but the layout is not. Callers that
            // need Layout must call LoadLayout themselves.
            OnAfterSelect += ContractBank_OnAfterSelect;
            Date = DateTime.Now;
        }
        /// <summary>
        /// Makes a copy: the field values are copied, and licenses, companies and remittance
        /// actions are cloned. Bank data lines and customer bank ids are not copied.
        /// </summary>
        public ContractBank(ContractBank pContractBank)
            : this() {
            // CopyBy runs after this() has set the defaults and empty lists, so the copied values
            // replace the defaults. The child lists are then filled from the source's lists as
            // they are in memory.
            CopyBy(pContractBank);
            foreach (var item in pContractBank.Licenses) {
                // Each source license is reloaded from the database first, so the copy carries
                // stored values rather than in-memory edits.
                item.GetByKey();
                Licenses.Add(new ContractBankLicense(item));
            }
            // Companies and remittance actions are cloned as they are in memory, without the
            // reload that licenses get.
            foreach (var pCompany in pContractBank.Companies)
                Companies.Add(new ContractBankCompany(pCompany));
            foreach (var pAction in pContractBank.RemittanceActions) {
                RemittanceActions.Add(new ContractBankRemittanceAction(pAction));
            }
        }
        /// <summary>
        /// The layout row shares this contract's ID as its key, so there is one layout per
        /// contract.
        /// </summary>
        private void SaveLayout() {
            // The guard checks Layout only. While it is null, changes to LayoutVerso,
            // UseQueryLayout or QueryLayout are not written either.
            if (Layout == null) return;
            // A fresh layout adapter is created through DbMeldeVel on every call, so nothing is
            // cached on the contract between saves.
            ContractBankLayout pContractBankLayout = DbMeldeVel.CreateObject<ContractBankLayout>();
            // GetByKey both tests for the row and loads it. This runs from the after-save handler,
            // so on an insert ID already holds the key that Add generated.
            if (!pContractBankLayout.GetByKey(this.ID)) {
                pContractBankLayout.ID = this.ID;
                pContractBankLayout.Layout = this.Layout;
                pContractBankLayout.LayoutVerso = this.LayoutVerso;
                pContractBankLayout.UseQuery = this.UseQueryLayout;
                pContractBankLayout.Query = this.QueryLayout;
                // There is no else. After Add, control falls through to the same assignments and
                // the Update below, so a first save writes the new row and then updates it with
                // identical values.
                pContractBankLayout.Add();
            }
            pContractBankLayout.Layout = this.Layout;
            pContractBankLayout.LayoutVerso = this.LayoutVerso;
            pContractBankLayout.UseQuery = this.UseQueryLayout;
            pContractBankLayout.Query = this.QueryLayout;
            // For an existing row, this Update is the only write. The four in-memory values are
            // assigned as they are, null included.
            pContractBankLayout.Update();
        }
        /// <summary>
        /// Returns false, leaving the layout properties unchanged, when no layout row exists for
        /// this ID.
        /// </summary>
        public Boolean LoadLayout() {
            ContractBankLayout pContractBankLayout = DbMeldeVel.CreateObject<ContractBankLayout>();
            // When the row exists, all four layout values are replaced from it together; there is
            // no partial load.
            if (!pContractBankLayout.GetByKey(this.ID))
                return false;
            else {
                this.Layout = pContractBankLayout.Layout;
                this.LayoutVerso = pContractBankLayout.LayoutVerso;
                this.UseQueryLayout = pContractBankLayout.UseQuery;
                this.QueryLayout = pContractBankLayout.Query;
                return true;
            }
        }
        /// <summary>
        /// Does nothing when no layout row exists, so it can be called on a contract that never had
        /// one.
        /// </summary>
        public void RemoveLayout() {
            ContractBankLayout pContractBankLayout = DbMeldeVel.CreateObject<ContractBankLayout>();
            if (!pContractBankLayout.GetByKey(this.ID))
                return;
            // The before-remove handler calls this after the child lines are saved as removed, so
            // the layout row goes before the contract row.
            pContractBankLayout.Remove();
        }
        /// <summary>
        /// Throws a plain Exception with a Portuguese message at the first rule that fails. It
        /// returns nothing and changes no field. Only ContractBank_OnBeforeSave calls it, so Add
        /// and Update follow the same rules.
        /// </summary>
        private void Validate() {
            // This check runs first, so an invalid mode is reported before any blank field.
            if (ModeId == BoeModeEnum.None) throw new Exception("A modalidade de cobrança está inválida.");
            // IsNullOrEmpty is the test for most text rules here, so a value made only of spaces
            // passes them. CheckDiscountBoe is the exception.
            if (String.IsNullOrEmpty(Description))
                throw new Exception("O campo [Descrição] não pode ficar em branco.");
            if (String.IsNullOrEmpty(TransferorCode))
                if (CompanyID > 0) {
                    CompanyLocal companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(CompanyID);
                    var pBanck = new Bank(companyLocal.CompanyDb);
                    pBanck.GetByKey(BankKey);
                }
            // Lines already flagged for removal do not count. At least one license that stays must
            // remain after the save.
            if (Licenses.Where(s => s.StateRecord != eState.Remove).IsEmpty())
                throw new Exception("Não há licenças cadastradas.");

            // Accepted, CurrencySimbol and DocumentType are checked only for being present.
            if (String.IsNullOrEmpty(Accepted))
                throw new Exception("O campo [Aceite] está inválido .");
            if (String.IsNullOrEmpty(CurrencySimbol))
                throw new Exception("O campo [Moeda] está inválido .");
            if (String.IsNullOrEmpty(DocumentType))
                throw new Exception("O campo [Tipo de Doc.] está inválido .");
            // Only the None member of IdentifyBoeByType is rejected here.
            if (IdentifyBOEBy == IdentifyBoeByType.None)
                throw new Exception("O campo [Identificar através de] está selecionado com uma opção invalida.");
            // The slip layout, remittance layout, return layout, remittance directory and return
            // directory are checked in that order. With several blanks, the slip layout is the one
            // reported.
            if (String.IsNullOrEmpty(LayoutBOE))
                throw new Exception("O campo [Layout do Boleto] não pode ficar em branco.");
            if (String.IsNullOrEmpty(LayoutRemittance))
                throw new Exception("O campo [Layout de Remessa] não pode ficar em branco.");
            if (String.IsNullOrEmpty(LayoutReturn))
                throw new Exception("O campo [Layout de Retorno] não pode ficar em branco.");
            if (String.IsNullOrEmpty(DirectoryPathOfRemittance))
                throw new Exception("O campo [Directório de Transmissão] não pode ficar em branco.");
            if (String.IsNullOrEmpty(DirectoryPathOfReturn))
                throw new Exception("O campo [Diretório de retorno] não pode ficar em branco.");
            if (String.IsNullOrEmpty(BeginOurNumber))
                throw new Exception("O campo [Início Nosso Número] não pode ficar em branco.");
            if (String.IsNullOrEmpty(EndOurNumber))
                throw new Exception("O campo [Fim Nosso Número] não pode ficar em branco.");
            // The installment field name is required only when interest is enabled and the
            // due-date mode reads from an installment field.
            if (String.IsNullOrEmpty(InstallmentInterestBoeField) && DueDateBoeModeEnum.IsInstallField() && InterestBoeEnabled)
                throw new Exception("O campo [Nome do Campo na Parcela] não pode ficar em branco.");
            if (String.IsNullOrEmpty(NextOurNumber))
                throw new Exception("O campo [Próximo Nosso Número] não pode ficar em branco.");

            // A zero day count is treated as blank, but only when the low/return code is
            // DownReturn. Other codes accept zero.
            if ((int)DiasParaBaixaOuDevolucao == 0 && LowReturnCode == LowReturnCodeType.DownReturn)
                throw new Exception("O campo [Nº de Dias para Baixar / Devolver] não pode ficar em branco.");

            // Checked only while the CSV flag is on. With the flag off, the directory may be empty
            // or still hold an old path.
            if (GerarArquivoCsvEmailClienteRemessa && String.IsNullOrEmpty(DiretorioParaArquivoCsvEmailClienteRemessa))
                throw new Exception($"O campo [{FieldsDescription.DiretorioParaArquivoCsvEmailClienteRemessa}] não pode ficar em branco.");

            // The slots are checked in the order 1, 2, 3, and the first failing slot throws. A bad
            // slot 3 is therefore reported only once slots 1 and 2 pass.
            if (EnableAdvancementDiscount)
            {
                // Percentages are stored as Int32 and widened to decimal only for this check. A
                // fractional percentage cannot be kept in these fields.
                VerifiqueODescontoPorAntecipacao("primeiro campo", AdvDiscountDaysExp1, AdvancementDiscount1Enum, (decimal)AdvDiscountPrcnt1, AdvInstamentUserField1);
                VerifiqueODescontoPorAntecipacao("segundo campo", AdvDiscountDaysExp2, AdvancementDiscount2Enum, (decimal)AdvDiscountPrcnt2, AdvInstamentUserField2);
                VerifiqueODescontoPorAntecipacao("terceiro campo", AdvDiscountDaysExp3, AdvancementDiscount3Enum, (decimal)AdvDiscountPrcnt3, AdvInstamentUserField3);

                // With daily advancement discount on, only the second slot may carry an origin.
                // Slots 1 and 3 must stay None even if their day count is zero.
                if (DescontoPorDiaDeAnteripacao) {
                    // This runs after all three slot checks, so any slot error is reported before
                    // this restriction.
                    if (AdvancementDiscount1Enum != AdvancementDiscountBoeEnum.None || AdvancementDiscount3Enum != AdvancementDiscountBoeEnum.None) {

                        throw new Exception("Para desconto por antecipação diário preencher somente o segundo desconto");
                    }
                }
            }

            if (EnableCenterCost)
            {
                // All five codes are tested with IsNullOrEmpty, so a single code made of spaces
                // satisfies the rule.
                if (String.IsNullOrEmpty(OcrCode) && String.IsNullOrEmpty(OcrCode2) &&
                    String.IsNullOrEmpty(OcrCode3) &&
                    String.IsNullOrEmpty(OcrCode4) &&
                    String.IsNullOrEmpty(OcrCode5))
                    throw new Exception("Deve ser preenchido pelo menos um centro de custo.");
            }

            // Adds no check when DiscountBoeEnabled is false. It runs after the advancement and
            // cost-centre rules, so their errors come first.
            CheckDiscountBoe();
            // Two empty accounts also compare equal, so leaving both blank fails this check.
            if (AccountAccounting == AccountDown)
            {
                throw new Exception("A conta contábil do banco não pode ser a mesma da conta de baixa.");
            }
            // These checks follow CheckDiscountBoe, so a discount error is reported before a
            // beneficiary or tag error.
            if (ChangeBoeBeneficiary && (String.IsNullOrEmpty(IdentificationBoeBeneficiary)))
            {
                throw new Exception("Identificação do Beneficiário do Boleto não pode ser vazia.");
            }
            if (UseTagAddressRecipient && (String.IsNullOrEmpty(TagAddressRecipient)))
            {
                throw new Exception("A tag de endereço de destinátario do boleto não pode ser vazia.");
            }

            // Needed only when a closed installment is handled by creating an advance for the
            // client, because that advance needs an item code.
            if (IsUserDetermineAdvanceForCustomer() && String.IsNullOrEmpty(ItemCodeAdvancementForClient)) {
                throw new Exception("Informe o item que estará presente no adiantamento gerado quando a parcela estiver fechada.");
            }

            // Runs last. A line with an empty CardCode is reported before an empty bank code on
            // the same line, and lines are checked in list order.
            ValidadeCustomersIdBank();
        }

        /// <summary>
        /// Each line must have a partner code and a bank customer code, and the loop stops at the
        /// first line missing either one. Duplicate CardCode values across lines are not checked
        /// here.
        /// </summary>
        private void ValidadeCustomersIdBank() {
            // An empty list is valid. Having no customer bank ids is allowed.
            if (!ContractBankCustomersIdBank.Any()) return;
            foreach (var item in this.ContractBankCustomersIdBank) {
                if (String.IsNullOrEmpty(item.CardCode)) {
                    throw new Exception("O [Parceiro de Negócios] do cadastro de Idenficação dos Clientes no Banco pode estar vazio.");
                }else if (String.IsNullOrEmpty(item.CustomerIdBank))
                {
                    throw new Exception("O [Codigo de Cliente no Banco] do cadastro Idenficação dos Clientes no Banco não pode estar vazio.");
                }
            }
        }

        /// <summary>
        /// daysExp1 receives the day count of whichever slot is being checked, not only slot 1.
        /// nomeDoCampo names that slot in the messages.
        /// </summary>
        private void VerifiqueODescontoPorAntecipacao(string nomeDoCampo, int daysExp1, AdvancementDiscountBoeEnum discountEnum, decimal advDiscountPrcnt, string userFieldName)
                {
                    // A zero day count means this discount slot is unused, so no further check is
                    // made. A negative count throws. Only a positive count reaches the
                    // discount-origin check.
                    if (VerificaDiasDeDesconto(nomeDoCampo, daysExp1)) return;
                    // Reached only for a positive day count. With days 5 and origin
                    // PercentualFixed, a percentage of 0 throws the percentage message. With days
                    // 5 and origin None, the origin message is thrown instead.
                    ValidaDesconto(nomeDoCampo, discountEnum, advDiscountPrcnt, userFieldName);
                }

        /// <summary>
        /// A used slot must name its origin. PortionUser needs an existing installment user field,
        /// PercentualFixed needs a positive percentage, and any other value, None included, throws.
        /// </summary>
        private void ValidaDesconto(string nomeDoCampo, AdvancementDiscountBoeEnum discountEnum, decimal advDiscountPrcnt, string userFieldName) {
            // The switch is on the slot's origin. PortionUser ignores the percentage, and
            // PercentualFixed ignores the field name.
            switch (discountEnum) {
                case AdvancementDiscountBoeEnum.PortionUser:
                    VerifiqueSeOCampoExiste(nomeDoCampo, userFieldName);
                    break;
                case AdvancementDiscountBoeEnum.PercentualFixed:
                    VerifiqueSeOPercentualFoiInformado(nomeDoCampo, advDiscountPrcnt);
                    break;
                default:
                    throw new Exception("[Desconto por Antecipação] A origem do percentual do desconto não foi preenchido.");
            }
        }

        /// <summary>
        /// Returns a flag instead of throwing on zero so that the caller can skip the slot. It is
        /// static because it reads no instance state.
        /// </summary>
        private static bool VerificaDiasDeDesconto(string nomeDoCampo, int daysExp1) {
            // Zero marks the slot as empty. The caller treats true as "skip this slot".
            if (daysExp1 == 0) return true;
            if (daysExp1 < 0) throw new Exception(ConvertExtentions.Fmt("[Desconto por Antecipação] Os dias antes do vencimento do {0} não pode ser menor que zero.", nomeDoCampo));
            return false;
        }

        private static void VerifiqueSeOPercentualFoiInformado(string nomeDoCampo, decimal advDiscountPrcnt) {
            // Zero and negative percentages are both rejected. Any positive integer passes here,
            // with no upper bound.
            if (advDiscountPrcnt <= 0) {
                throw new Exception(ConvertExtentions.Fmt("[Desconto por Antecipação] O percentual do desconto do {0} do desconto não foi preenchido", nomeDoCampo));
            }
        }

        private void VerifiqueSeOCampoExiste(string nomeDoCampo, string userFieldName) {
            // User fields for the advancement discount are looked up on the invoice installment
            // table: the invoice table-name suffix with "6" appended.
            string tableName = (DocumentObjectType.GetTableNameSufix(Obberel.DI.B1.Documents.eDocumentObjectType.oInvoices) + "6");
            // The message carries the field name, the computed table name and the slot name, so a
            // user can see which table was searched.
            if (!ExistField(tableName, userFieldName)) throw new Exception(
                ConvertExtentions.Fmt("[Desconto por Antecipação] Campo de usuário [{0}] não existe na tabela [{1}] para o {2} do desconto ", userFieldName, tableName, nomeDoCampo));
        }

        /// <summary>
        /// Reads CompanyDb from the CompanyLocal keyed by CompanyID. CompanyID must therefore be
        /// set before Validate reaches a PortionUser slot.
        /// </summary>
        private bool ExistField(string tableName, string fieldName) {
            // The company database name is quoted, and on SQL Server a second dot is added, which
            // gives "Db"..CUFD (default schema). On HANA it gives "Db".CUFD.
            string compDbName = "\"" + DbMeldeVel.GetByKey<CompanyLocal>(CompanyID, "Empresa").CompanyDb + "\"";
            if (!Connection.Instance.IsHana) {
                compDbName += ".";
            }
            // A null table or field name becomes empty text before the quotes are doubled.
            string safeTableName = (tableName ?? string.Empty).Replace("'", "''");
            string safeFieldName = (fieldName ?? string.Empty).Replace("'", "''");
            // Counts user-field definitions in the company's CUFD table whose table id matches and
            // whose alias matches the given name. Single quotes are doubled first so a quote in
            // either name stays inside the string literal.
            string sql = "Select Count(1) From " + compDbName + ".CUFD Where \"TableID\" ='" + safeTableName + "'  and \"AliasID\" like '" + safeFieldName + "'";
            // Any non-zero count returns true, so one matching definition and several matching
            // definitions both pass.
            int count = Connection.Instance.SqlExecuteScalar<int>(sql, null);
            return count != 0;
        }

        private void CheckDiscountBoe()
            {
                // With the flag off, DiscountBoePerc and DiscountBoeField are saved unchecked,
                // whatever they hold.
                if (DiscountBoeEnabled)
                {
                    // Only modes that use a percentage are range-checked. 1 to 100 inclusive
                    // passes, so 0.5 or 100.5 throws, while 1 and 100 are accepted.
                    if (this.DiscountBoeModeEnum.HaveToPercent() && (DiscountBoePerc < 1 || DiscountBoePerc > 100))
                        throw new Exception("O desconto deve ser um número percentual maior que 0 e menor que 100.");
                    // Whitespace-only names count as missing here. Most other text checks in this
                    // class accept whitespace.
                    if (this.DiscountBoeModeEnum.HaveToFieldName() && String.IsNullOrWhiteSpace(DiscountBoeField))
                        throw new Exception("O nome do campo de desconto é obrigatório.");
                }
            }
        /// <summary>
        /// Runs after Add and Update. On Add, ID is only known at this point, so every child
        /// collection is re-keyed to it before it is saved.
        /// </summary>
        private void ContractBank_OnAfterSave(Object Sender, TableAdapterEventArgs e) {
            // ID is read after the base Add or Update, so on an insert it holds the generated key.
            // Every child's reference is overwritten with it, even a line that pointed at another
            // contract.
            Companies.ForEach(c => c.ContractBank = ID);
            RemittanceActions.ForEach(c => c.ContractBankID = ID);
            Licenses.ForEach(c => c.ContractBankId = ID);
            ContractBankCustomersIdBank.ForEach(c => c.ContractBank = ID);
            BankDataLines.ForEach(c => c.ContractBank = ID);

            // Each list is saved according to the state of each line, so lines flagged Remove are
            // deleted and the rest are added or updated.
            SaveLines(Companies);
            // These saves run one after another with no try block here. If one SaveLines call
            // throws, the later lists, the layout and the notification step are not reached.
            SaveLines(RemittanceActions);
            SaveLines(Licenses);
            SaveLines(BankDataLines);

            // Layout is saved only if Layout was set. Otherwise the stored layout row is left
            // untouched.
            SaveLayout();
            // Customer bank ids are saved after the layout, unlike the other child lists.
            SaveLines(ContractBankCustomersIdBank);

            // On SQL Server this ensures the company's notification objects exist. On HANA it does
            // nothing.
            UpdateTransNotification();
        }

        private void SaveImageLogo() {
            // A new logo is loaded only when a file name was given and custom images are enabled.
            // Otherwise the stored id is left as it is.
            if (String.IsNullOrWhiteSpace(FileNameForNewImageLogo) || !UseCustomImageForBanks) return;

            // The previous archive is removed before the new one is added, so each contract keeps
            // at most one custom logo.
            ArchiveService.RemoveIfExists(CustomImageForBanksId);

            // If loading or adding the file throws, the previous archive has already been removed
            // and CustomImageForBanksId still holds the old id.
            var image = ArchiveService.LoadFileByPath(FileNameForNewImageLogo);

            image.Add();
            // The archive id is known only after Add, which is why the id is copied here.
            CustomImageForBanksId = image.ID;
        }

        /// <summary>
        /// Runs before both Add and Update. Validate throws first, so none of the normalisations
        /// below and no logo upload happen for an invalid contract.
        /// </summary>
        private void ContractBank_OnBeforeSave(Object Sender, TableAdapterEventArgs e) {
            Validate();
            if (m_CorrespondingBank == null)
                CorrespondingBank = ECorrespondingBank.None.To<int>();

            // The tag is cleared whenever it is switched off, so a stale value is never stored.
            if (!UseTagAddressRecipient)
                TagAddressRecipient = string.Empty;

            // Both message options depend on the bank emitting the slip. They are forced off when
            // it does not, whatever the user chose.
            if (!BankEmitBillOfExchange)
            {
                // Chained assignment: false is first stored in
                // GenerateRemitanceWithMessagesByItauBoeNfse and then, as the value of that
                // assignment, in GerarMensagem7FrenteBoleto.
                GerarMensagem7FrenteBoleto = GenerateRemitanceWithMessagesByItauBoeNfse = false;
            }

            // The logo is stored after validation, so CustomImageForBanksId is set on this record
            // before the row itself is written.
            SaveImageLogo();
        }

        /// <summary>
        /// After a load, every child list is replaced by the database rows for this ID. Unsaved
        /// in-memory changes to them are discarded.
        /// </summary>
        private void ContractBank_OnAfterSelect(Object Sender, TableAdapterEventArgs e) {
            // Each query filters its child table on that type's own contract-reference column, and
            // the names differ: ContractBank, ContractBankID and ContractBankId.
            Companies = DbMeldeVel.GetAll<ContractBankCompany>(new KeyValuePair<string, object>(ContractBankCompany.FieldsName.ContractBank, ID));
            RemittanceActions = DbMeldeVel.GetAll<ContractBankRemittanceAction>(
                new KeyValuePair<string, object>(ContractBankRemittanceAction.FieldsName.ContractBankID, ID));

            Licenses = DbMeldeVel.GetAll<ContractBankLicense>(new KeyValuePair<string, object>(ContractBankLicense.FieldsName.ContractBankId, ID));

            BankDataLines = DbMeldeVel.GetAll<ContractBankData>(new KeyValuePair<string, object>(ContractBankData.FieldsName.ContractBank, ID));

            ContractBankCustomersIdBank = DbMeldeVel.GetAll<ContractBankCustomerIdBank>(new KeyValuePair<string, object>(ContractBankCustomerIdBank.FieldsName.ContractBank, ID));
        }
        /// <summary>
        /// Child lines are flagged Remove and saved before the contract row is deleted, so no rows
        /// point to a missing contract.
        /// </summary>
        private void ContractBank_OnBeforeRemove(Object Sender, TableAdapterEventArgs e) {
            // A fresh log list keeps the removal's log apart from any earlier operation on this
            // instance.
            LogCollection = new List<Log>();
            // SetState flags only the lines held in these lists. A contract whose lists were never
            // filled by a select deletes no child rows through these calls.
            Companies.SetState(eState.Remove);
            RemittanceActions.SetState(eState.Remove);
            Licenses.SetState(eState.Remove);
            ContractBankCustomersIdBank.SetState(eState.Remove);
            BankDataLines.SetState(eState.Remove);

            // Deletion runs in this order: companies, remittance actions, licenses, customer bank
            // ids, bank data lines, then the layout. This differs from the save order, where bank
            // data lines come before the layout and customer ids after it.
            SaveLines(Companies);
            SaveLines(RemittanceActions);
            SaveLines(Licenses);
            SaveLines(ContractBankCustomersIdBank);
            SaveLines(BankDataLines);
            RemoveLayout();
        }
        private void UpdateTransNotification() {
            // Pega o nome da empresa e passa os dados para gerar as tabelas de notificação para o banco SQL
            String sCompanyDb = DbMeldeVel.GetByKey<CompanyLocal>(CompanyID, "Empresa").CompanyDb;
            TransNotificationUpdate transNotificationUpdate = new TransNotificationUpdate();

            // Nothing is created on HANA. On SQL Server the objects are created only if they are
            // missing, so saving again is harmless.
            if (!Connection.Instance.IsHana) {
                transNotificationUpdate.Create(sCompanyDb);
            }
        }

        /// <summary>
        /// True only when a closed installment is left for the user to decide during return
        /// processing.
        /// </summary>
        public bool IsUserDetermineCreditForCustomer()
        {
            // Compares through the enum view, so any other stored number, including one with no
            // named member, gives false.
            return this.InstallmentClosedBehaviorEnum == InstallmentClosedBehaviorEnum.UserDetermineInReturn;
        }

        /// <summary>
        /// True only when a closed installment is turned into an advance for the client. Validate
        /// then requires ItemCodeAdvancementForClient.
        /// </summary>
        public bool IsUserDetermineAdvanceForCustomer()
        {
            return this.InstallmentClosedBehaviorEnum == InstallmentClosedBehaviorEnum.AdvanceForClient;
        }

        /// <summary>
        /// Finds contracts of every company record that shares this company's database name, not
        /// only the given record.
        /// </summary>
        public List<ContractBank> GetByCompany(CompanyLocal companyLocal) {
            // Fetches every CompanyLocal record with the same CompanyDb. Select is deferred, so
            // the id sequence is produced only when the query parameter enumerates it.
            var companiesIds = DbMeldeVel.GetAll<CompanyLocal>(new KeyValuePair<string, object>(CompanyLocal.FieldsName.CompanyDb, companyLocal.CompanyDb)
                ).ToList().Select(x => x.Id);
            TableQuery tableQuery = new TableQuery(this, false);
            // An IN filter on CompanyID. If no company matches, the result depends on how an empty
            // IN list is rendered.
            tableQuery.Where.Add(new QueryParam(m_CompanyID, eCondition.In, companiesIds));

            return FillCollection<ContractBank>(tableQuery, null).ToList();
        }


    }
}
