/*
 * Maps rows of the IV_IB_AdministracaoCreditoScoreSocio table. Each row is a partner with a
 * document, a name or legal name, and an optional entry date.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScoreSocio")]
    public class AdministracaoCreditoScoreSocio
    {
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public int ScoreCodigo { get; set; }
        [Column] public string Documento { get; set; }
        [Column] public string NomeOuRazaoSocial { get; set; }
        [Column] public DateTime? DataEntrada { get; set; }
    }
}
