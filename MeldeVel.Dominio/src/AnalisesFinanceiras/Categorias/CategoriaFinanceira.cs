/*
 * LinqToDB mapping for rows of "@IB_CATEG_FIN": Code is the key, Name the label.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Categorias
{
    [Table("@IB_CATEG_FIN")]
    public class CategoriaFinanceira
    {
        [Column(Name = "Code", IsPrimaryKey = true, IsIdentity = true)]
        public string? Codigo { get; set; }

        [Column(Name = "Name")]
        public string? Nome { get; set; }
    }
}
