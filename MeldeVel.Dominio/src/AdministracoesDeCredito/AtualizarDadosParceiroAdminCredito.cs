/*
 * Maps the CardCode key and a set of U_-prefixed credit columns of table OCRD onto a partner-keyed
 * object for LinqToDB.
 */
using LinqToDB.Mapping;
using System;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    [Table("OCRD")]
    public class AtualizarDadosParceiroAdminCredito
    {
        [Column("CardCode", IsPrimaryKey = true)]
        public string ParceiroCodigo { get; set; }
        [Column("U_Instituicao")]
        public string Instituicao { get; set; }
        [Column("U_Score")]
        public int Score { get; set; }
        [Column("U_DataAbertura")]
        public DateTime? DataAbertura { get; set; }
        /// <summary>
        /// Mapped as string, so DataUltimaConsulta is read and written as text with no date
        /// conversion, unlike the nullable DataAbertura.
        /// </summary>
        [Column("U_DataUltimaConsulta")]
        public string DataUltimaConsulta { get; set; }
        [Column("U_RiscoCredito")]
        public int RiscoCredito { get; set; }
        [Column("U_Usuario")]
        public string Usuario { get; set; }
        [Column("U_Situacao")]
        public string Situacao { get; set; }
        [Column("U_DadosCadastraisEnviados")]
        public bool DadosCadastraisEnviados { get; set; }
    }


}
