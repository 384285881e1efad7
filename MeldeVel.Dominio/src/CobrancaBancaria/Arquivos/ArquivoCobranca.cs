/*
 * A stored bank-collection file with a name, date, type and raw byte content, plus a stream view
 * over those bytes.
 */
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.Arquivos
{
    using System;

    public class ArquivoCobranca
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public DateTime Data { get; set; }
        public string Tipo { get; set; }
        public byte[] Conteudo { get; set; }
        public MemoryStream ConteudoMemoryStream
        {
            // Each read builds a new stream over Conteudo, starting at position zero, and gives an
            // empty stream when Conteudo is null.
            get => this.Conteudo != null ? new MemoryStream(this.Conteudo) : new MemoryStream();
            // ToArray takes the stream's whole content whatever its position.
            set => this.Conteudo = value.ToArray();
        }
    }
}
