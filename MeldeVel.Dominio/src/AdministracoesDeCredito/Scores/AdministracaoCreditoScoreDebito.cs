/*
 * Maps rows of the IV_IB_AdministracaoCreditoScoreDebito table. Each row is a debt entry with a
 * contract, type, amount, creditor and location, keyed by a database identity.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScoreDebito")]
    public class AdministracaoCreditoScoreDebito
    {
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public int ScoreCodigo { get; set; }
        [Column] public string Contrato { get; set; }
        [Column] public string TipoDebito { get; set; }
        [Column] public decimal Valor { get; set; }
        /// <summary>
        /// Both dates are nullable, so a row may be stored without an inclusion date or a due date.
        /// </summary>
        [Column] public DateTime? DataInclusao { get; set; }
        [Column] public DateTime? DataVencimento { get; set; }
        [Column] public string Uf { get; set; }
        [Column] public string Cidade { get; set; }
        [Column] public string Credor { get; set; }
    }
}
