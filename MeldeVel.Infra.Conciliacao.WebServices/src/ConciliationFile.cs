using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
public partial class ConciliationFile {
    
	private ConciliatedTransaction[] conciliatedTransactionsField;
    
	private Event[] affiliationAccountingEventsField;
    
	private Event[] affiliationInformationalEventsField;
    
	private int merchantIdField;
    
	private byte acquirerIdField;
    
	private System.DateTime generationDateTimeField;
    
	private System.DateTime startPeriodField;
    
	private System.DateTime endPeriodField;
    
	private int sequentialNumberField;
    
	private bool sequentialNumberFieldSpecified;
    
	private int processingTypeIdField;
    
	private ProcessingType processingTypeField;
    
	private string versionField;
    
	/// <remarks/>
	public ConciliatedTransaction[] ConciliatedTransactions {
		get {
			return this.conciliatedTransactionsField;
		}
		set {
			this.conciliatedTransactionsField = value;
		}
	}
    
	/// <remarks/>
	public Event[] AffiliationAccountingEvents {
		get {
			return this.affiliationAccountingEventsField;
		}
		set {
			this.affiliationAccountingEventsField = value;
		}
	}
    
	/// <remarks/>
	public Event[] AffiliationInformationalEvents {
		get {
			return this.affiliationInformationalEventsField;
		}
		set {
			this.affiliationInformationalEventsField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public int MerchantId {
		get {
			return this.merchantIdField;
		}
		set {
			this.merchantIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public byte AcquirerId {
		get {
			return this.acquirerIdField;
		}
		set {
			this.acquirerIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public System.DateTime GenerationDateTime {
		get {
			return this.generationDateTimeField;
		}
		set {
			this.generationDateTimeField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
	public System.DateTime StartPeriod {
		get {
			return this.startPeriodField;
		}
		set {
			this.startPeriodField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
	public System.DateTime EndPeriod {
		get {
			return this.endPeriodField;
		}
		set {
			this.endPeriodField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public int SequentialNumber {
		get {
			return this.sequentialNumberField;
		}
		set {
			this.sequentialNumberField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool SequentialNumberSpecified {
		get {
			return this.sequentialNumberFieldSpecified;
		}
		set {
			this.sequentialNumberFieldSpecified = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public int ProcessingTypeId {
		get {
			return this.processingTypeIdField;
		}
		set {
			this.processingTypeIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public ProcessingType ProcessingType {
		get {
			return this.processingTypeField;
		}
		set {
			this.processingTypeField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string Version {
		get {
			return this.versionField;
		}
		set {
			this.versionField = value;
		}
	}
}
