/*
 * Maps the OTRC table's transaction code and description columns for LinqToDB queries.
 */
namespace MeldeVel.Dominio.Sbo.CodigosTransacao
{
    using LinqToDB.Mapping;

    [Table("OTRC")]
    public class CodigoTransacao
    {
        [Column("TrnsCode")]
        public string Codigo { get; set; }

        [Column("TrnsCodDsc")]
        public string Descricao { get; set; }
    }
}
