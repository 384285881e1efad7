/*
 * Maps rows of table OCNT to municipality objects through LinqToDB column attributes, and each
 * property names its own source column.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Localizacoes
{
    [Table("OCNT")]
    public class Municipio
    {
        [Column("AbsId")]
        public string Codigo { get; set; }
        [Column("State")]
        public string Estado { get; set; }
        [Column("Country")]
        public string Pais { get; set; }
        [Column("Name")]
        public string Nome { get; set; }
        [Column("IbgeCode")]
        public string CodigoIbge { get; set; }
    }

    /// <summary>
    /// Adds no members, so it carries exactly the mapped columns of its base class.
    /// </summary>
    public class MunicipioNulo : Municipio
    {
    }
}
