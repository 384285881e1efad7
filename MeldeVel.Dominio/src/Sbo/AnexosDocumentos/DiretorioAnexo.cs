/*
 * Maps the OADP table to read the configured attachment target directory.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.AnexosDocumentos
{
    [Table("OADP")]
    public class DiretorioAnexo
    {
        [Column("AttachPath")]
        public string DiretorioDestinoAnexo { get; set; }
    }
}
