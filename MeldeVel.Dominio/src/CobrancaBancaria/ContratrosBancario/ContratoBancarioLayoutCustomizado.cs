/*
 * Holds a named custom layout whose front and back HTML are kept only in private byte arrays,
 * reached through MemoryStream properties.
 */
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioLayoutCustomizado
    {
        public int Id { get; set; }
        public string NameDoLayout { get; set; }

        private byte[] _htmlFrente;
        public MemoryStream HtmlFrente
        {
            // Get wraps the array in a new stream, or returns an empty stream when nothing was
            // set. Set copies the whole stream with ToArray, whatever its Position.
            get { return _htmlFrente != null ? new MemoryStream(_htmlFrente) : new MemoryStream(); }
            set { _htmlFrente = value.ToArray(); }
        }

        private byte[] _htmlVerso;
        public MemoryStream HtmlVerso
        {
            get { return _htmlVerso != null ? new MemoryStream(_htmlVerso) : new MemoryStream(); }
            set { _htmlVerso = value.ToArray(); }
        }

    }

}
