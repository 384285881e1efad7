using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace MeldeVel.Infra.Tipos.Formatadoess
{
    public class Conversor : IConversor
    {
        private static readonly string[] FormatosSemSeparadores = { "yyyyMMddHHmmss", "yyyyMMddHHmm", "yyyyMMdd" };

        /// <summary>
        /// With <paramref name="semSeparadores"/>, digits in the acquirers' compact form are read
        /// as yyyyMMdd, yyyyMMddHHmm or yyyyMMddHHmmss ("20190315143000"); any other text, or
        /// all text without it, is read as an ISO or current-culture date. Blank or unreadable
        /// text gives DateTime.MinValue.
        /// </summary>
        public DateTime ConverteParaDateTime(string data, bool semSeparadores)
        {
            if (string.IsNullOrWhiteSpace(data)) return DateTime.MinValue;
            data = data.Trim();
            if (semSeparadores && data.All(char.IsDigit)
                && DateTime.TryParseExact(data, FormatosSemSeparadores, CultureInfo.InvariantCulture, DateTimeStyles.None, out var compacta))
                return compacta;
            if (DateTime.TryParse(data, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var iso)) return iso;
            return DateTime.TryParse(data, CultureInfo.CurrentCulture, DateTimeStyles.None, out var local) ? local : DateTime.MinValue;
        }

        public DateTime ConverteParaDateTime(DateTime data, bool semSeparadores) => data;

        /// <summary>Deserializes the XML with XmlSerializer into <typeparamref name="T"/>.</summary>
        public T ConverteXmlParaObjeto<T>(string xml)
        {
            using (var leitor = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
        }
    }
}
