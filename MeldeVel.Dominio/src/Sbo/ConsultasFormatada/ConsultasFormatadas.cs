/*
 * Maps three query-related tables through LinqToDB: query categories, stored queries with their
 * SQL text, and assignments of a query to a form item and column. The assignment type reads only
 * the numeric QueryId. Its name, category, SQL text and form list are marked NotColumn, so other
 * code has to fill them.
 */
namespace MeldeVel.Dominio.Sbo.ConsultasFormatada
{
    using LinqToDB.Mapping;
    using System.Collections.Generic;

    [Table("OQCN")]
    public class ConsultaFormatadaCategoriaSap
    {
        [Column("CategoryId", IsPrimaryKey = true)]
        public int Codigo { get; set; }

        [Column("CatName")]
        public string Nome { get; set; }
    }

    [Table("OUQR")]
    public class ConsultaFormatadaQuerySap
    {
        [Column("IntrnalKey", IsPrimaryKey = true)]
        public int Codigo { get; set; }

        [Column("QCategory")]
        public int CategoriaCodigo { get; set; }

        [Column("QName")]
        public string Nome { get; set; }

        [Column("QString")]
        public string QuerySql { get; set; }
    }

    [Table("CSHS")]
    public class ConsultaFormatadaSap
    {
        [Column("IndexID", IsPrimaryKey = true)]
        public int Id { get; set; }

        /// <summary>
        /// Not loaded by the mapping, so it stays null until other code sets it.
        /// </summary>
        [NotColumn]
        public string Nome { get; set; }

        [NotColumn]
        public string Categoria { get; set; }
        [Column("FormID")]
        public string Formulario { get; set; }

        [NotColumn]
        public List<string> FormularioIds { get; set; }

        [Column("ItemID")]
        public string NomeDoCampo { get; set; }

        [NotColumn]
        public string QuerySql { get; set; }

        [Column("QueryId")]
        public int QueryCodigo { get; set; }
        [Column("ColID")]
        public int ColunaId { get; set; }
    }
}
