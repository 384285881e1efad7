/*
 * Maps the error part of a token response down to a single general error with a numeric code and a
 * message.
 */
using System.Xml.Serialization;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay
{
    [XmlRoot(ElementName="general_error")]
    public class GeneralError {

		[XmlElement(ElementName="code")]
        public int Code { get; set; }

		[XmlElement(ElementName="message")]
        public string Message { get; set; }
    }

    [XmlRoot(ElementName="general_errors")]
    public class GeneralErrors {

        [XmlElement(ElementName="general_error")]
        public GeneralError GeneralError { get; set; }
    }

    [XmlRoot(ElementName="error_response")]
    public class ErrorResponseYapay {

        [XmlElement(ElementName="general_errors")]
        public GeneralErrors GeneralErrors { get; set; }
    }
}
