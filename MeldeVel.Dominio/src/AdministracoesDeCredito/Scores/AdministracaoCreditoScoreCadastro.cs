/*
 * LinqToDB mapping for IV_IB_AdministracaoCreditoScoreCadastro, the record held by
 * AdministracaoCreditoScore.Cadastro; that property is not mapped there, so this row is read and
 * written through its own table.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScoreCadastro")]
    public class AdministracaoCreditoScoreCadastro
    {
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public int ScoreCodigo { get; set; }

        [Column] public string NomeFantasia { get; set; }

        [Column] public DateTime? DataNascimento { get; set; }

        /// <summary>
        /// Idade and QuantidadeFuncionarios are non-nullable, so an absent value is stored as 0,
        /// unlike the nullable dates.
        /// </summary>
        [Column] public int Idade { get; set; }

        [Column] public string Sexo { get; set; }

        [Column] public bool ObitoProvavel { get; set; }

        [Column] public string Rg { get; set; }

        [Column] public string UfRg { get; set; }

        [Column] public string SituacaoCadastral { get; set; }

        [Column] public DateTime? DataSituacaoCadastral { get; set; }

        [Column] public string PorteEmpresa { get; set; }

        [Column] public string NaturezaJuridica { get; set; }

        [Column] public string Site { get; set; }

        [Column] public int QuantidadeFuncionarios { get; set; }

        [Column] public string NomeMae { get; set; }

        [Column] public string CpfMae { get; set; }
    }
}
