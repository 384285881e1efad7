// Stand-in for the DI API business objects (SAPbobsCOM): documents, payments, journal entries, business partners,
// items, bank pages, bills of exchange, deposits and the rest, with the members the add-on calls. A plain host
// stand-in (see BusinessObjects.cs): the objects hold what the code sets, line collections keep their current line,
// GetByKey looks the key up in the object's SAP table on the company's database, and writes answer with the DI API's
// error code. Bank pages, journal entries and payments are added to SAP's tables (OBNK; OJDT and JDT1; ORCT or OVPM
// and RCT2 or VPM2) under the table's next key, which GetNewObjectKey then answers; journal entries and payments first
// take the values of the XML read into their Browser.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SAPbobsCOM
{
    public enum DownPaymentTypeEnum { dptRequest = 0, dptInvoice = 1 }

    /// <summary>Lines of a business object: Add appends one, SetCurrentLine moves, the properties read the current line.</summary>
    public abstract partial class LinhasBase<T> where T : new()
    {
        protected readonly List<T> Linhas = new List<T> { new T() };
        int _atual;
        protected T Atual => Linhas[_atual];
        public int Count => Linhas.Count;
        /// <summary>
        /// No range check: any number is taken, and the error only surfaces as an
        /// ArgumentOutOfRangeException when a property next touches the line, whereas the DI API
        /// rejects a line number outside the collection at once.
        /// </summary>
        public void SetCurrentLine(int LineNum) => _atual = LineNum;
        public void Add() { Linhas.Add(new T()); _atual = Linhas.Count - 1; }
    }

    /// <summary>The XML browser of a business object: the stand-in keeps the XML it reads.</summary>
    public class Browser
    {
        public string Xml { get; private set; } = "";
        /// <summary>
        /// Index is ignored and no property is filled yet: the DI API's ReadXml loads the object at
        /// that index of the XML into the business object at once, while here the text is only kept
        /// until an Add that calls Aplicar, which takes the first BO element.
        /// </summary>
        public void ReadXml(string XmlString, int Index) => Xml = XmlString;

        /// <summary>Before Add, the business object takes the values the read XML names: the group named as the object
        /// fills its own properties, a group named as one of its line collections (Payments_Invoices,
        /// JournalEntries_Lines) fills one line per row, its U_ fields into the line's user fields. Names the stand-in
        /// doesn't hold are left out.</summary>
        internal void Aplicar(object objeto)
        {
            if (string.IsNullOrEmpty(Xml))
                return;
            var bo = XDocument.Parse(Xml).Root?.Element("BO");
            foreach (var grupo in bo?.Elements().Where(e => e.Name.LocalName != "AdmInfo") ?? Enumerable.Empty<XElement>())
            {
                var colecao = objeto.GetType().GetProperties().FirstOrDefault(p => p.PropertyType.Name == grupo.Name.LocalName);
                var alvo = grupo.Name.LocalName == objeto.GetType().Name ? objeto : colecao?.GetValue(objeto);
                if (alvo == null)
                    continue;
                var linha = 0;
                foreach (var row in grupo.Elements("row"))
                {
                    if (alvo != objeto)
                    {
                        if (linha > 0)
                            alvo.GetType().GetMethod("Add")!.Invoke(alvo, null);
                        else
                            alvo.GetType().GetMethod("SetCurrentLine")!.Invoke(alvo, new object[] { 0 });
                    }
                    foreach (var campo in row.Elements())
                    {
                        if (campo.Name.LocalName.StartsWith("U_") && alvo.GetType().GetProperty("UserFields")?.GetValue(alvo) is UserFields campos)
                        {
                            campos.Fields.Item(campo.Name.LocalName).Value = campo.Value;
                            continue;
                        }
                        var propriedade = alvo.GetType().GetProperty(campo.Name.LocalName);
                        if (propriedade?.CanWrite == true && Converter(campo.Value, propriedade.PropertyType, out var valor))
                            propriedade.SetValue(alvo, valor);
                    }
                    linha++;
                }
            }
        }

        static bool Converter(string texto, Type tipo, out object? valor)
        {
            valor = null;
            if (tipo == typeof(string))
                valor = texto;
            else if (tipo.IsEnum && Enum.GetNames(tipo).Contains(texto))
                valor = Enum.Parse(tipo, texto);
            else if (tipo == typeof(DateTime) && DateTime.TryParseExact(texto, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var data))
                valor = data;
            else if (tipo == typeof(double) && double.TryParse(texto, NumberStyles.Any, CultureInfo.InvariantCulture, out var numero))
                valor = numero;
            else if (tipo == typeof(int) && int.TryParse(texto, NumberStyles.Integer, CultureInfo.InvariantCulture, out var inteiro))
                valor = inteiro;
            return valor != null;
        }
    }

    public partial class UserFieldsLine { public UserFields UserFields { get; } = new UserFields(); }

    public partial class Documents
    {
        public Browser Browser { get; } = new Browser();
        public int DocEntry { get; set; }
        public string CardCode { get; set; } = "";
        public string CardName { get; set; } = "";
        public string Comments { get; set; } = "";
        public DateTime DocDate { get; set; }
        public DateTime DocDueDate { get; set; }
        public DateTime TaxDate { get; set; }
        public string PaymentMethod { get; set; } = "";
        public int AttachmentEntry { get; set; }
        public int BPL_IDAssignedToInvoice { get; set; }
        public BoYesNoEnum ReserveInvoice { get; set; }
        public DownPaymentTypeEnum DownPaymentType { get; set; }
        public Document_Lines Lines { get; } = new Document_Lines();
        public Document_Installments Installments { get; } = new Document_Installments();
        public TaxExtension TaxExtension { get; } = new TaxExtension();
        /// <summary>
        /// Only tells whether the row exists, where the DI API's GetByKey fills the whole document
        /// with its lines; no field or line is loaded, and a DocObjectCode that Tabela doesn't list
        /// is looked up in OINV.
        /// </summary>
        public bool GetByKey(int DocEntry) => Company.Existe(Tabela(DocObjectCode), "DocEntry", DocEntry);
        /// <summary>
        /// Builds no cancellation document, while the DI API returns one ready to Add; callers get
        /// null after NotAvailable.
        /// </summary>
        public Documents CreateCancellationDocument() { NotAvailable(nameof(CreateCancellationDocument)); return null!; }

        internal static string Tabela(BoObjectTypes tipo) => tipo switch
        {
            BoObjectTypes.oInvoices => "OINV", BoObjectTypes.oCreditNotes => "ORIN", BoObjectTypes.oDeliveryNotes => "ODLN",
            BoObjectTypes.oReturns => "ORDN", BoObjectTypes.oOrders => "ORDR", BoObjectTypes.oPurchaseInvoices => "OPCH",
            BoObjectTypes.oPurchaseCreditNotes => "ORPC", BoObjectTypes.oPurchaseDeliveryNotes => "OPDN",
            BoObjectTypes.oPurchaseReturns => "ORPD", BoObjectTypes.oPurchaseOrders => "OPOR", BoObjectTypes.oQuotations => "OQUT",
            BoObjectTypes.oDownPayments => "ODPI", BoObjectTypes.oPurchaseDownPayments => "ODPO", BoObjectTypes.oDrafts => "ODRF",
            _ => "OINV"
        };
    }

    public partial class Document_Lines : LinhasBase<Document_Lines.Linha>
    {
        public class Linha { public string ItemCode = ""; public double Quantity; public double LineTotal; }
        public string ItemCode { get => Atual.ItemCode; set => Atual.ItemCode = value; }
        public double Quantity { get => Atual.Quantity; set => Atual.Quantity = value; }
        public double LineTotal { get => Atual.LineTotal; set => Atual.LineTotal = value; }
    }

    public partial class Document_Installments : LinhasBase<Document_Installments.Linha>
    {
        public class Linha { public DateTime DueDate; }
        public DateTime DueDate { get => Atual.DueDate; set => Atual.DueDate = value; }
    }

    public partial class TaxExtension { public int MainUsage { get; set; } }

    public partial class Payments
    {
        public Browser Browser { get; } = new Browser();
        public BoObjectTypes DocObjectCode { get; set; }
        public int DocEntry { get; set; }
        public BoRcptTypes DocType { get; set; }
        public string CardCode { get; set; } = "";
        public string CardName { get; set; } = "";
        public string Address { get; set; } = "";
        public DateTime DocDate { get; set; }
        public DateTime DueDate { get; set; }
        public DateTime TaxDate { get; set; }
        public string CashAccount { get; set; } = "";
        public double CashSum { get; set; }
        public double BillOfExchangeAmount { get; set; }
        public string JournalRemarks { get; set; } = "";
        public string Remarks { get; set; } = "";
        public string ProjectCode { get; set; } = "";
        public int BPLID { get; set; }
        public int AttachmentEntry { get; set; }
        public BillOfExchange BillOfExchange { get; } = new BillOfExchange();
        public Payments_Invoices Invoices { get; } = new Payments_Invoices();
        public int DocNum { get; set; }

        /// <summary>Whether the payment exists; when it does, its DocEntry and DocNum are read.</summary>
        public bool GetByKey(int DocEntry)
        {
            // Any DocObjectCode other than oVendorPayments reads ORCT; only DocEntry and DocNum
            // are loaded, while the DI API's GetByKey fills all fields and invoice lines.
            var tabela = DocObjectCode == BoObjectTypes.oVendorPayments ? "OVPM" : "ORCT";
            if (!Company.Existe(tabela, "DocEntry", DocEntry))
                return false;
            this.DocEntry = DocEntry;
            DocNum = Convert.ToInt32(Company.Scalar($"SELECT \"DocNum\" FROM {Company.Nome(tabela)} WHERE \"DocEntry\" = @p0", DocEntry) ?? 0);
            return true;
        }

        public string TransferAccount { get; set; } = "";
        public double TransferSum { get; set; }
        public DateTime TransferDate { get; set; }
        public string TransferReference { get; set; } = "";

        /// <summary>Keeps the payment, with what its XML gave it or its caller set: the header in ORCT (incoming) or
        /// OVPM (outgoing), each invoice line, with its user fields, in RCT2 / VPM2, its sum added to the paid amount
        /// of the document instalment it names.</summary>
        public override int Add()
        {
            Browser.Aplicar(this);
            var saida = DocObjectCode == BoObjectTypes.oVendorPayments;
            DateTime? Data(DateTime data) => data == default ? (DateTime?)null : data;

            // No journal entry is posted and nothing is validated, unlike the DI API; Address,
            // DocType, Remarks, ProjectCode, AttachmentEntry, BillOfExchange and
            // BillOfExchangeAmount are not written, and DocTotal counts only the transfer and cash
            // sums.
            var resultado = Company.IncluirComChave(saida ? "OVPM" : "ORCT", "DocEntry", "CardCode", CardCode,
                "CardName", CardName, "DocDate", Data(DocDate), "DocDueDate", Data(DueDate),
                "TaxDate", Data(TaxDate), "BPLId", BPLID, "JrnlMemo", JournalRemarks,
                "TrsfrAcct", TransferAccount, "TrsfrSum", TransferSum,
                "TrsfrDate", Data(TransferDate), "TrsfrRef", TransferReference,
                "CashAcct", CashAccount, "CashSum", CashSum,
                "DocTotal", TransferSum + CashSum, "ObjType", saida ? "46" : "24", "Canceled", "N");
            if (resultado != 0)
                return resultado;

            try
            {
                var docEntry = Convert.ToInt32(Company.NewObjectKey);
                // DocNum is set equal to DocEntry, whereas SAP Business One draws it from the
                // document's numbering series.
                Company.Execute($"UPDATE {Company.Nome(saida ? "OVPM" : "ORCT")} SET \"DocNum\" = \"DocEntry\" WHERE \"DocEntry\" = @p0", docEntry);
                for (var i = 0; i < Invoices.Count; i++)
                {
                    Invoices.SetCurrentLine(i);
                    // A line the code added and left empty (the DI API's trailing Add) is no line.
                    if (Invoices.DocEntry == 0)
                        continue;
                    var colunas = new List<string> { "DocNum", "InvoiceId", "DocEntry", "InvType", "InstId", "SumApplied", "DcntSum", "DocLine" };
                    var valores = new List<object?> { docEntry, i, Invoices.DocEntry, (int)Invoices.InvoiceType,
                        Invoices.InstallmentId, Invoices.SumApplied, Invoices.TotalDiscount, Invoices.DocLine };
                    for (var j = 0; j < Invoices.UserFields.Fields.Count; j++)
                    {
                        colunas.Add(Invoices.UserFields.Fields.Item(j).Name);
                        valores.Add(Invoices.UserFields.Fields.Item(j).Value);
                    }
                    Company.Execute($"INSERT INTO {Company.Nome(saida ? "VPM2" : "RCT2")} ({string.Join(", ", colunas.Select(Company.Nome))}) " +
                                    $"VALUES ({string.Join(", ", colunas.Select((c, n) => "@p" + n))})", valores.ToArray());
                    if (Invoices.InvoiceType == BoRcptInvTypes.it_JournalEntry)
                        continue;
                    var parcelas = Documents.Tabela((BoObjectTypes)Invoices.InvoiceType).Substring(1) + "6";
                    Company.Execute($"UPDATE {Company.Nome(parcelas)} SET \"PaidToDate\" = COALESCE(\"PaidToDate\", 0) + @p0 WHERE \"DocEntry\" = @p1 AND \"InstlmntID\" = @p2",
                        Invoices.SumApplied + Invoices.TotalDiscount, Invoices.DocEntry, Invoices.InstallmentId);
                }
                Company.NewObjectKey = docEntry.ToString();
                return 0;
            }
            catch (System.Data.Common.DbException ex)
            {
                return Company.Falha(ex);
            }
        }
    }

    public partial class BillOfExchange
    {
        public string BPBankAct { get; set; } = "";
        public string BPBankCode { get; set; } = "";
        public string BPBankCountry { get; set; } = "";
        public DateTime BillOfExchangeDueDate { get; set; }
        public string PaymentMethodCode { get; set; } = "";
        public string Remarks { get; set; } = "";
    }

    public partial class Payments_Invoices : LinhasBase<Payments_Invoices.Linha>
    {
        public class Linha
        {
            public int DocEntry, DocLine, InstallmentId; public BoRcptInvTypes InvoiceType; public double SumApplied, AppliedFC, TotalDiscount, DiscountPercent;
            public string DistributionRule = "", DistributionRule2 = "", DistributionRule3 = "", DistributionRule4 = "", DistributionRule5 = "";
            public UserFields UserFields = new UserFields();
        }
        public int DocEntry { get => Atual.DocEntry; set => Atual.DocEntry = value; }
        public int DocLine { get => Atual.DocLine; set => Atual.DocLine = value; }
        public int InstallmentId { get => Atual.InstallmentId; set => Atual.InstallmentId = value; }
        public BoRcptInvTypes InvoiceType { get => Atual.InvoiceType; set => Atual.InvoiceType = value; }
        public double SumApplied { get => Atual.SumApplied; set => Atual.SumApplied = value; }
        public double AppliedFC { get => Atual.AppliedFC; set => Atual.AppliedFC = value; }
        public double TotalDiscount { get => Atual.TotalDiscount; set => Atual.TotalDiscount = value; }
        public double DiscountPercent { get => Atual.DiscountPercent; set => Atual.DiscountPercent = value; }
        public string DistributionRule { get => Atual.DistributionRule; set => Atual.DistributionRule = value; }
        public string DistributionRule2 { get => Atual.DistributionRule2; set => Atual.DistributionRule2 = value; }
        public string DistributionRule3 { get => Atual.DistributionRule3; set => Atual.DistributionRule3 = value; }
        public string DistributionRule4 { get => Atual.DistributionRule4; set => Atual.DistributionRule4 = value; }
        public string DistributionRule5 { get => Atual.DistributionRule5; set => Atual.DistributionRule5 = value; }
        public UserFields UserFields => Atual.UserFields;
    }

    public partial class JournalEntries
    {
        public Browser Browser { get; } = new Browser();
        public int JdtNum { get; set; }
        public DateTime ReferenceDate { get; set; }
        public DateTime DueDate { get; set; }
        public DateTime TaxDate { get; set; }
        public DateTime VatDate { get; set; }
        public string Memo { get; set; } = "";
        public string Reference { get; set; } = "";
        public string Reference3 { get; set; } = "";
        public string ProjectCode { get; set; } = "";
        public BoYesNoEnum AutoVAT { get; set; }
        public JournalEntries_Lines Lines { get; } = new JournalEntries_Lines();
        public bool GetByKey(int JdtNum) => Company.Existe("OJDT", "TransId", JdtNum);

        /// <summary>Keeps the entry, with what its XML gave it, in OJDT (transaction type 30) with its lines in JDT1.</summary>
        public override int Add()
        {
            Browser.Aplicar(this);
            // The entry is kept with no check that debits equal credits, which the DI API refuses
            // otherwise; AutoVAT, VatDate, Reference3 and, on the lines, VatDate, ReferenceDate2,
            // CostingCode2 to CostingCode5 and PrimaryFormItems are not written.
            var resultado = Company.IncluirComChave("OJDT", "TransId", "TransType", "30", "ObjType", "30", "RefDate", ReferenceDate,
                "DueDate", DueDate, "TaxDate", TaxDate, "Memo", Memo, "Ref1", Reference, "Project", ProjectCode);
            if (resultado != 0)
                return resultado;
            var chave = int.Parse(Company.GetNewObjectKey());
            try
            {
                // Number is set equal to TransId, whereas SAP Business One takes it from the
                // journal entry's numbering series.
                Company.Execute($"UPDATE {Company.Nome("OJDT")} SET {Company.Nome("Number")} = @p0 WHERE {Company.Nome("TransId")} = @p0", chave);
                for (var i = 0; i < Lines.Count; i++)
                {
                    Lines.SetCurrentLine(i);
                    // A line the code added and left empty (the DI API's trailing Add) is no line.
                    if (string.IsNullOrEmpty(Lines.AccountCode) && Lines.Debit == 0 && Lines.Credit == 0)
                        continue;
                    Company.Execute($"INSERT INTO {Company.Nome("JDT1")} ({Company.Nome("TransId")}, {Company.Nome("Line_ID")}, {Company.Nome("TransType")}, {Company.Nome("ObjType")}, {Company.Nome("Account")}, {Company.Nome("ShortName")}, {Company.Nome("Debit")}, {Company.Nome("Credit")}, {Company.Nome("RefDate")}, {Company.Nome("DueDate")}, {Company.Nome("TaxDate")}, {Company.Nome("LineMemo")}, {Company.Nome("Ref1")}, {Company.Nome("Project")}, {Company.Nome("BPLId")}, {Company.Nome("ProfitCode")}) VALUES (@p0, @p1, '30', '30', @p2, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                        chave, i, Lines.AccountCode, Lines.Debit, Lines.Credit, Lines.ReferenceDate1, Lines.DueDate, Lines.TaxDate, Lines.LineMemo,
                        Lines.Reference1, Lines.ProjectCode, Lines.BPLID, Lines.CostingCode);
                }
                Company.NewObjectKey = chave.ToString();
                return 0;
            }
            catch (System.Data.Common.DbException ex)
            {
                return Company.Falha(ex);
            }
        }
    }

    public partial class JournalEntries_Lines : LinhasBase<JournalEntries_Lines.Linha>
    {
        public class Linha
        {
            public int Line_ID, BPLID; public double Debit, Credit; public DateTime DueDate, TaxDate, VatDate, ReferenceDate1, ReferenceDate2;
            public string AccountCode = "", LineMemo = "", Reference1 = "", ProjectCode = "", CostingCode = "", CostingCode2 = "", CostingCode3 = "", CostingCode4 = "", CostingCode5 = "";
            public PrimaryFormItems PrimaryFormItems = new PrimaryFormItems();
        }
        public int Line_ID => Linhas.IndexOf(Atual);
        public int BPLID { get => Atual.BPLID; set => Atual.BPLID = value; }
        public double Debit { get => Atual.Debit; set => Atual.Debit = value; }
        public double Credit { get => Atual.Credit; set => Atual.Credit = value; }
        public DateTime DueDate { get => Atual.DueDate; set => Atual.DueDate = value; }
        public DateTime TaxDate { get => Atual.TaxDate; set => Atual.TaxDate = value; }
        public DateTime VatDate { get => Atual.VatDate; set => Atual.VatDate = value; }
        public DateTime ReferenceDate1 { get => Atual.ReferenceDate1; set => Atual.ReferenceDate1 = value; }
        public DateTime ReferenceDate2 { get => Atual.ReferenceDate2; set => Atual.ReferenceDate2 = value; }
        public string AccountCode { get => Atual.AccountCode; set => Atual.AccountCode = value; }
        public string LineMemo { get => Atual.LineMemo; set => Atual.LineMemo = value; }
        public string Reference1 { get => Atual.Reference1; set => Atual.Reference1 = value; }
        public string ProjectCode { get => Atual.ProjectCode; set => Atual.ProjectCode = value; }
        public string CostingCode { get => Atual.CostingCode; set => Atual.CostingCode = value; }
        public string CostingCode2 { get => Atual.CostingCode2; set => Atual.CostingCode2 = value; }
        public string CostingCode3 { get => Atual.CostingCode3; set => Atual.CostingCode3 = value; }
        public string CostingCode4 { get => Atual.CostingCode4; set => Atual.CostingCode4 = value; }
        public string CostingCode5 { get => Atual.CostingCode5; set => Atual.CostingCode5 = value; }
        public PrimaryFormItems PrimaryFormItems => Atual.PrimaryFormItems;
    }

    public partial class PrimaryFormItems
    {
        public int CashFlowLineItemID { get; set; }
        public int JDTLineId { get; set; }
    }

    public partial class JournalVouchers
    {
        public JournalEntries JournalEntries => _lancamento ??= new JournalEntries(Company);
        JournalEntries? _lancamento;
    }

    public partial class BusinessPartners
    {
        public Browser Browser { get; } = new Browser();
        public string CardCode { get; set; } = "";
        public string ContactPerson { get; set; } = "";
        public string DefaultAccount { get; set; } = "";
        public string DefaultBankCode { get; set; } = "";
        public string DefaultBranch { get; set; } = "";
        public DateTime RelationshipDateFrom { get; set; }
        public BPBankAccounts BPBankAccounts { get; } = new BPBankAccounts();
        public ContactEmployees ContactEmployees { get; } = new ContactEmployees();
        /// <summary>
        /// Only existence is checked, while the DI API's GetByKey loads the partner with its bank
        /// accounts and contacts: BPBankAccounts and ContactEmployees stay as built, one empty line
        /// each, so InternalKey and InternalCode read 0; CardCode is set even when no row matches.
        /// </summary>
        public bool GetByKey(string CardCode) { this.CardCode = CardCode; return Company.Existe("OCRD", "CardCode", CardCode); }
    }

    public partial class BPBankAccounts : LinhasBase<BPBankAccounts.Linha>
    {
        public class Linha { public string AccountNo = "", BankCode = "", Branch = ""; public int InternalKey; public UserFields UserFields = new UserFields(); }
        public string AccountNo { get => Atual.AccountNo; set => Atual.AccountNo = value; }
        public string BankCode { get => Atual.BankCode; set => Atual.BankCode = value; }
        public string Branch { get => Atual.Branch; set => Atual.Branch = value; }
        public int InternalKey => Atual.InternalKey;
        public UserFields UserFields => Atual.UserFields;
    }

    public partial class ContactEmployees : LinhasBase<ContactEmployees.Linha>
    {
        public class Linha { public string Name = "", FirstName = "", MiddleName = "", LastName = "", E_Mail = ""; public int InternalCode; public UserFields UserFields = new UserFields(); }
        public string Name { get => Atual.Name; set => Atual.Name = value; }
        public string FirstName { get => Atual.FirstName; set => Atual.FirstName = value; }
        public string MiddleName { get => Atual.MiddleName; set => Atual.MiddleName = value; }
        public string LastName { get => Atual.LastName; set => Atual.LastName = value; }
        public string E_Mail { get => Atual.E_Mail; set => Atual.E_Mail = value; }
        public int InternalCode => Atual.InternalCode;
        public UserFields UserFields => Atual.UserFields;
    }

    public partial class Items
    {
        /// <summary>
        /// Only existence is checked; the DI API's GetByKey also loads the item's fields.
        /// </summary>
        public bool GetByKey(string ItemCode) => Company.Existe("OITM", "ItemCode", ItemCode);
    }

    public partial class ChartOfAccounts
    {
        public BoAccountTypes AccountType { get; set; }
        public BoYesNoEnum CashFlowRelevant { get; set; }
        /// <summary>
        /// Only existence is checked: AccountType and CashFlowRelevant keep whatever the caller
        /// set, not the account's values, which the DI API's GetByKey would load.
        /// </summary>
        public bool GetByKey(string Code) => Company.Existe("OACT", "AcctCode", Code);
    }

    public partial class CreditCards
    {
        public string GLAccount { get; set; } = "";
        /// <summary>
        /// GLAccount is not read from the card here, unlike the DI API's GetByKey, which loads it.
        /// </summary>
        public bool GetByKey(int CreditCardCode) => Company.Existe("OCRC", "CreditCard", CreditCardCode);
    }

    public partial class BankPages
    {
        public string AccountCode { get; set; } = "";
        public int Sequence { get; set; }
        public double CreditAmount { get; set; }
        public double DebitAmount { get; set; }
        public DateTime DueDate { get; set; }
        public string ExternalCode { get; set; } = "";
        public string InvoiceNumberEx { get; set; } = "";
        public string Memo { get; set; } = "";
        public string Reference { get; set; } = "";
        public int BankMatch { get; set; }
        public int StatementNumber { get; set; }
        /// <summary>
        /// Only existence is checked: amounts, dates, memo and references keep what the caller set,
        /// while the DI API loads the stored page.
        /// </summary>
        public bool GetByKey(string AccountCode, int Sequence) => Company.Existe("OBNK", "AcctCode", AccountCode, "Sequence", Sequence);

        /// <summary>Keeps the page in SAP's external bank statement table OBNK.</summary>
        public override int Add() =>
            Company.IncluirComChave("OBNK", "Sequence", "AcctCode", AccountCode, "Ref", Reference, "DueDate", DueDate, "Memo", Memo,
                "DebAmount", DebitAmount, "CredAmnt", CreditAmount, "ExternCode", ExternalCode, "StatemNo", StatementNumber,
                "InvNmbrEx", InvoiceNumberEx, "BankMatch", BankMatch);
    }

    public partial class Attachments2
    {
        public Attachments2_Lines Lines { get; } = new Attachments2_Lines();
        /// <summary>
        /// Only existence is checked: Lines stays as built, one empty line, rather than the
        /// attachment's files as the DI API loads them.
        /// </summary>
        public bool GetByKey(int AbsoluteEntry) => Company.Existe("OATC", "AbsEntry", AbsoluteEntry);
    }

    public partial class Attachments2_Lines : LinhasBase<Attachments2_Lines.Linha>
    {
        public class Linha { public string FileName = "", FileExtension = "", SourcePath = ""; }
        public string FileName { get => Atual.FileName; set => Atual.FileName = value; }
        public string FileExtension { get => Atual.FileExtension; set => Atual.FileExtension = value; }
        public string SourcePath { get => Atual.SourcePath; set => Atual.SourcePath = value; }
    }

    public partial class BillOfExchangeTransaction
    {
        public int TransactionNumber { get; set; }
        public DateTime PostingDate { get; set; }
        public DateTime TaxDate { get; set; }
        public BoBOTFromStatus StatusFrom { get; set; }
        public BoBOTToStatus StatusTo { get; set; }
        public BoYesNoEnum IsBoeReconciled { get; set; }
        public BOT_Deposits Deposits { get; } = new BOT_Deposits();
        public BOT_Lines Lines { get; } = new BOT_Lines();
        /// <summary>
        /// Only existence is checked: dates, statuses, Deposits and Lines are not read from OBOT,
        /// unlike the DI API's GetByKey.
        /// </summary>
        public bool GetByKey(int TransactionNumber) => Company.Existe("OBOT", "AbsEntry", TransactionNumber);
    }

    public partial class BOT_Deposits
    {
        public string BankAccount { get; set; } = "";
        public string BankBranch { get; set; } = "";
        public string BankCountry { get; set; } = "";
        public string BankDepositAccount { get; set; } = "";
        public BoDepositPostingTypes PostingType { get; set; }
    }

    public partial class BOT_Lines : LinhasBase<BOT_Lines.Linha>
    {
        public class Linha { public int BillOfExchangeNo; public BoBOETypes BillOfExchangeType; }
        public int BillOfExchangeNo { get => Atual.BillOfExchangeNo; set => Atual.BillOfExchangeNo = value; }
        public BoBOETypes BillOfExchangeType { get => Atual.BillOfExchangeType; set => Atual.BillOfExchangeType = value; }
    }

    public partial class UserPermissionTree
    {
        public string PermissionID { get; set; } = "";
        public string ParentID { get; set; } = "";
        public string Name { get; set; } = "";
        public BoYesNoEnum IsItem { get; set; }
        public BoUPTOptions Options { get; set; }
        /// <summary>
        /// Only existence is checked: Name, ParentID, Options and IsItem are not read from OUPT,
        /// while the DI API loads them.
        /// </summary>
        public bool GetByKey(string PermissionID) { this.PermissionID = PermissionID; return Company.Existe("OUPT", "AbsId", PermissionID); }

        /// <summary>Adds the permission to SAP's permission tree (OUPT).</summary>
        public override int Add() => Gravar("INSERT INTO OUPT (\"Name\", \"Options\", \"FathId\", \"IsItem\", \"AbsId\") VALUES (@p0, @p1, @p2, @p3, @p4)");

        public override int Update() => Gravar("UPDATE OUPT SET \"Name\" = @p0, \"Options\" = @p1, \"FathId\" = @p2, \"IsItem\" = @p3 WHERE \"AbsId\" = @p4");

        int Gravar(string sql)
        {
            try
            {
                Company.Execute(sql, Name, (int)Options, ParentID, IsItem == BoYesNoEnum.tYES ? "Y" : "N", PermissionID);
                return 0;
            }
            catch (System.Data.Common.DbException ex) { return Company.Falha(ex); }
        }
    }

    public partial class UserQueries
    {
        public string Query { get; set; } = "";
        public int QueryCategory { get; set; }
        public string QueryDescription { get; set; } = "";
    }

    public partial class QueryCategories
    {
        public string Name { get; set; } = "";
    }

    public partial class FormattedSearches
    {
        public BoFormattedSearchActionEnum Action { get; set; }
        public string FormID { get; set; } = "";
        public string ItemID { get; set; } = "";
        public int QueryID { get; set; }
    }

    public partial class UserFieldsMD
    {
        public UDFLinkedSystemObjectTypesEnum LinkedSystemObject { get; set; }
    }

    public partial class Company
    {
        /// <summary>Whether the SAP table holds a row with the given key (column, value pairs).</summary>
        internal bool Existe(string tabela, params object[] chave)
        {
            try
            {
                var condicoes = new List<string>();
                var valores = new List<object?>();
                for (var i = 0; i < chave.Length; i += 2)
                {
                    condicoes.Add($"{Nome((string)chave[i])} = @p{valores.Count}");
                    valores.Add(chave[i + 1]);
                }
                return Convert.ToInt64(Scalar($"SELECT COUNT(*) FROM {Nome(tabela)} WHERE {string.Join(" AND ", condicoes)}", valores.ToArray())) > 0;
            }
            catch (System.Data.Common.DbException ex)
            {
                Falha(ex);
                return false;
            }
        }
    }

}

