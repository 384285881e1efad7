/*
 * Describes one installment row of a boleto for the TableAdapter base class. Each column is a
 * TableAdapterField built from its name in FieldsName, its Portuguese label in FieldsDescription,
 * and either a DbType or a length. Each public property reads its field through a typed getter
 * (GetInt32, GetDecimal, GetString) and writes it by assigning Value, so the values live in the
 * field objects rather than in backing variables. The table name in Definition is built by
 * DataBaseConstants.PrefixoDeTabela and passed to the base constructor, so every instance targets
 * the same table.
 */
using Obberel.DI;
using System.Data;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    #region Summary
    /// <summary>
    /// Boe Package
    /// </summary> 
    ///<Description>Classe global representando o Boleto de cobrança.</Description> 
    #endregion
    public class BillOfExchangeInstallment : TableAdapter
    {
        /// <summary>
        /// Holds the table name. As a static readonly field of a nested struct, it is computed
        /// before its first read, whatever the struct's place in the file.
        /// </summary>
        public struct Definition
        {
            public static readonly string TableName = Common.DataBaseConstants.PrefixoDeTabela("BillOfExchangeInstallment");           
        }

        #region FieldsName

        /// <summary>
        /// Each TableAdapterField is constructed with these strings, not with the property names.
        /// DiscountValue, for example, uses the literal "DicountValue", so renaming the property
        /// leaves the field name as it is.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string Id = "Id";
            public static readonly string BoeId = "BoeId";
            public static readonly string DocEntry = "DocEntry";
            public static readonly string InstallmentId = "InstallmentId";
            public static readonly string InstallmentValue = "InstallmentValue";
            public static readonly string DiscountValue = "DicountValue";
            public static readonly string DocumentValue = "DocumentValue";
            public static readonly string FineValue = "FineValue";
            public static readonly string Document = "Document";
            public static readonly string DocType = "DocType";
            public static readonly string WithholdingTaxLine = "WithholdingTaxLine";
            public static readonly string CompanyID = "CompanyID";
            public static readonly string NumeroNfse = "NumeroNfse";
            public static readonly string ValorDeMulta = "ValorDeMulta";

        }
        #endregion 

        #region FieldsDescription
        /// <summary>
        /// Portuguese labels passed as the second constructor argument of each field, paired with
        /// FieldsName by member name. Nothing in this class reads them back.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string Id = "Nº";
            public static readonly string BoeId = "Boleto";
            public static readonly string DocType = "Tipo de Documento";
            public static readonly string Document = "Serial da NF";
            public static readonly string DocEntry = "N° Interno do Doc.";
            public static readonly string InstallmentId = "Parcela";
            public static readonly string InstallmentValue = "Valor da Parcela";
            public static readonly string DiscountValue = "Valor do Desconto";
            public static readonly string DocumentValue = "Valor do Documento";
            public static readonly string FineValue = "Valor do Juros";
            public static readonly string WithholdingTaxLine = "Imposto Retino no Pagamento";
            public static readonly string CompanyID = "Código Filial";
            public static readonly string NumeroNfse = "Numero Nfse";
            public static readonly string ValorDeMulta = "Valor da Multa";
        }
        #endregion 

        /// <summary>
        /// Id is the only field here built with the longer form: a DbType followed by 11, 0, true,
        /// true. The others take a DbType alone, a DbType with two numbers, or a single length
        /// number.
        /// </summary>
        private readonly TableAdapterField m_Id = new TableAdapterField(FieldsName.Id, FieldsDescription.Id, DbType.Int32, 11, 0, true, true);
        private readonly TableAdapterField m_BoeId = new TableAdapterField(FieldsName.BoeId, FieldsDescription.BoeId, DbType.Int32);
        private readonly TableAdapterField m_DocType = new TableAdapterField(FieldsName.DocType, FieldsDescription.DocType, DbType.Int32);
        private readonly TableAdapterField m_DocEntry = new TableAdapterField(FieldsName.DocEntry, FieldsDescription.DocEntry, DbType.Int32);
        /// <summary>
        /// Document and NumeroNfse pass a length (20 and 50) instead of a DbType, and their
        /// properties read them with GetString.
        /// </summary>
        private readonly TableAdapterField m_Document = new TableAdapterField(FieldsName.Document, FieldsDescription.Document, 20);
        private readonly TableAdapterField m_InstallmentId = new TableAdapterField(FieldsName.InstallmentId, FieldsDescription.InstallmentId, DbType.Int32);
        private readonly TableAdapterField m_InstallmentValue = new TableAdapterField(FieldsName.InstallmentValue, FieldsDescription.InstallmentValue, DbType.Decimal);
        private readonly TableAdapterField m_DiscountValue = new TableAdapterField(FieldsName.DiscountValue, FieldsDescription.DiscountValue, DbType.Decimal);
        private readonly TableAdapterField m_FineValue = new TableAdapterField(FieldsName.FineValue, FieldsDescription.FineValue, DbType.Decimal);
        private readonly TableAdapterField m_DocumentValue = new TableAdapterField(FieldsName.DocumentValue, FieldsDescription.DocumentValue, DbType.Decimal);
        /// <summary>
        /// WithholdingTaxLine is the only decimal field here given extra numbers (16, 2) after its
        /// DbType. The other decimal fields use the DbType-only form.
        /// </summary>
        private readonly TableAdapterField m_WithholdingTaxLine = new TableAdapterField(FieldsName.WithholdingTaxLine, FieldsDescription.WithholdingTaxLine, DbType.Decimal, 16, 2);
        private readonly TableAdapterField m_CompanyID = new TableAdapterField(FieldsName.CompanyID, FieldsDescription.CompanyID, DbType.Int32);
        private readonly TableAdapterField m_NumeroNfse = new TableAdapterField(FieldsName.NumeroNfse, FieldsDescription.NumeroNfse, 50);
        private readonly TableAdapterField m_ValorDeMulta  = new TableAdapterField(FieldsName.ValorDeMulta, FieldsDescription.ValorDeMulta, DbType.Decimal);
       

        #region Construtors
        public BillOfExchangeInstallment() : base(Definition.TableName) { }

        /// <summary>
        /// Copy constructor. Chaining to this() first gives the base the table name before CopyBy
        /// receives the source instance, so the copy and the source share the same table name.
        /// </summary>
        public BillOfExchangeInstallment(BillOfExchangeInstallment pBillOfExchangeInstallment) : this()
        {
            CopyBy(pBillOfExchangeInstallment);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Every property below follows one pattern. The setter assigns Value directly, and the
        /// getter goes through the typed getter that matches the field's declared type.
        /// </summary>
        public int Id
        {
            get { return m_Id.GetInt32(); }
            set { m_Id.Value = value; }
        }
        public int BoeId
        {
            get { return m_BoeId.GetInt32(); }
            set { m_BoeId.Value = value; }
        }
        public int DocEntry
        {
            get { return m_DocEntry.GetInt32(); }
            set { m_DocEntry.Value = value; }
        }
        public int InstallmentId
        {
            get { return m_InstallmentId.GetInt32(); }
            set { m_InstallmentId.Value = value; }
        }
        public decimal InstallmentValue
        {
            get { return m_InstallmentValue.GetDecimal(); }
            set { m_InstallmentValue.Value = value; }
        }
        public decimal DiscountValue
        {
            get { return m_DiscountValue.GetDecimal(); }
            set { m_DiscountValue.Value = value; }
        }
        public decimal FineValue
        {
            get { return m_FineValue.GetDecimal(); }
            set { m_FineValue.Value = value; }
        }
        public decimal DocumentValue
        {
            get { return m_DocumentValue.GetDecimal(); }
            set { m_DocumentValue.Value = value; }
        }
        public string Document
        {
            get { return m_Document.GetString(); }
            set { m_Document.Value = value; }
        }
        public int DocType
        {
            get { return m_DocType.GetInt32(); }
            set { m_DocType.Value = value; }
        }

        public decimal WithholdingTaxLine
        {
            get { return m_WithholdingTaxLine.GetDecimal(); }
            set { m_WithholdingTaxLine.Value = value; }
        }

        public int CompanyID
        {
            get { return m_CompanyID.GetInt32(); }
            set { m_CompanyID.Value = value; }
        }

        /// <summary>
        /// BplId is a plain auto-property with no TableAdapterField behind it, unlike every other
        /// property here, so its value is held only on the object.
        /// </summary>
        public int BplId { get; set; }

        public string NumeroNfse
        {
            get { return m_NumeroNfse.GetString(); }
            set { m_NumeroNfse.Value = value; }
        }

        public decimal ValorDeMulta
        {
            get { return m_ValorDeMulta.GetDecimal(); }
            set { m_ValorDeMulta.Value = value; }
        }
        #endregion
    }
}
