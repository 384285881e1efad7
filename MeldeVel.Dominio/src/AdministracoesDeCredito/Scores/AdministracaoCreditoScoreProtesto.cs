/*
 * Maps rows of the IV_IB_AdministracaoCreditoScoreProtesto table. Each row is a protest record
 * with an optional date, a location, a registry office and a decimal amount, keyed by a database
 * identity.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScoreProtesto")]
    public class AdministracaoCreditoScoreProtesto
    {
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public int ScoreCodigo { get; set; }
        [Column] public DateTime? Data { get; set; }
        [Column] public string Uf { get; set; }
        [Column] public string Cidade { get; set; }
        [Column] public string Cartorio { get; set; }
        [Column] public decimal Valor { get; set; }
    }
}
