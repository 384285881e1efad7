/*
 * Maps partner credit score fields onto table OCRD through LinqToDB attributes, with CardCode as
 * the key that picks the row.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("OCRD")]
    public class ParceiroAtualizacaoScore
    {
        /// <summary>
        /// CardCode is the primary key, so it identifies which partner row a score update targets.
        /// </summary>
        [Column("CardCode", IsPrimaryKey = true)]
        public string ParceiroCodigo { get; set; }
        [Column("U_Instituicao")]
        public string Instituicao { get; set; }
        [Column("U_Score")]
        public int Score { get; set; }
        [Column("U_DataAbertura")]
        public DateTime? DataAbertura { get; set; }
        /// <summary>
        /// Last query date is a string column, unlike the nullable DateTime DataAbertura.
        /// </summary>
        [Column("U_DataUltimaConsulta")]
        public string DataUltimaConsulta { get; set; }
        [Column("U_RiscoCredito")]
        public int RiscoCredito { get; set; }
        [Column("U_Usuario")]
        public string Usuario { get; set; }
        [Column("U_Situacao")]
        public string Situacao { get; set; }
    }
}
