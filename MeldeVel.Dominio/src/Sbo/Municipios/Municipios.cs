/*
 * Maps states from table OCST and municipalities from OCNT through LinqToDB, using the
 * named-parameter form of Table and Column.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.Municipios
{
    [Table(Name = "OCST")]
    public class SboEstado
    {
        [Column(Name= "Code")]
        public string Codigo { get; set; }

        [Column(Name= "Name")]
        public string Nome { get; set; }

        [Column(Name= "Country")]
        public string CodigoPais { get; set; }
    }

    [Table(Name = "OCNT")]
    public class SboMunicipio
    {
        [Column(Name = "AbsId")]
        public int Codigo { get; set; }

        [Column(Name = "State")]
        public string CodigoUf { get; set; }

        [Column(Name = "Country")]
        public string CodigoPais { get; set; }

        [Column(Name = "Name")]
        public string Nome { get; set; }

        /// <summary>
        /// The IBGE code is kept as a string, not a number.
        /// </summary>
        [Column(Name = "IbgeCode")]
        public string CodeIbge { get; set; }

    }
}
