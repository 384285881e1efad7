/*
 * LinqToDB mapping for IV_IB_AdministracaoCreditoScoreAtividade: a plain row with a
 * database-generated key, a ScoreCodigo column and text and flag fields, held in
 * AdministracaoCreditoScore.Atividades without being persisted through it.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScoreAtividade")]
    public class AdministracaoCreditoScoreAtividade
    {
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column] public int ScoreCodigo { get; set; }
        [Column] public string Cnae { get; set; }
        [Column] public bool Principal { get; set; }
        [Column] public string Descricao { get; set; }
        [Column] public string Grupo { get; set; }
    }
}
