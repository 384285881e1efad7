/*
 * Maps the access token expiry element, keeping its type attribute as text and parsing its content
 * as a DateTime through XmlSerializer.
 */
using System.Xml.Serialization;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay
{
	[XmlRoot(ElementName="access_token_expiration")]
	public class AccessTokenExpiration
	{

		[XmlAttribute(AttributeName="type")]
		public string Type { get; set; }

		[XmlText]
		public System.DateTime Text { get; set; }
	}
}
