/*
 * Maps the authorization XML that the token request returns, including its message, data and error
 * parts.
 */
using System.Xml.Serialization;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay
{
	[XmlRoot(ElementName="authorization")]
	public class AuthorizationYapay
	{

		[XmlElement(ElementName="access_token")]
		public string AccessToken { get; set; }

		[XmlElement(ElementName="access_token_expiration")]
		public AccessTokenExpiration AccessTokenExpiration { get; set; }

		[XmlElement(ElementName="refresh_token")]
		public string RefreshToken { get; set; }

		[XmlElement(ElementName="refresh_token_expiration")]
		public RefreshTokenExpiration RefreshTokenExpiration { get; set; }

		[XmlElement(ElementName="message_response")]
		public MessageResponseYapay MessageResponse { get; set; }

		/// <summary>
		/// Token values are read from the authorization nested here, not from the top-level token
		/// elements.
		/// </summary>
		[XmlElement(ElementName="data_response")]
		public DataResponse DataResponse { get; set; }

		[XmlElement(ElementName="error_response")]
		public ErrorResponseYapay ErrorResponse { get; set; }
	}
}
