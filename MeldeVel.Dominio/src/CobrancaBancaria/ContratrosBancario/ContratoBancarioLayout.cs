/*
 * Stores a contract's front and back layout bytes with stream views over them, plus a Query string
 * and a UsaQuery flag.
 */
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioLayout
    {
        public int Id { get; set; }
        public byte[] Layout
        {
            get; set;
        }

        public MemoryStream LayoutStream
        {
            // Each get returns a new MemoryStream over the stored array, or an empty stream when
            // the array is null. Writes to that empty stream are lost unless the stream is
            // assigned back.
            get { return Layout != null ? new MemoryStream(Layout) : new MemoryStream(); }
            set { Layout = value.ToArray(); }
        }
        public byte[] LayoutVerso { get; set; }

        public MemoryStream LayoutVersoStream
        {
            get { return LayoutVerso != null ? new MemoryStream(LayoutVerso) : new MemoryStream(); }
            set { LayoutVerso = value.ToArray(); }
        }

        public bool UsaQuery { get; set; }
        public string Query { get; set; }
    }
}
