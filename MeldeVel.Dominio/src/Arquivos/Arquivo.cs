/*
 * Maps a row of the IV_IB_Arquivo table to a file entity holding its name, date, type and raw
 * bytes, plus an unmapped stream view over those bytes.
 */
using System;
using System.IO;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Arquivos
{
    [Table(Name = "IV_IB_Arquivo")]
    public class Arquivo
    {
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public string Nome { get; set; }

        [Column]
        public DateTime Data { get; set; }

        [Column]
        public string Tipo { get; set; }

        [Column]
        public byte[] Conteudo { get; set; }

        [NotColumn]
        public MemoryStream ConteudoMemoryStream
        {
            // Each read wraps the bytes in a new stream, and null content yields an empty stream.
            get { return Conteudo != null ? new MemoryStream(Conteudo) : new MemoryStream(); }
            set { Conteudo = value.ToArray(); }
        }
    }
}
