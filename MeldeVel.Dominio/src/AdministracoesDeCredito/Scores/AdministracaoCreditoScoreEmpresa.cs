/*
 * Maps rows of the IV_IB_AdministracaoCreditoScoreEmpresa table with LinqToDB. Each row is a
 * company link with a CNPJ, legal name, role and optional entry date.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScoreEmpresa")]
    public class AdministracaoCreditoScoreEmpresa
    {
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public int ScoreCodigo { get; set; }
        [Column] public string Cnpj { get; set; }
        [Column] public string RazaoSocial { get; set; }
        [Column] public string Cargo { get; set; }
        [Column] public DateTime? DataEntrada { get; set; }
    }
}
