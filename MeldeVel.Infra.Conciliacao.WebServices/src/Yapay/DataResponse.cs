/*
 * Wraps the nested authorization element that carries the issued tokens.
 */
using System.Xml.Serialization;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay
{
	[XmlRoot(ElementName="data_response")]
	public class DataResponse
	{
		[XmlElement(ElementName="authorization")]
		public AuthorizationYapay Authorization { get; set; }
	}
}
