/*
 * Maps document-numbering series rows from table NNM1, each giving a series number, the object
 * code it applies to, a subtype and a name.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.NumeracaoDosDocumentos
{
    [Table(Name = "NNM1")]
    public class SerieDoParceiroDeNegocio
    {
        [Column("Series")]
        public int Serie { get; set; }

        [Column("ObjectCode")]
        public int CodigoDoObjeto { get; set; }

        [Column("DocSubType")]
        public string Tipo { get; set; }

        [Column("SeriesName")]
        public string Descricao { get; set; }
    }
}
