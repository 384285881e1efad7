/*
 * Maps rows of the IV_IB_AdministracaoCreditoScoreContato table with LinqToDB. Each row holds a
 * phone, an e-mail and contact flags under a ScoreCodigo value.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScoreContato")]
    public class AdministracaoCreditoScoreContato
    {
        /// <summary>
        /// Identity key generated by the database and left out of inserts.
        /// </summary>
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public int ScoreCodigo { get; set; }
        [Column] public string Telefone { get; set; }
        [Column] public int TipoContato { get; set; }
        [Column] public string Relacao { get; set; }
        [Column] public bool NaoPertube { get; set; }
        [Column] public string UltimoContato { get; set; }
        [Column] public bool WhatsApp { get; set; }
        [Column] public string Email { get; set; }
    }
}
