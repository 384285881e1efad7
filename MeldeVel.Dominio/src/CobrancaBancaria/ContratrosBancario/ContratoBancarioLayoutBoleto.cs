/*
 * Keeps one named boleto format for a contract as bytes. FormatoStream wraps Formato in a new
 * stream on get and copies the stream's bytes back with ToArray on set.
 */
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioLayoutBoleto
    {
        public int Codigo { get; set; }
        public int ContratoCodigo { get; set; }
        public string NomeFormato { get; set; }
        public string Descricao { get; set; }
        public byte[] Formato { get; set; }

        public MemoryStream FormatoStream
        {
            get { return Formato != null ? new MemoryStream(Formato) : new MemoryStream(); }
            set { Formato = value.ToArray(); }
        }
    }
}
