/*
 * Stores one bank-return occurrence for a payment slip as a single table row: each column is a
 * TableAdapterField, and a typed property reads and writes that field's Value. The constructor
 * binds the adapter to the prefixed table name and hooks four lifecycle events. After a select,
 * the child reason rows are reloaded by the parent ID. After an add or update they are stamped
 * with that ID and saved, and before a remove they are marked removed and saved. GetByKey(int)
 * sets the key before loading, and GetOcurrenceDate picks the settlement date from two date
 * columns according to a stored flag.
 */
#region Using directives

using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.Framework;
using System;
using System.Collections.Generic;
using System.Data;

#endregion

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    /// <summary>
    /// One bank-return occurrence for a payment slip. It has a single table row and owns a list of
    /// ReturnBankOcurrenceReason child rows. The children are linked through ReturnOfBankOccId and
    /// are loaded, saved and deleted together with the parent by the event handlers wired up in the
    /// constructor.
    /// </summary>
    public class ReturnBankOcurrence : TableAdapter
    {

        /// <summary>
        /// TableNameOld is declared next to TableName, but the constructor always binds this class
        /// to TableName only.
        /// </summary>
        public struct Definition
        {
            /// <summary>
            /// The physical table name gets the common prefix from DataBaseConstants, so the string
            /// here is the name without that prefix.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ReturnBankOcurrence");
            /// <summary>
            /// Built with the same prefix helper as TableName, so a change to the prefix changes
            /// both names together.
            /// </summary>
            public static readonly string TableNameOld = DataBaseConstants.PrefixoDeTabela("OccurrenceBillOfExchange");
        }

        /// <summary>
        /// These strings are the column names in the table. Changing one renames the column the
        /// field maps to, so stored data would no longer be read into it.
        /// </summary>
        public struct FieldsName
        {
            /// <summary>
            /// Each string here is passed as the first argument to the matching m_ field further
            /// down. The property name and the column name are the same for every entry except
            /// BoeDueDate.
            /// </summary>
            public static readonly string ID = "ID";
            public static readonly string Status = "Status";
            public static readonly string Situation = "Situation";
            public static readonly string ReturnOfBank = "ReturnOfBank";
            public static readonly string OccurrenceCode = "OccurrenceCode";
            public static readonly string OccurrenceDate = "OccurrenceDate";
            public static readonly string CreditDate = "CreditDate";
            public static readonly string Bank = "Bank";
            public static readonly string Branch = "Branch";
            public static readonly string BillOfExchange = "BillOfExchange";
            public static readonly string Payment = "Payment";
            public static readonly string TransferorCode = "TransferorCode";
            public static readonly string BankPurse = "BankPurse";
            public static readonly string AccountAccounting = "AccountAccounting";
            public static readonly string OurNumber = "OurNumber";
            public static readonly string ControlNumber = "ControlNumber";
            public static readonly string DocumentNumber = "DocumentNumber";
            public static readonly string ValueCredit = "ValueCredit";
            public static readonly string ValueDiscount = "ValueDiscount";
            public static readonly string ValueInterest = "ValueInterest";
            public static readonly string ValueFine = "ValueFine";
            public static readonly string OtherIncreases = "OtherIncreases";
            public static readonly string ValuePaid = "ValuePaid";
            public static readonly string LowInRegistry = "LowInRegistry";
            public static readonly string CollectionRate = "CollectionRate";
            public static readonly string ValueRelease = "ValueRelease";
            public static readonly string ValueTax = "ValueTax";
            public static readonly string ValueIOF = "ValueIOF";
            public static readonly string Identified = "Identified";
            public static readonly string Manual = "Manual";
            public static readonly string ModeId = "ModeId";
            public static readonly string ModeIdPrev = "ModeIdPrev";
            public static readonly string TypeCollect = "TypeCollect";
            public static readonly string TypeCollectPrev = "TypeCollectPrev";
            public static readonly string InstallmentClosed = "InstallmentClosed";
            public static readonly string CreateCreditCustomer = "CreateCreditCustomer";
            public static readonly string CreateAdvanceCostumer = "CreateAdvanceCostumer";
            public static readonly string UseCreditDateForPay = "UseCreditDateForPay";
            public static readonly string NotDownloadBoeWithoutPayment = "NotDownloadBoeWithoutPayment";
            public static readonly string ValueOfBoeDiffOfReturn = "ValueOfBoeDiffOfReturn";
            public static readonly string PayDocEntry = "PayDocEntry";
            public static readonly string IsInstGrouped = "IsInstGrouped";
            public static readonly string Divergence = "Divergence";
            public static readonly string DocType = "DocType";
            public static readonly string DocEntry = "DocEntry";
            public static readonly string Document = "Document";
            public static readonly string InstallmentId = "InstallmentId";
            public static readonly string CompanyId = "CompanyId";
            public static readonly string CardCode = "CardCode";
            public static readonly string CardName = "CardName";
            public static readonly string IsProcessed = "IsProcessed";
            public static readonly string Description = "Description";
            /// <summary>
            /// The member is BoeDueDate but the column is DueDate, so any query or filter that
            /// names the column must use DueDate and not the member name.
            /// </summary>
            public static readonly string BoeDueDate = "DueDate";
            public static readonly string AdvanceDocEntry = "AdvanceDocEntry";
            public static readonly string Uf = "Uf";
            public static readonly string LogDoProcessamento = "LogDoProcessamento";
            public static readonly string QrCodePix = "QrCodePix";
            public static readonly string LinkUrlPix = "LinkUrlPix";
            public static readonly string TxIdPix = "TxIdPix";
            /// <summary>
            /// The column names from here down are Portuguese, while the ones above are English.
            /// Both kinds are used exactly as written, so none of them may be translated or
            /// re-cased without renaming the stored column.
            /// </summary>
            public static readonly string OcorrenciaNome = "OcorrenciaNome";
            public static readonly string ValorAbatimento = "ValorAbatimento";
            public static readonly string DataVencimentoTitulo = "DataVencimentoTitulo";
            public static readonly string CodigoLcmDespesasCartorio = "CodigoLcmDespesasCartorio";
            public static readonly string NossoNumeroCorrespondente = "NossoNumeroCorrespondente";
            public static readonly string CancelarAbatimento = "CancelarAbatimento";
            public static readonly string NaoAtualizarDadosCobranca = "NaoAtualizarDadosCobranca";


        }

        /// <summary>
        /// The captions shown for each field. They are passed to each TableAdapterField next to the
        /// column name, and changing them does not change the stored data.
        /// </summary>
        public struct FieldsDescription
        {
            /// <summary>
            /// Each caption pairs with the FieldsName entry of the same member name, and the two go
            /// into one TableAdapterField together. A member added to one struct therefore needs
            /// its twin in the other, or the field declaration will not compile.
            /// </summary>
            public static readonly string ID = "Código";
            public static readonly string Status = "Status";
            public static readonly string Situation = "Situação";
            public static readonly string ReturnOfBank = "Retorno";
            public static readonly string OccurrenceCode = "Ocorrência";
            public static readonly string OccurrenceDate = "Data";
            public static readonly string CreditDate = "Data de Crédito";
            public static readonly string Bank = "Banco";
            public static readonly string Branch = "Agência";
            public static readonly string BillOfExchange = "Boleto";
            public static readonly string Payment = "Pago";
            public static readonly string TransferorCode = "Código Cedente";
            public static readonly string BankPurse = "Carteira";
            public static readonly string AccountAccounting = "Conta Bancária";
            public static readonly string OurNumber = "Nosso Número";
            public static readonly string ControlNumber = "Número de Controle";
            public static readonly string DocumentNumber = "Documento";
            public static readonly string ValueCredit = "Valor de Crédito";
            public static readonly string ValueDiscount = "Desconto";
            public static readonly string ValueInterest = "Juros";
            public static readonly string ValueFine = "Multa";
            public static readonly string OtherIncreases = "Outras Taxas";
            public static readonly string ValuePaid = "Valor Pago";
            public static readonly string LowInRegistry = "Baixa em Cartório";
            public static readonly string CollectionRate = "Taxa Bancária";
            public static readonly string ValueRelease = "Valor de Lançamento";
            public static readonly string ValueTax = "Juros do Desconto";
            public static readonly string ValueIOF = "IOF do Desconto";
            public static readonly string Identified = "Identificado";
            public static readonly string Manual = "Manual";
            public static readonly string ModeId = "Modalidade";
            public static readonly string ModeIdPrev = "Modalidade Ant.";
            public static readonly string TypeCollect = "Tipo de Cobrança";
            public static readonly string TypeCollectPrev = "Tipo de Cobrança Anterior";
            public static readonly string InstallmentClosed = "Parcela fechada?";
            public static readonly string CreateCreditCustomer = "Credito para o Cliente?";
            public static readonly string CreateAdvanceCostumer = "Adiantamento para o Cliente?";
            public static readonly string UseCreditDateForPay = "Usar data de crédito para baixa ?";
            /// <summary>
            /// Long captions like this one are only labels; the column they pair with is a single
            /// boolean flag.
            /// </summary>
            public static readonly string NotDownloadBoeWithoutPayment = "Não processar título com ocorrencia de baixa sem pagamento";
            public static readonly string ValueOfBoeDiffOfReturn = "Valor do boleto diverge do valor do retorno bancário";
            public static readonly string PayDocEntry = "Código do Contas a Receber";
            public static readonly string IsInstGrouped = "Parcelas Agrupadas";
            public static readonly string Divergence = "Divergência";
            public static readonly string DocType = "Tipo de Documento";
            public static readonly string DocEntry = "Nº Documento";
            public static readonly string Document = "Serial da NF";
            public static readonly string InstallmentId = "Parcela";
            public static readonly string CompanyId = "Empresa de Origem";
            public static readonly string CardCode = "Codigo do PN";
            public static readonly string CardName = "Nome do Parceiro";
            public static readonly string IsProcessed = "Processado";
            public static readonly string Description = "Descrição da Ocorrência";
            public static readonly string BoeDueDate = "Vencimento";
            public static readonly string AdvanceDocEntry = "Código do Adiantamento";
            public static readonly string Uf = "Uf";
            public static readonly string LogDoProcessamento = "Log do Processamento";
            public static readonly string QrCodePix = "QR Code PIX";
            public static readonly string LinkUrlPix = "Link Url / Chave PIX";
            public static readonly string TxIdPix = "Identificação QR Code PIX (TxId)";
            public static readonly string OcorrenciaNome = "Nome da Ocorrência";
            public static readonly string ValorAbatimento = "Valor do Abatimento";
            public static readonly string DataVencimentoTitulo = "Data Vencimento Título";
            public static readonly string CodigoLcmDespesasCartorio = "Cód.Despesas Cartório";
            public static readonly string NossoNumeroCorrespondente = "Nosso Número Correspondente";
            public static readonly string CancelarAbatimento = "Cancelar Abatimento";
            public static readonly string NaoAtualizarDadosCobranca = "NaoAtualizarDadosCobranca";

        }

        /// <summary>
        /// The ID field is the table key. The extra constructor arguments mark it as the key and
        /// let it be generated. GetByKey and the reason link both depend on this value.
        /// </summary>
        private readonly TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, DbType.Int32, 11, 0, true, true);

        /// <summary>
        /// Int32 column holding the return this occurrence belongs to. Unlike m_ID, it is built
        /// without the two trailing flags, so it is an ordinary column and not the key.
        /// </summary>
        private readonly TableAdapterField
            m_ReturnOfBank = new TableAdapterField(FieldsName.ReturnOfBank, FieldsDescription.ReturnOfBank,
                DbType.Int32);

        /// <summary>
        /// Stored as an int; the Status property converts it to and from BoeStatusEnum at each read
        /// and write.
        /// </summary>
        private readonly TableAdapterField m_Status = new TableAdapterField(FieldsName.Status, FieldsDescription.Status,
            DbType.Int32);

        /// <summary>
        /// Situation stays a plain int, with no enum view in this class, unlike Status and ModeId.
        /// </summary>
        private readonly TableAdapterField m_Situation = new TableAdapterField(FieldsName.Situation,
            FieldsDescription.Situation, DbType.Int32);

        /// <summary>
        /// OccurrenceCode is the raw event code as an int. Nothing here derives OcorrenciaNome or
        /// Description from it, so the three are set separately.
        /// </summary>
        private readonly TableAdapterField m_OccurrenceCode =
            new TableAdapterField(FieldsName.OccurrenceCode, FieldsDescription.OccurrenceCode, DbType.Int32);

        /// <summary>
        /// This date is the fallback in GetOcurrenceDate and is returned whenever
        /// UseCreditDateForPay is off.
        /// </summary>
        private readonly TableAdapterField m_OccurrenceDate =
            new TableAdapterField(FieldsName.OccurrenceDate, FieldsDescription.OccurrenceDate, DbType.DateTime);

        /// <summary>
        /// Read by GetOcurrenceDate only when UseCreditDateForPay is on; otherwise its value has no
        /// effect on the settlement date.
        /// </summary>
        private readonly TableAdapterField m_CreditDate = new TableAdapterField(FieldsName.CreditDate,
            FieldsDescription.CreditDate, DbType.DateTime);

        /// <summary>
        /// String fields take a maximum length as the third argument. Values must fit it: for
        /// example, Uf takes 2 characters and QrCodePix up to 4000.
        /// </summary>
        private readonly TableAdapterField m_Bank = new TableAdapterField(FieldsName.Bank, FieldsDescription.Bank, 30);
        /// <summary>
        /// Branch allows 50 characters while Bank allows only 30, so a branch text that fits here
        /// may not fit the bank column.
        /// </summary>
        private readonly TableAdapterField m_Branch = new TableAdapterField(FieldsName.Branch, FieldsDescription.Branch, 50);

        /// <summary>
        /// Int32 reference kept apart from the string columns OurNumber and DocumentNumber; nothing
        /// in this class checks that they agree.
        /// </summary>
        private readonly TableAdapterField m_BillOfExchange = new TableAdapterField(FieldsName.BillOfExchange,
            FieldsDescription.BillOfExchange, DbType.Int32);

        private readonly TableAdapterField m_Payment = new TableAdapterField(FieldsName.Payment, FieldsDescription.Payment,
            DbType.Boolean);

        /// <summary>
        /// TransferorCode, BankPurse, AccountAccounting and OurNumber all share the same
        /// 60-character limit.
        /// </summary>
        private readonly TableAdapterField m_TransferorCode = new TableAdapterField(FieldsName.TransferorCode,
            FieldsDescription.TransferorCode, 60);

        private readonly TableAdapterField m_BankPurse =
            new TableAdapterField(FieldsName.BankPurse, FieldsDescription.BankPurse, 60);

        private readonly TableAdapterField m_AccountAccounting =
            new TableAdapterField(FieldsName.AccountAccounting, FieldsDescription.AccountAccounting, 60);

        private readonly TableAdapterField m_OurNumber =
            new TableAdapterField(FieldsName.OurNumber, FieldsDescription.OurNumber, 60);

        /// <summary>
        /// ControlNumber allows 100 characters, the widest of the identifier strings around it.
        /// </summary>
        private readonly TableAdapterField m_ControlNumber = new TableAdapterField(FieldsName.ControlNumber,
            FieldsDescription.ControlNumber, 100);

        /// <summary>
        /// Only 20 characters, much narrower than the 60-character number fields above.
        /// </summary>
        private readonly TableAdapterField m_DocumentNumber = new TableAdapterField(FieldsName.DocumentNumber,
            FieldsDescription.DocumentNumber, 20);

        /// <summary>
        /// The money and rate columns from here on are DbType.Decimal and map to decimal
        /// properties. None of them is computed from another in this class, so each must be set on
        /// its own.
        /// </summary>
        private readonly TableAdapterField m_ValueCredit = new TableAdapterField(FieldsName.ValueCredit,
            FieldsDescription.ValueCredit, DbType.Decimal);

        private readonly TableAdapterField m_ValueDiscount =
            new TableAdapterField(FieldsName.ValueDiscount, FieldsDescription.ValueDiscount, DbType.Decimal);

        private readonly TableAdapterField m_ValueInterest =
            new TableAdapterField(FieldsName.ValueInterest, FieldsDescription.ValueInterest, DbType.Decimal);

        private readonly TableAdapterField m_ValueFine =
            new TableAdapterField(FieldsName.ValueFine, FieldsDescription.ValueFine, DbType.Decimal);

        private readonly TableAdapterField m_OtherIncreases =
            new TableAdapterField(FieldsName.OtherIncreases, FieldsDescription.OtherIncreases, DbType.Decimal);

        private readonly TableAdapterField m_ValuePaid =
            new TableAdapterField(FieldsName.ValuePaid, FieldsDescription.ValuePaid, DbType.Decimal);

        /// <summary>
        /// Declared among the money fields and typed Decimal like them, even though its property
        /// sits near Status in the property list.
        /// </summary>
        private readonly TableAdapterField m_LowInRegistry =
            new TableAdapterField(FieldsName.LowInRegistry, FieldsDescription.LowInRegistry, DbType.Decimal);

        private readonly TableAdapterField m_CollectionRate =
            new TableAdapterField(FieldsName.CollectionRate, FieldsDescription.CollectionRate, DbType.Decimal);

        private readonly TableAdapterField m_ValueRelease =
            new TableAdapterField(FieldsName.ValueRelease, FieldsDescription.ValueRelease, DbType.Decimal);

        private readonly TableAdapterField m_ValueTax =
            new TableAdapterField(FieldsName.ValueTax, FieldsDescription.ValueTax, DbType.Decimal);

        private readonly TableAdapterField m_ValueIOF =
            new TableAdapterField(FieldsName.ValueIOF, FieldsDescription.ValueIOF, DbType.Decimal);

        /// <summary>
        /// Identified and Manual are plain stored booleans; no handler in this class reads or
        /// changes them.
        /// </summary>
        private readonly TableAdapterField
            m_Identified = new TableAdapterField(FieldsName.Identified, FieldsDescription.Identified, DbType.Boolean);

        private readonly TableAdapterField m_Manual =
            new TableAdapterField(FieldsName.Manual, FieldsDescription.Manual, DbType.Boolean);

        /// <summary>
        /// Backs two properties, ModeId and ModeEnum, which both read and write this one field.
        /// </summary>
        private readonly TableAdapterField m_ModeId = new TableAdapterField(FieldsName.ModeId, FieldsDescription.ModeId,
            DbType.Int32);

        /// <summary>
        /// Backs ModeIdPrev and ModeEnumPrev in the same way, holding the prior mode next to the
        /// current one.
        /// </summary>
        private readonly TableAdapterField m_ModeIdPrev = new TableAdapterField(FieldsName.ModeIdPrev,
            FieldsDescription.ModeIdPrev, DbType.Int32);

        /// <summary>
        /// The current and previous collection types are 20-character strings, mirroring the ModeId
        /// and ModeIdPrev pair of ints.
        /// </summary>
        private readonly TableAdapterField m_TypeCollect = new TableAdapterField(FieldsName.TypeCollect,
            FieldsDescription.TypeCollect, 20);
        private readonly TableAdapterField m_TypeCollectPrev = new TableAdapterField(FieldsName.TypeCollectPrev,
            FieldsDescription.TypeCollectPrev, 20);

        private readonly TableAdapterField m_InstallmentClosed = new TableAdapterField(FieldsName.InstallmentClosed,
            FieldsDescription.InstallmentClosed, DbType.Boolean);

        private readonly TableAdapterField m_CreateCreditCustomer = new TableAdapterField(FieldsName.CreateCreditCustomer,
            FieldsDescription.CreateCreditCustomer, DbType.Boolean);

        private readonly TableAdapterField m_CreateAdvanceCostumer = new TableAdapterField(FieldsName.CreateAdvanceCostumer,
            FieldsDescription.CreateAdvanceCostumer, DbType.Boolean);

        /// <summary>
        /// This flag alone switches GetOcurrenceDate between OccurrenceDate and CreditDate.
        /// </summary>
        private readonly TableAdapterField m_UseCreditDateForPay = new TableAdapterField(FieldsName.UseCreditDateForPay,
            FieldsDescription.UseCreditDateForPay, DbType.Boolean);

        private readonly TableAdapterField
            m_NotDownloadBoeWithoutPayment = new TableAdapterField(FieldsName.NotDownloadBoeWithoutPayment,
                FieldsDescription.NotDownloadBoeWithoutPayment, DbType.Boolean);

        private readonly TableAdapterField m_ValueOfBoeDiffOfReturn = new TableAdapterField(FieldsName.ValueOfBoeDiffOfReturn,
            FieldsDescription.ValueOfBoeDiffOfReturn, DbType.Boolean);

        /// <summary>
        /// PayDocEntry and AdvanceDocEntry are both Int32 references, but only AdvanceDocEntry is
        /// exposed through a nullable property.
        /// </summary>
        private readonly TableAdapterField m_PayDocEntry = new TableAdapterField(FieldsName.PayDocEntry,
            FieldsDescription.PayDocEntry, DbType.Int32);

        private readonly TableAdapterField
            m_IsInstGrouped = new TableAdapterField(FieldsName.IsInstGrouped, FieldsDescription.IsInstGrouped, DbType.Boolean);

        /// <summary>
        /// Free text up to 100 characters, kept separate from the ValueOfBoeDiffOfReturn boolean;
        /// nothing here sets one from the other.
        /// </summary>
        private readonly TableAdapterField m_Divergence = new TableAdapterField(FieldsName.Divergence,
            FieldsDescription.Divergence, 100);

        /// <summary>
        /// Stored as Int32 and exposed through BoeDocTypeEnum by the DocType property.
        /// </summary>
        private readonly TableAdapterField m_DocType =
            new TableAdapterField(FieldsName.DocType, FieldsDescription.DocType, DbType.Int32);

        private readonly TableAdapterField
            m_DocEntry = new TableAdapterField(FieldsName.DocEntry, FieldsDescription.DocEntry, DbType.Int32);

        /// <summary>
        /// Document is a 10-character string, while DocEntry beside it is an Int32, so they cannot
        /// hold the same values.
        /// </summary>
        private readonly TableAdapterField m_Document =
            new TableAdapterField(FieldsName.Document, FieldsDescription.Document, 10);

        private readonly TableAdapterField m_InstallmentId = new TableAdapterField(FieldsName.InstallmentId,
            FieldsDescription.InstallmentId, DbType.Int32);

        private readonly TableAdapterField m_CompanyId = new TableAdapterField(FieldsName.CompanyId,
            FieldsDescription.CompanyId, DbType.Int32);

        /// <summary>
        /// CardCode allows 15 characters, while CardName below allows 100.
        /// </summary>
        private readonly TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode,
            FieldsDescription.CardCode, 15);

        private readonly TableAdapterField m_CardName = new TableAdapterField(FieldsName.CardName,
            FieldsDescription.CardName, 100);

        private readonly TableAdapterField m_IsProcessed =
            new TableAdapterField(FieldsName.IsProcessed, FieldsDescription.IsProcessed, DbType.Boolean);

        /// <summary>
        /// Description allows 400 characters; the shorter OcorrenciaNome further down holds up to
        /// 100.
        /// </summary>
        private readonly TableAdapterField m_Description = new TableAdapterField(FieldsName.Description,
            FieldsDescription.Description, 400);

        private readonly TableAdapterField m_BoeDueDate = new TableAdapterField(FieldsName.BoeDueDate,
            FieldsDescription.BoeDueDate, DbType.DateTime);

        private readonly TableAdapterField m_AdvanceDocEntry = new TableAdapterField(FieldsName.AdvanceDocEntry,
            FieldsDescription.AdvanceDocEntry, DbType.Int32);

        /// <summary>
        /// Exactly the width of a two-letter code, so any longer input does not fit the declared
        /// length.
        /// </summary>
        private readonly TableAdapterField m_Uf = new TableAdapterField(FieldsName.Uf, FieldsDescription.Uf, 2);

        /// <summary>
        /// Log text is capped at 500 characters, so a longer processing log does not fit the
        /// declared length.
        /// </summary>
        private readonly TableAdapterField m_LogDoProcessamento = new TableAdapterField(FieldsName.LogDoProcessamento,
            FieldsDescription.LogDoProcessamento, 500);

        /// <summary>
        /// QrCodePix, LinkUrlPix and TxIdPix hold Pix data as strings of up to 4000, 500 and 100
        /// characters.
        /// </summary>
        private readonly TableAdapterField m_QrCodePix = new TableAdapterField(FieldsName.QrCodePix,
            FieldsDescription.QrCodePix, 4000);

        private readonly TableAdapterField m_LinkUrlPix = new TableAdapterField(FieldsName.LinkUrlPix,
            FieldsDescription.LinkUrlPix, 500);

        private readonly TableAdapterField m_TxIdPix = new TableAdapterField(FieldsName.TxIdPix, FieldsDescription.TxIdPix,
            100);

        private readonly TableAdapterField m_OcorrenciaNome = new TableAdapterField(FieldsName.OcorrenciaNome,
            FieldsDescription.OcorrenciaNome, 100);

        /// <summary>
        /// A decimal money column like the English-named ones, set and read without any calculation
        /// in this class.
        /// </summary>
        private readonly TableAdapterField m_ValorAbatimento = new TableAdapterField(FieldsName.ValorAbatimento,
            FieldsDescription.ValorAbatimento, DbType.Decimal);

        private readonly TableAdapterField m_DataVencimentoTitulo = new TableAdapterField(FieldsName.DataVencimentoTitulo,
            FieldsDescription.DataVencimentoTitulo, DbType.DateTime);

        /// <summary>
        /// Int32 code column, typed the same way as PayDocEntry and DocEntry.
        /// </summary>
        private readonly TableAdapterField m_CodigoLcmDespesasCartorio = new TableAdapterField(
            FieldsName.CodigoLcmDespesasCartorio, FieldsDescription.CodigoLcmDespesasCartorio, DbType.Int32);

        private readonly TableAdapterField m_NossoNumeroCorrespondente = new TableAdapterField(
            FieldsName.NossoNumeroCorrespondente, FieldsDescription.NossoNumeroCorrespondente, 100);

        private readonly TableAdapterField m_CancelarAbatimento = new TableAdapterField(FieldsName.CancelarAbatimento,
            FieldsDescription.CancelarAbatimento, DbType.Boolean);

        private readonly TableAdapterField m_NaoAtualizarDadosCobranca = new TableAdapterField(
            FieldsName.NaoAtualizarDadosCobranca, FieldsDescription.NaoAtualizarDadosCobranca, DbType.Boolean);

        /// <summary>
        /// The handlers are attached here so every instance keeps its reasons in step with its own
        /// add, update, select and remove. Reasons starts as an empty list, so the save and remove
        /// handlers can iterate it without a null check, even before any select.
        /// </summary>
        public ReturnBankOcurrence() : base(Definition.TableName, false)
        {
            // Add and update share one handler, because both must stamp the reasons with the ID
            // and save them once the parent row is written.
            OnAfterAdd += OccurrenceBillOfExchange_OnAfterSave;
            OnAfterUpdate += OccurrenceBillOfExchange_OnAfterSave;
            // Hooking select means every successful load, including GetByKey, replaces Reasons
            // with the rows stored for the loaded ID.
            OnAfterSelect += ReturnBankOcurrence_OnAfterSelect;
            // Hooked before remove and not after, so the child rows are handled while the parent
            // ID still names an existing row.
            OnBeforeRemove += ReturnBankOcurrence_OnBeforeRemove;

            Reasons = new List<ReturnBankOcurrenceReason>();
        }

        /// <summary>
        /// ID is the value GetByKey(int) sets before loading, and the reason handlers read it to
        /// filter and link the child rows.
        /// </summary>
        public int ID
        {
            set => m_ID.Value = value;
            get => m_ID.GetInt32();
        }

        /// <summary>
        /// An int cast to an enum is not checked, so a stored number with no BoeStatusEnum member
        /// still comes back as that number.
        /// </summary>
        public BoeStatusEnum Status
        {
            set => m_Status.Value = (int)value;
            get => (BoeStatusEnum)m_Status.GetInt32();
        }

        /// <summary>
        /// Plain decimal passthrough; the property does no rounding or range check.
        /// </summary>
        public decimal LowInRegistry
        {
            set => m_LowInRegistry.Value = value;
            get => m_LowInRegistry.GetDecimal();
        }

        public int Situation
        {
            set => m_Situation.Value = value;
            get => m_Situation.GetInt32();
        }

        /// <summary>
        /// Holds the parent return's id; nothing here checks that the row it names exists.
        /// </summary>
        public int ReturnOfBank
        {
            set => m_ReturnOfBank.Value = value;
            get => m_ReturnOfBank.GetInt32();
        }

        public int OccurrenceCode
        {
            set => m_OccurrenceCode.Value = value;
            get => m_OccurrenceCode.GetInt32();
        }

        /// <summary>
        /// GetOcurrenceDate always returns this value when UseCreditDateForPay is off.
        /// </summary>
        public DateTime OccurrenceDate
        {
            set => m_OccurrenceDate.Value = value;
            get => m_OccurrenceDate.GetDateTime();
        }

        /// <summary>
        /// Used as the settlement date only when the flag is on and this value is not
        /// DateTime.MinValue.
        /// </summary>
        public DateTime CreditDate
        {
            set => m_CreditDate.Value = value;
            get => m_CreditDate.GetDateTime();
        }

        /// <summary>
        /// String properties pass values straight to the field, so the only length limits are the
        /// ones given in the field declarations.
        /// </summary>
        public string Bank
        {
            set => m_Bank.Value = value;
            get => m_Bank.GetString();
        }

        public string Branch
        {
            set => m_Branch.Value = value;
            get => m_Branch.GetString();
        }

        public int BillOfExchange
        {
            set => m_BillOfExchange.Value = value;
            get => m_BillOfExchange.GetInt32();
        }

        /// <summary>
        /// Payment is a stored flag and is not derived from ValuePaid or ValueCredit.
        /// </summary>
        public bool Payment
        {
            set => m_Payment.Value = value;
            get => m_Payment.GetBool();
        }

        public string TransferorCode
        {
            set => m_TransferorCode.Value = value;
            get => m_TransferorCode.GetString();
        }

        public string BankPurse
        {
            set => m_BankPurse.Value = value;
            get => m_BankPurse.GetString();
        }

        public string AccountAccounting
        {
            set => m_AccountAccounting.Value = value;
            get => m_AccountAccounting.GetString();
        }

        public string OurNumber
        {
            set => m_OurNumber.Value = value;
            get => m_OurNumber.GetString();
        }

        public string ControlNumber
        {
            set => m_ControlNumber.Value = value;
            get => m_ControlNumber.GetString();
        }

        public string DocumentNumber
        {
            set => m_DocumentNumber.Value = value;
            get => m_DocumentNumber.GetString();
        }

        /// <summary>
        /// Each money property stores exactly what is set. ValuePaid, for example, is not summed
        /// from interest, fine or discount anywhere in this class.
        /// </summary>
        public decimal ValueCredit
        {
            set => m_ValueCredit.Value = value;
            get => m_ValueCredit.GetDecimal();
        }

        public decimal ValueDiscount
        {
            set => m_ValueDiscount.Value = value;
            get => m_ValueDiscount.GetDecimal();
        }

        public decimal ValueInterest
        {
            set => m_ValueInterest.Value = value;
            get => m_ValueInterest.GetDecimal();
        }

        public decimal ValueFine
        {
            set => m_ValueFine.Value = value;
            get => m_ValueFine.GetDecimal();
        }

        public decimal OtherIncreases
        {
            set => m_OtherIncreases.Value = value;
            get => m_OtherIncreases.GetDecimal();
        }

        public decimal ValuePaid
        {
            set => m_ValuePaid.Value = value;
            get => m_ValuePaid.GetDecimal();
        }

        public decimal CollectionRate
        {
            set => m_CollectionRate.Value = value;
            get => m_CollectionRate.GetDecimal();
        }

        public decimal ValueRelease
        {
            set => m_ValueRelease.Value = value;
            get => m_ValueRelease.GetDecimal();
        }

        public decimal ValueTax
        {
            set => m_ValueTax.Value = value;
            get => m_ValueTax.GetDecimal();
        }

        public decimal ValueIOF
        {
            set => m_ValueIOF.Value = value;
            get => m_ValueIOF.GetDecimal();
        }

        public bool Identified
        {
            set => m_Identified.Value = value;
            get => m_Identified.GetBool();
        }

        public bool Manual
        {
            set => m_Manual.Value = value;
            get => m_Manual.GetBool();
        }

        /// <summary>
        /// Writing ModeId also changes what ModeEnum returns, since both go through m_ModeId.
        /// </summary>
        public int ModeId
        {
            set => m_ModeId.Value = value;
            get => m_ModeId.GetInt32();
        }

        /// <summary>
        /// A typed view over the same ModeId column. Setting it writes ModeId, so the two can never
        /// hold different values.
        /// </summary>
        public BoeModeEnum ModeEnum
        {
            set => ModeId = value.To<int>();
            // Cast back from the int without a range check, so a stored mode with no enum member
            // still yields that number.
            get => (BoeModeEnum)ModeId;
        }

        /// <summary>
        /// Previous mode. Nothing here copies ModeId into it when the mode changes, so callers set
        /// it themselves.
        /// </summary>
        public int ModeIdPrev
        {
            set => m_ModeIdPrev.Value = value;
            get => m_ModeIdPrev.GetInt32();
        }

        /// <summary>
        /// Same as ModeEnum, but for the previous mode stored in ModeIdPrev.
        /// </summary>
        public BoeModeEnum ModeEnumPrev
        {
            set => ModeIdPrev = value.To<int>();
            get => (BoeModeEnum)ModeIdPrev;
        }

        /// <summary>
        /// TypeCollect and TypeCollectPrev are set independently; no code here moves the current
        /// value into the previous one.
        /// </summary>
        public string TypeCollect
        {
            set => m_TypeCollect.Value = value;
            get => m_TypeCollect.GetString();
        }

        public string TypeCollectPrev
        {
            set => m_TypeCollectPrev.Value = value;
            get => m_TypeCollectPrev.GetString();
        }

        public bool InstallmentClosed
        {
            set => m_InstallmentClosed.Value = value;
            get => m_InstallmentClosed.GetBoolean();
        }

        public bool CreateCreditCustomer
        {
            set => m_CreateCreditCustomer.Value = value;
            get => m_CreateCreditCustomer.GetBoolean();
        }

        public bool CreateAdvanceCostumer
        {
            set => m_CreateAdvanceCostumer.Value = value;
            get => m_CreateAdvanceCostumer.GetBoolean();
        }

        public bool UseCreditDateForPay
        {
            set => m_UseCreditDateForPay.Value = value;
            get => m_UseCreditDateForPay.GetBoolean();
        }

        public bool NotDownloadBoeWithoutPayment
        {
            set => m_NotDownloadBoeWithoutPayment.Value = value;
            get => m_NotDownloadBoeWithoutPayment.GetBoolean();
        }

        public bool ValueOfBoeDiffOfReturn
        {
            set => m_ValueOfBoeDiffOfReturn.Value = value;
            get => m_ValueOfBoeDiffOfReturn.GetBoolean();
        }

        /// <summary>
        /// Not a column. It is kept in step with the database only by the select, save and remove
        /// handlers, so edits to it are written only when the occurrence itself is added, updated
        /// or removed.
        /// </summary>
        public List<ReturnBankOcurrenceReason> Reasons { get; set; }

        public int PayDocEntry
        {
            set => m_PayDocEntry.Value = value;
            get => m_PayDocEntry.GetInt32();
        }

        public bool IsInstGrouped
        {
            set => m_IsInstGrouped.Value = value;
            get => m_IsInstGrouped.GetBoolean();
        }
        public string Divergence
        {
            set => m_Divergence.Value = value;
            get => m_Divergence.GetString();
        }

        /// <summary>
        /// Writes the enum's numeric value through To&lt;int&gt;() and reads it back with a cast,
        /// so the column holds the number and not the member name.
        /// </summary>
        public BoeDocTypeEnum DocType
        {
            set => m_DocType.Value = value.To<int>();
            get => (BoeDocTypeEnum)m_DocType.GetInt32();
        }

        public int DocEntry
        {
            set => m_DocEntry.Value = value;
            get => m_DocEntry.GetInt32();
        }

        public string Document
        {
            set => m_Document.Value = value;
            get => m_Document.GetString();
        }

        /// <summary>
        /// Stored independently of DocEntry and DocType; nothing here checks them against each
        /// other.
        /// </summary>
        public int InstallmentId
        {
            set => m_InstallmentId.Value = value;
            get => m_InstallmentId.GetInt32();
        }

        public int CompanyId
        {
            set => m_CompanyId.Value = value;
            get => m_CompanyId.GetInt32();
        }

        public string CardCode
        {
            set => m_CardCode.Value = value;
            get => m_CardCode.GetString();
        }

        public string CardName
        {
            set => m_CardName.Value = value;
            get => m_CardName.GetString();
        }

        /// <summary>
        /// A stored flag only; neither the save handler nor the select handler sets or reads it.
        /// </summary>
        public bool IsProcessed
        {
            set => m_IsProcessed.Value = value;
            get => m_IsProcessed.GetBoolean();
        }

        public string Description
        {
            get => m_Description.GetString();
            set => m_Description.Value = value;
        }

        public DateTime BoeDueDate
        {
            get => m_BoeDueDate.GetDateTime();
            set => m_BoeDueDate.Value = value;
        }

        public string Uf
        {
            get => m_Uf.GetString();
            set => m_Uf.Value = value;
        }

        /// <summary>
        /// The setter accepts null, but the getter reads through GetInt32, so a stored null comes
        /// back as whatever GetInt32 returns for an empty value.
        /// </summary>
        public int? AdvanceDocEntry
        {
            set => m_AdvanceDocEntry.Value = value;
            get => m_AdvanceDocEntry.GetInt32();
        }

        public string LogDoProcessamento
        {
            get => m_LogDoProcessamento.GetString();
            set => m_LogDoProcessamento.Value = value;
        }

        public string QrCodePix
        {
            get => m_QrCodePix.GetString();
            set => m_QrCodePix.Value = value;
        }

        public string LinkUrlPix
        {
            get => m_LinkUrlPix.GetString();
            set => m_LinkUrlPix.Value = value;
        }

        public string TxIdPix
        {
            get => m_TxIdPix.GetString();
            set => m_TxIdPix.Value = value;
        }

        public string OcorrenciaNome
        {
            get => m_OcorrenciaNome.GetString();
            set => m_OcorrenciaNome.Value = value;
        }

        public decimal ValorAbatimento
        {
            get => m_ValorAbatimento.GetDecimal();
            set => m_ValorAbatimento.Value = value;
        }

        /// <summary>
        /// A separate column from BoeDueDate, which is stored as DueDate; nothing here keeps the
        /// two dates equal.
        /// </summary>
        public DateTime DataVencimentoTitulo
        {
            get => m_DataVencimentoTitulo.GetDateTime();
            set => m_DataVencimentoTitulo.Value = value;
        }

        public int CodigoLcmDespesasCartorio
        {
            get => m_CodigoLcmDespesasCartorio.GetInt32();
            set => m_CodigoLcmDespesasCartorio.Value = value;
        }

        public string NossoNumeroCorrespondente
        {
            get => m_NossoNumeroCorrespondente.GetString();
            set => m_NossoNumeroCorrespondente.Value = value;
        }

        /// <summary>
        /// Read through GetBool, like Payment, Identified and Manual.
        /// </summary>
        public bool CancelarAbatimento
        {
            get => m_CancelarAbatimento.GetBool();
            set => m_CancelarAbatimento.Value = value;
        }

        public bool NaoAtualizarDadosCobranca
        {
            get => m_NaoAtualizarDadosCobranca.GetBool();
            // Typed the same way as the other boolean flags. Its description string is the same as
            // its column name.
            set => m_NaoAtualizarDadosCobranca.Value = value;
        }

        /// <summary>
        /// Wired to OnBeforeRemove. When it needs a reload, it passes its own sender and event args
        /// straight on to the select handler.
        /// </summary>
        private void ReturnBankOcurrence_OnBeforeRemove(object sender, TableAdapterEventArgs e)
        {
            // Reasons holds only what the last select or the caller put there. When it is empty,
            // it is reloaded from the database by this occurrence's ID, so the child rows stored
            // for it are marked and removed with it. If the list already has items, those items
            // are the ones removed and no reload happens.
            if (Reasons.IsEmpty())
                ReturnBankOcurrence_OnAfterSelect(sender, e);

            // Every reason is marked Removed before SaveLines runs, so the save deletes the child
            // rows instead of inserting or updating them. This runs before the parent row goes, so
            // the reasons never point at an occurrence that is already deleted.
            Reasons.SetState(eState.Removed);
            SaveLines(Reasons);
        }

        /// <summary>
        /// Wired to OnAfterSelect and also called directly by the remove handler. It reads ID, so
        /// ID must already hold the row key when it runs, or the filter matches other rows or none.
        /// </summary>
        private void ReturnBankOcurrence_OnAfterSelect(object sender, TableAdapterEventArgs e)
        {
            // The list is replaced, not merged. Any unsaved reasons added before a select are
            // dropped, and the list holds only the rows whose ReturnOfBankOccId equals the current
            // ID.
            Reasons = DbMeldeVel.GetAll<ReturnBankOcurrenceReason>(
                new KeyValuePair<string, object>(ReturnBankOcurrenceReason.FieldsName.ReturnOfBankOccId, ID));
        }

        // Method that saves related information on children tables when saving the ocurrence content
        private void OccurrenceBillOfExchange_OnAfterSave(object sender, TableAdapterEventArgs e)
        {
            // On insert, the ID is only known once the parent row is written, which is why this
            // runs after add and update and not before. Each reason is stamped with the current ID
            // before saving, so a reason built before the parent existed is still linked to it. On
            // update, the same assignment keeps every reason pointing at this row.
            Reasons.ForEach(r => r.ReturnOfBankOccId = ID);
            // SaveLines receives the whole list on every parent add or update, whether or not any
            // reason changed.
            SaveLines(Reasons);
        }

        /// <summary>
        /// Sets ID first, because the parameterless GetByKey looks the row up by the key field's
        /// current value. A successful load also runs OnAfterSelect, which reloads Reasons for this
        /// ID.
        /// </summary>
        public bool GetByKey(int pId)
        {
            ID = pId;
            // Returns the base lookup's result unchanged. On false, ID still holds pId, because
            // nothing here resets it.
            return GetByKey();
        }

        /// <summary>
        /// Returns the date used to settle the slip. When UseCreditDateForPay is off, the
        /// occurrence date is always used. When it is on, the credit date is used unless it is
        /// DateTime.MinValue, which is treated as "no credit date", and then the occurrence date is
        /// used. For example, with the flag on, an occurrence date of the 10th and a credit date of
        /// the 12th give the 12th. With the flag off, the same values give the 10th.
        /// </summary>
        public DateTime GetOcurrenceDate()
        {
            // For example, with the flag on, OccurrenceDate the 5th and CreditDate equal to
            // MinValue, the fallback below still returns the 5th. With the flag off, the 5th is
            // returned here at once.
            if (!UseCreditDateForPay)
                return OccurrenceDate;

            // A CreditDate equal to DateTime.MinValue counts as unset. If another empty-date value
            // is stored, it would be returned as the settlement date.
            return CreditDate == DateTime.MinValue ? OccurrenceDate : CreditDate;
        }
    }
}
