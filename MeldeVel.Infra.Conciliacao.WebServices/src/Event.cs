using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class Event {
    
	private System.Guid eventIdField;
    
	private System.DateTime eventDateField;
    
	private byte categoryIdField;
    
	private EventCategory categoryField;
    
	private byte typeIdField;
    
	private EventType typeField;
    
	private long affiliationCodeField;
    
	private byte transactionInstallmentField;
    
	private bool transactionInstallmentFieldSpecified;
    
	private long grossAmountField;
    
	private bool grossAmountFieldSpecified;
    
	private long netAmountField;
    
	private bool netAmountFieldSpecified;
    
	private long taxAmountField;
    
	private bool taxAmountFieldSpecified;
    
	private short bankField;
    
	private int agencyField;
    
	private string accountField;
    
	private string acquirerAdjustCodeField;
    
	private string acquirerAdjustDescriptionField;
    
	private int anticipationOperationNumberField;
    
	private bool anticipationOperationNumberFieldSpecified;
    
	private System.DateTime originalPaymentDateField;
    
	private bool originalPaymentDateFieldSpecified;
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public System.Guid EventId {
		get {
			return this.eventIdField;
		}
		set {
			this.eventIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
	public System.DateTime EventDate {
		get {
			return this.eventDateField;
		}
		set {
			this.eventDateField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public byte CategoryId {
		get {
			return this.categoryIdField;
		}
		set {
			this.categoryIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public EventCategory Category {
		get {
			return this.categoryField;
		}
		set {
			this.categoryField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public byte TypeId {
		get {
			return this.typeIdField;
		}
		set {
			this.typeIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public EventType Type {
		get {
			return this.typeField;
		}
		set {
			this.typeField = value;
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
	public byte TransactionInstallment {
		get {
			return this.transactionInstallmentField;
		}
		set {
			this.transactionInstallmentField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool TransactionInstallmentSpecified {
		get {
			return this.transactionInstallmentFieldSpecified;
		}
		set {
			this.transactionInstallmentFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long GrossAmount {
		get {
			return this.grossAmountField;
		}
		set {
			this.grossAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool GrossAmountSpecified {
		get {
			return this.grossAmountFieldSpecified;
		}
		set {
			this.grossAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long NetAmount {
		get {
			return this.netAmountField;
		}
		set {
			this.netAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool NetAmountSpecified {
		get {
			return this.netAmountFieldSpecified;
		}
		set {
			this.netAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public long TaxAmount {
		get {
			return this.taxAmountField;
		}
		set {
			this.taxAmountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool TaxAmountSpecified {
		get {
			return this.taxAmountFieldSpecified;
		}
		set {
			this.taxAmountFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public short Bank {
		get {
			return this.bankField;
		}
		set {
			this.bankField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public int Agency {
		get {
			return this.agencyField;
		}
		set {
			this.agencyField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string Account {
		get {
			return this.accountField;
		}
		set {
			this.accountField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string AcquirerAdjustCode {
		get {
			return this.acquirerAdjustCodeField;
		}
		set {
			this.acquirerAdjustCodeField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string AcquirerAdjustDescription {
		get {
			return this.acquirerAdjustDescriptionField;
		}
		set {
			this.acquirerAdjustDescriptionField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public int AnticipationOperationNumber {
		get {
			return this.anticipationOperationNumberField;
		}
		set {
			this.anticipationOperationNumberField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool AnticipationOperationNumberSpecified {
		get {
			return this.anticipationOperationNumberFieldSpecified;
		}
		set {
			this.anticipationOperationNumberFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
	public System.DateTime OriginalPaymentDate {
		get {
			return this.originalPaymentDateField;
		}
		set {
			this.originalPaymentDateField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool OriginalPaymentDateSpecified {
		get {
			return this.originalPaymentDateFieldSpecified;
		}
		set {
			this.originalPaymentDateFieldSpecified = value;
		}
	}
}
