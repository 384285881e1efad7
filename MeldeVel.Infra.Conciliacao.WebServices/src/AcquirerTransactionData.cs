using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class AcquirerTransactionData {
    
	private System.Guid transactionIdField;
    
	private long affiliationCodeField;
    
	private int summaryNumberField;
    
	private bool summaryNumberFieldSpecified;
    
	private string cardNumberField;
    
	private System.DateTime saleDateField;
    
	private bool saleDateFieldSpecified;
    
	private long transactionGrossAmountField;
    
	private long transactionTaxAmountField;
    
	private bool transactionTaxAmountFieldSpecified;
    
	private long transactionNetAmountField;
    
	private long roundingInstallmentGrossAmountField;
    
	private bool roundingInstallmentGrossAmountFieldSpecified;
    
	private long roundingInstallmentTaxAmountField;
    
	private bool roundingInstallmentTaxAmountFieldSpecified;
    
	private long roundingInstallmentNetAmountField;
    
	private bool roundingInstallmentNetAmountFieldSpecified;
    
	private long installmentsGrossAmountField;
    
	private bool installmentsGrossAmountFieldSpecified;
    
	private long installmentsTaxAmountField;
    
	private bool installmentsTaxAmountFieldSpecified;
    
	private long installmentsNetAmountField;
    
	private bool installmentsNetAmountFieldSpecified;
    
	private short taxField;
    
	private bool taxFieldSpecified;
    
	private string tidField;
    
	private long nsuField;
    
	private long iataAmountField;
    
	private bool iataAmountFieldSpecified;
    
	private string orderIdField;
    
	private string terminalLogicNumberField;
    
	private System.DateTime captureDateField;
    
	private long summaryIdentifierNumberField;
    
	private bool summaryIdentifierNumberFieldSpecified;
    
	private byte installmentCountField;
    
	private string authorizationCodeField;
    
	private byte captureMethodIdField;
    
	private bool captureMethodIdFieldSpecified;
    
	private string captureMethodDescriptionField;
    
	private byte cardTypeIdField;
    
	private bool cardTypeIdFieldSpecified;
    
	private string cardTypeField;
    
	private bool cardTypeFieldSpecified;
    
	private short productIdentifierCodeField;
    
	private bool productIdentifierCodeFieldSpecified;
    
	private string productIdentifierDescriptionField;
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public System.Guid TransactionId {
		get {
			return this.transactionIdField;
		}
		set {
			this.transactionIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long AffiliationCode {
		get {
			return this.affiliationCodeField;
		}
		set {
			this.affiliationCodeField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public int SummaryNumber {
		get {
			return this.summaryNumberField;
		}
		set {
			this.summaryNumberField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool SummaryNumberSpecified {
		get {
			return this.summaryNumberFieldSpecified;
		}
		set {
			this.summaryNumberFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string CardNumber {
		get {
			return this.cardNumberField;
		}
		set {
			this.cardNumberField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
	public System.DateTime SaleDate {
		get {
			return this.saleDateField;
		}
		set {
			this.saleDateField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool SaleDateSpecified {
		get {
			return this.saleDateFieldSpecified;
		}
		set {
			this.saleDateFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long TransactionGrossAmount {
		get {
			return this.transactionGrossAmountField;
		}
		set {
			this.transactionGrossAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long TransactionTaxAmount {
		get {
			return this.transactionTaxAmountField;
		}
		set {
			this.transactionTaxAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool TransactionTaxAmountSpecified {
		get {
			return this.transactionTaxAmountFieldSpecified;
		}
		set {
			this.transactionTaxAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long TransactionNetAmount {
		get {
			return this.transactionNetAmountField;
		}
		set {
			this.transactionNetAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long RoundingInstallmentGrossAmount {
		get {
			return this.roundingInstallmentGrossAmountField;
		}
		set {
			this.roundingInstallmentGrossAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool RoundingInstallmentGrossAmountSpecified {
		get {
			return this.roundingInstallmentGrossAmountFieldSpecified;
		}
		set {
			this.roundingInstallmentGrossAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long RoundingInstallmentTaxAmount {
		get {
			return this.roundingInstallmentTaxAmountField;
		}
		set {
			this.roundingInstallmentTaxAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool RoundingInstallmentTaxAmountSpecified {
		get {
			return this.roundingInstallmentTaxAmountFieldSpecified;
		}
		set {
			this.roundingInstallmentTaxAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long RoundingInstallmentNetAmount {
		get {
			return this.roundingInstallmentNetAmountField;
		}
		set {
			this.roundingInstallmentNetAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool RoundingInstallmentNetAmountSpecified {
		get {
			return this.roundingInstallmentNetAmountFieldSpecified;
		}
		set {
			this.roundingInstallmentNetAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long InstallmentsGrossAmount {
		get {
			return this.installmentsGrossAmountField;
		}
		set {
			this.installmentsGrossAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool InstallmentsGrossAmountSpecified {
		get {
			return this.installmentsGrossAmountFieldSpecified;
		}
		set {
			this.installmentsGrossAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long InstallmentsTaxAmount {
		get {
			return this.installmentsTaxAmountField;
		}
		set {
			this.installmentsTaxAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool InstallmentsTaxAmountSpecified {
		get {
			return this.installmentsTaxAmountFieldSpecified;
		}
		set {
			this.installmentsTaxAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long InstallmentsNetAmount {
		get {
			return this.installmentsNetAmountField;
		}
		set {
			this.installmentsNetAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool InstallmentsNetAmountSpecified {
		get {
			return this.installmentsNetAmountFieldSpecified;
		}
		set {
			this.installmentsNetAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public short Tax {
		get {
			return this.taxField;
		}
		set {
			this.taxField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool TaxSpecified {
		get {
			return this.taxFieldSpecified;
		}
		set {
			this.taxFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string Tid {
		get {
			return this.tidField;
		}
		set {
			this.tidField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long Nsu {
		get {
			return this.nsuField;
		}
		set {
			this.nsuField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long IataAmount {
		get {
			return this.iataAmountField;
		}
		set {
			this.iataAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool IataAmountSpecified {
		get {
			return this.iataAmountFieldSpecified;
		}
		set {
			this.iataAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string OrderId {
		get {
			return this.orderIdField;
		}
		set {
			this.orderIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string TerminalLogicNumber {
		get {
			return this.terminalLogicNumberField;
		}
		set {
			this.terminalLogicNumberField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
	public System.DateTime CaptureDate {
		get {
			return this.captureDateField;
		}
		set {
			this.captureDateField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long SummaryIdentifierNumber {
		get {
			return this.summaryIdentifierNumberField;
		}
		set {
			this.summaryIdentifierNumberField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool SummaryIdentifierNumberSpecified {
		get {
			return this.summaryIdentifierNumberFieldSpecified;
		}
		set {
			this.summaryIdentifierNumberFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public byte InstallmentCount {
		get {
			return this.installmentCountField;
		}
		set {
			this.installmentCountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string AuthorizationCode {
		get {
			return this.authorizationCodeField;
		}
		set {
			this.authorizationCodeField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public byte CaptureMethodId {
		get {
			return this.captureMethodIdField;
		}
		set {
			this.captureMethodIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool CaptureMethodIdSpecified {
		get {
			return this.captureMethodIdFieldSpecified;
		}
		set {
			this.captureMethodIdFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string CaptureMethodDescription {
		get {
			return this.captureMethodDescriptionField;
		}
		set {
			this.captureMethodDescriptionField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public byte CardTypeId {
		get {
			return this.cardTypeIdField;
		}
		set {
			this.cardTypeIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool CardTypeIdSpecified {
		get {
			return this.cardTypeIdFieldSpecified;
		}
		set {
			this.cardTypeIdFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string CardType {
		get {
			return this.cardTypeField;
		}
		set {
			this.cardTypeField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool CardTypeSpecified {
		get {
			return this.cardTypeFieldSpecified;
		}
		set {
			this.cardTypeFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public short ProductIdentifierCode {
		get {
			return this.productIdentifierCodeField;
		}
		set {
			this.productIdentifierCodeField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool ProductIdentifierCodeSpecified {
		get {
			return this.productIdentifierCodeFieldSpecified;
		}
		set {
			this.productIdentifierCodeFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string ProductIdentifierDescription {
		get {
			return this.productIdentifierDescriptionField;
		}
		set {
			this.productIdentifierDescriptionField = value;
		}
	}
}
