/*
 * Maps an attachment row of ATC1 with LinqToDB. Paths, file name and extension come from columns,
 * while Conteudo holds the file bytes in memory only and is not part of the mapping.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.AnexosDocumentos
{
    [Table(Name="ATC1")]
    public class AnexoSbo
    {
        [Column(Name = "AbsEntry")]
        public int Codigo { get; set; }
        [Column(Name="srcPath")]
        public string DiretorioAnexo { get; set; }
        [Column(Name = "trgtPath")]
        public string DiretorioDestino { get; set; }
        [Column(Name = "FileName")]
        public string NomeArquivo { get; set; }
        [Column(Name = "FileExt")]
        public string ExtensaoArquivo { get; set; }
        [NotColumn]
        public byte[] Conteudo { get; set; }
    }
}
