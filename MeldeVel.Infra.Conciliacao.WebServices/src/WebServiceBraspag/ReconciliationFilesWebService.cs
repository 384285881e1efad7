// The SOAP client of Braspag's ReconciliationFilesWebService (GetExportedFileV2), whose generated proxy
// is missing: the members ComunicadorWebServiceBraspag calls, over System.ServiceModel.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace WebServiceBraspag
{
	/// <summary>
	/// XmlType puts the enum in the service namespace, and each value goes on the wire as its
	/// member name, so renaming a member changes the text sent.
	/// </summary>
	[XmlType(Namespace = "https://reconciliation.braspag.com.br")]
	public enum FileExtensionType
	{
		XML,
	}

	[XmlType(Namespace = "https://reconciliation.braspag.com.br")]
	public enum FileType
	{
		/// <summary>
		/// The only file type defined; it is sent as the text MovimentacaoFinanceiraComPlanoConta.
		/// </summary>
		MovimentacaoFinanceiraComPlanoConta,
	}

	[XmlType(Namespace = "https://reconciliation.braspag.com.br")]
	public partial class GetExportedFileV2Request : AbstractRequest
	{
		/// <summary>
		/// The Order values fix the element sequence of the request body, so changing them reorders
		/// the elements the service receives.
		/// </summary>
		[XmlElement(Order = 0)]
		public int MerchantId { get; set; }

		[XmlElement(Order = 1)]
		public string RequestingPassword { get; set; }

		/// <summary>
		/// No DataType is set, so the value is written as an xs:dateTime with its time part
		/// included.
		/// </summary>
		[XmlElement(Order = 2)]
		public DateTime ReferenceDate { get; set; }

		[XmlElement(Order = 3)]
		public FileExtensionType FileExtensionType { get; set; }

		[XmlElement(Order = 4)]
		public FileType FileType { get; set; }

		/// <summary>
		/// IsNullable = true sends a null value as an element marked xsi:nil instead of leaving it
		/// out.
		/// </summary>
		[XmlElement(IsNullable = true, Order = 5)]
		public byte? AcquirerId { get; set; }
	}

	// Other requests of the service, named by AbstractRequest's XmlInclude list; the add-on sends none of them.
	[XmlType(Namespace = "https://reconciliation.braspag.com.br")]
	public partial class DownloadTransactionFileRequest : AbstractRequest { }

	[XmlType(Namespace = "https://reconciliation.braspag.com.br")]
	public partial class GetTransactionFileRequest : AbstractRequest { }

	[XmlType(Namespace = "https://reconciliation.braspag.com.br")]
	public partial class StoreTransactionFileRequest : AbstractRequest { }

	[XmlType(Namespace = "https://reconciliation.braspag.com.br")]
	public partial class SendTransactionFileRequest : AbstractRequest { }

	[XmlType(Namespace = "https://reconciliation.braspag.com.br")]
	public partial class ErrorReport
	{
		[XmlElement(Order = 0)]
		public int Code { get; set; }

		[XmlElement(Order = 1)]
		public string Message { get; set; }
	}

	[XmlType(Namespace = "https://reconciliation.braspag.com.br")]
	public partial class GetExportedFileV2Response
	{
		[XmlElement(Order = 0)]
		public bool Success { get; set; }

		/// <summary>
		/// The reports are read from an ErrorReportCollection wrapper element, one ErrorReport
		/// element per entry.
		/// </summary>
		[XmlArray(Order = 1)]
		[XmlArrayItem(IsNullable = false)]
		public ErrorReport[] ErrorReportCollection { get; set; }

		/// <summary>
		/// The element text is base64 and is decoded into the raw bytes of the exported file.
		/// </summary>
		[XmlElement(DataType = "base64Binary", Order = 2)]
		public byte[] FileContent { get; set; }
	}

	[MessageContract(WrapperName = "GetExportedFileV2", WrapperNamespace = "https://reconciliation.braspag.com.br", IsWrapped = true)]
	public partial class GetExportedFileV2Envelope
	{
		/// <summary>
		/// The field name is the child element name inside the GetExportedFileV2 wrapper, so it
		/// can't be renamed freely.
		/// </summary>
		[MessageBodyMember(Namespace = "https://reconciliation.braspag.com.br", Order = 0)]
		public GetExportedFileV2Request request;
	}

	[MessageContract(WrapperName = "GetExportedFileV2Response", WrapperNamespace = "https://reconciliation.braspag.com.br", IsWrapped = true)]
	public partial class GetExportedFileV2ResponseEnvelope
	{
		[MessageBodyMember(Namespace = "https://reconciliation.braspag.com.br", Order = 0)]
		public GetExportedFileV2Response GetExportedFileV2Result;
	}

	[ServiceContract(Namespace = "https://reconciliation.braspag.com.br", ConfigurationName = "WebServiceBraspag.ReconciliationFilesWebServiceSoap")]
	public interface ReconciliationFilesWebServiceSoap
	{
		/// <summary>
		/// ReplyAction "*" accepts a reply whatever its action, and SupportFaults lets SOAP faults
		/// come back as fault exceptions.
		/// </summary>
		[OperationContract(Action = "https://reconciliation.braspag.com.br/GetExportedFileV2", ReplyAction = "*")]
		[XmlSerializerFormat(SupportFaults = true)]
		Task<GetExportedFileV2ResponseEnvelope> GetExportedFileV2Async(GetExportedFileV2Envelope request);
	}

	public partial class ReconciliationFilesWebServiceSoapClient : ClientBase<ReconciliationFilesWebServiceSoap>
	{
		/// <summary>
		/// The binding and address come from the caller, so no configuration endpoint is read.
		/// </summary>
		public ReconciliationFilesWebServiceSoapClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public async Task<GetExportedFileV2Response> GetExportedFileV2Async(GetExportedFileV2Request request)
		{
			// ConfigureAwait(false) resumes without the caller's synchronization context.
			var resposta = await Channel.GetExportedFileV2Async(new GetExportedFileV2Envelope { request = request }).ConfigureAwait(false);
			// The response is returned as it came, and a reply with Success false doesn't throw
			// here, so callers must check Success and ErrorReportCollection.
			return resposta.GetExportedFileV2Result;
		}
	}
}
