/*
 * Maps rows of the IV_IB_AdministracaoCreditoScoreUltimaConsulta table. Each row records who made
 * an inquiry and an optional occurrence date, keyed by a database identity.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScoreUltimaConsulta")]
    public class AdministracaoCreditoScoreUltimaConsulta
    {
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public int ScoreCodigo { get; set; }
        [Column] public DateTime? DataOcorrencia { get; set; }
        [Column] public string Consultante { get; set; }
    }
}
