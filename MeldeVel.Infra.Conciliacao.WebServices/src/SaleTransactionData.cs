using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class SaleTransactionData {
    
	private System.Guid transactionIdField;
    
	private string externalIdField;
    
	private string branchIdField;
    
	private long affiliationCodeField;
    
	private string orderIdField;
    
	private string authorizationCodeField;
    
	private System.DateTime saleDateField;
    
	private bool saleDateFieldSpecified;
    
	private System.DateTime captureDateField;
    
	private bool captureDateFieldSpecified;
    
	private int transactionAmountField;
    
	private byte installmentCountField;
    
	private string customerNameField;
    
	private string customerDocumentField;
    
	private string customerEmailField;
    
	private string cardNumberField;
    
	private string tidField;
    
	private long nsuField;
    
	private bool nsuFieldSpecified;
    
	private int iataAmountField;
    
	private bool iataAmountFieldSpecified;
    
	private string paymentMethodNameField;
    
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
	public string ExternalId {
		get {
			return this.externalIdField;
		}
		set {
			this.externalIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string BranchId {
		get {
			return this.branchIdField;
		}
		set {
			this.branchIdField = value;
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
	public string AuthorizationCode {
		get {
			return this.authorizationCodeField;
		}
		set {
			this.authorizationCodeField = value;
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
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool CaptureDateSpecified {
		get {
			return this.captureDateFieldSpecified;
		}
		set {
			this.captureDateFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public int TransactionAmount {
		get {
			return this.transactionAmountField;
		}
		set {
			this.transactionAmountField = value;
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
	public string CustomerName {
		get {
			return this.customerNameField;
		}
		set {
			this.customerNameField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string CustomerDocument {
		get {
			return this.customerDocumentField;
		}
		set {
			this.customerDocumentField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string CustomerEmail {
		get {
			return this.customerEmailField;
		}
		set {
			this.customerEmailField = value;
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
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool NsuSpecified {
		get {
			return this.nsuFieldSpecified;
		}
		set {
			this.nsuFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public int IataAmount {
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
	public string PaymentMethodName {
		get {
			return this.paymentMethodNameField;
		}
		set {
			this.paymentMethodNameField = value;
		}
	}
}