namespace SAPbobsCOM
{
    // Constructors of the business objects made by BusinessObjectFactory.
    public partial class UserFieldsMD : BusinessObjectBase { public UserFieldsMD(Company company) : base(company) { } }
    public partial class UserTablesMD : BusinessObjectBase { public UserTablesMD(Company company) : base(company) { } }
    public partial class BusinessPartners : BusinessObjectBase { public BusinessPartners(Company company) : base(company) { } }
    public partial class Items : BusinessObjectBase { public Items(Company company) : base(company) { } }
    public partial class JournalEntries : BusinessObjectBase { public JournalEntries(Company company) : base(company) { } }
    public partial class JournalVouchers : BusinessObjectBase { public JournalVouchers(Company company) : base(company) { } }
    public partial class BankPages : BusinessObjectBase { public BankPages(Company company) : base(company) { } }
    public partial class AlternateCatNum : BusinessObjectBase { public AlternateCatNum(Company company) : base(company) { } }
    public partial class UserPermissionTree : BusinessObjectBase { public UserPermissionTree(Company company) : base(company) { } }
    public partial class UserQueries : BusinessObjectBase { public UserQueries(Company company) : base(company) { } }
    public partial class QueryCategories : BusinessObjectBase { public QueryCategories(Company company) : base(company) { } }
    public partial class FormattedSearches : BusinessObjectBase { public FormattedSearches(Company company) : base(company) { } }
    public partial class Attachments2 : BusinessObjectBase { public Attachments2(Company company) : base(company) { } }
    public partial class CreditCards : BusinessObjectBase { public CreditCards(Company company) : base(company) { } }
    public partial class ChartOfAccounts : BusinessObjectBase { public ChartOfAccounts(Company company) : base(company) { } }
    public partial class BillOfExchangeTransaction : BusinessObjectBase { public BillOfExchangeTransaction(Company company) : base(company) { } }
    public partial interface IDocuments { }
    public partial class Documents : BusinessObjectBase, IDocuments
    {
        public Documents(Company company, BoObjectTypes tipo) : base(company) { DocObjectCode = tipo; }
        public BoObjectTypes DocObjectCode { get; set; }
    }
    public partial class Payments : BusinessObjectBase
    {
        public Payments(Company company, BoObjectTypes tipo) : base(company) { DocObjectCode = tipo; }
    }
}
