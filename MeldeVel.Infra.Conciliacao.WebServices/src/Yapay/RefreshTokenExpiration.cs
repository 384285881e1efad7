/*
 * Maps the refresh token expiry, keeping the type attribute as text and parsing the content as a
 * DateTime.
 */
using System.Xml.Serialization;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay
{
	[XmlRoot(ElementName="refresh_token_expiration")]
	public class RefreshTokenExpiration
	{

		[XmlAttribute(AttributeName="type")]
		public string Type { get; set; }

		[XmlText]
		public System.DateTime Text { get; set; }
	}
}
