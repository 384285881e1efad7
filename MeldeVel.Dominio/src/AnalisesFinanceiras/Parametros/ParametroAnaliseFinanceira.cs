/*
 * LinqToDB mapping of IV_IB_ParametroAnaliseFinanceira: an identity key Codigo and its DataCriacao
 * timestamp.
 */
using LinqToDB.Mapping;
using System;
namespace MeldeVel.Dominio.AnalisesFinanceiras.Parametros
{
    [Table("IV_IB_ParametroAnaliseFinanceira")]
    public class ParametroAnaliseFinanceira
    {
        [Column(Name = "Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column]
        public DateTime DataCriacao { get; set; }
    }
}
