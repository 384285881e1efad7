using System;
using System.Xml.Serialization;
namespace WebServiceBraspag
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://reconciliation.braspag.com.br")]
	public partial class GetExportedFileRequest : AbstractRequest {
    
		private int merchantIdField;
    
		private string requestingPasswordField;
    
		private System.DateTime referenceDateField;
    
		private byte fileFormatTypeField;
    
		private int fileTypeField;

		private System.Nullable<byte> acquirerIdField;
        
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public int MerchantId {
			get {
				return this.merchantIdField;
			}
			set {
				this.merchantIdField = value;
			}
		}
        
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string RequestingPassword {
			get {
				return this.requestingPasswordField;
			}
			set {
				this.requestingPasswordField = value;
			}
		}
        
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public System.DateTime ReferenceDate {
			get {
				return this.referenceDateField;
			}
			set {
				this.referenceDateField = value;
			}
		}
        
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public byte FileFormatType {
			get {
				return this.fileFormatTypeField;
			}
			set {
				this.fileFormatTypeField = value;
			}
		}
        
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public int FileType {
			get {
				return this.fileTypeField;
			}
			set {
				this.fileTypeField = value;
			}
		}
        
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
		public System.Nullable<byte> AcquirerId {
			get {
				return this.acquirerIdField;
			}
			set {
				this.acquirerIdField = value;
			}
		}
	}
}
