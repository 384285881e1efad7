using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Categorias
{
    /// <summary>
    /// The user table created by the settings service, mapped by its Code and Name columns.
    /// </summary>
    [Table("@IB_CATEG_FIN")]
    public class CategoriaFinanceira
    {
        [Column(ColumnName = "Code", IsPrimaryKey = true, IsIdentity = true)]
        public string? Codigo { get; set; }

        [Column(ColumnName = "Name")]
        public string? Nome { get; set; }
    }
}
