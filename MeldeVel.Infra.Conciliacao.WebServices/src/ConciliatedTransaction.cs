using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class ConciliatedTransaction {
    
	private ManualConciliationData manualConciliationDataField;
    
	private SaleTransactionData saleDataField;
    
	private AcquirerTransactionData acquirerDataField;
    
	private Event[] accountingEventsField;
    
	private Event[] informationalEventsField;
    
	private byte conciliationTypeIdField;
    
	private ConciliationType conciliationTypeField;
    
	/// <remarks/>
	public ManualConciliationData ManualConciliationData {
		get {
			return this.manualConciliationDataField;
		}
		set {
			this.manualConciliationDataField = value;
		}
	}
    
	/// <remarks/>
	public SaleTransactionData SaleData {
		get {
			return this.saleDataField;
		}
		set {
			this.saleDataField = value;
		}
	}
    
	/// <remarks/>
	public AcquirerTransactionData AcquirerData {
		get {
			return this.acquirerDataField;
		}
		set {
			this.acquirerDataField = value;
		}
	}
    
	/// <remarks/>
	public Event[] AccountingEvents {
		get {
			return this.accountingEventsField;
		}
		set {
			this.accountingEventsField = value;
		}
	}
    
	/// <remarks/>
	public Event[] InformationalEvents {
		get {
			return this.informationalEventsField;
		}
		set {
			this.informationalEventsField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public byte ConciliationTypeId {
		get {
			return this.conciliationTypeIdField;
		}
		set {
			this.conciliationTypeIdField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public ConciliationType ConciliationType {
		get {
			return this.conciliationTypeField;
		}
		set {
			this.conciliationTypeField = value;
		}
	}
}
