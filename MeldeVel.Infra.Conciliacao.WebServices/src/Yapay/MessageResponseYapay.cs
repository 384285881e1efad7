/*
 * Maps the response message; the communicator sets its error flag when this reads "error" in any
 * letter case.
 */
using System.Xml.Serialization;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay
{
    [XmlRoot(ElementName="message_response")]
    public class MessageResponseYapay {

		[XmlElement(ElementName="message")]
        public string Message { get; set; }
    }
}
