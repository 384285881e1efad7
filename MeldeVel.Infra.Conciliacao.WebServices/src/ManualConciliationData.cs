using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class ManualConciliationData {
    
	private string conciliationUserNameField;
    
	private System.DateTime conciliationDateTimeField;
    
	private bool conciliationDateTimeFieldSpecified;
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public string ConciliationUserName {
		get {
			return this.conciliationUserNameField;
		}
		set {
			this.conciliationUserNameField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlAttributeAttribute()]
	public System.DateTime ConciliationDateTime {
		get {
			return this.conciliationDateTimeField;
		}
		set {
			this.conciliationDateTimeField = value;
		}
	}
    
	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool ConciliationDateTimeSpecified {
		get {
			return this.conciliationDateTimeFieldSpecified;
		}
		set {
			this.conciliationDateTimeFieldSpecified = value;
		}
	}
}
