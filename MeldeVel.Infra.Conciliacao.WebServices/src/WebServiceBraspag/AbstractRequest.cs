using System;
using System.Xml.Serialization;
namespace WebServiceBraspag
{
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(DownloadTransactionFileRequest))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GetTransactionFileRequest))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(StoreTransactionFileRequest))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SendTransactionFileRequest))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GetExportedFileV2Request))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GetExportedFileRequest))]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://reconciliation.braspag.com.br")]
	public abstract partial class AbstractRequest {
    
		private System.Guid requestIdField;
    
		private string requestingUserNameField;
        
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public System.Guid RequestId {
			get {
				return this.requestIdField;
			}
			set {
				this.requestIdField = value;
			}
		}
        
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string RequestingUserName {
			get {
				return this.requestingUserNameField;
			}
			set {
				this.requestingUserNameField = value;
			}
		}
	}
}
