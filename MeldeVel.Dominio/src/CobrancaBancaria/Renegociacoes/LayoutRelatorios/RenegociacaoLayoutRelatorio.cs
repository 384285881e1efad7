/*
 * Maps a stored report layout, a description plus the raw report bytes, to a LinqToDB table, with
 * a stream view over those bytes.
 */
using LinqToDB.Mapping;
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios
{
    [Table(Name = "IV_IB_RenegociacaoLayoutRelatorio")]
    public class RenegociacaoLayoutRelatorio
    {
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column]
        public string Descricao { get; set; }

        [Column]
        public byte[] Relatorio { get; set; }

        [NotColumn]
        public MemoryStream RelatorioMemoria
        {
            // Each read builds a new stream over the stored bytes, or an empty stream when none
            // are stored, so callers never share position state.
            get
            {
                return Relatorio != null ? new MemoryStream(Relatorio) : new MemoryStream();
            }
            // MemoryStream.ToArray copies the whole buffer whatever the stream's current position
            // is.
            set
            {
                Relatorio = value.ToArray();
            }
        }
    }
}
