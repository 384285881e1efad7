using System;

namespace MeldeVel.Infra.Tipos.Formatadoess
{
    /// <summary>
    /// Reads the dates and XML documents the acquirers' web services send.
    /// </summary>
    public interface IConversor
    {
        DateTime ConverteParaDateTime(string data, bool semSeparadores);

        DateTime ConverteParaDateTime(DateTime data, bool semSeparadores);

        T ConverteXmlParaObjeto<T>(string xml);
    }
}
