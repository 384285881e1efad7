/*
 * One economic activity line of the report, flagged when it is the principal activity.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScoreAtividade
    {
        public int    ScoreCodigo { get; set; }
        public string Cnae        { get; set; }
        public bool   Principal   { get; set; }
        public string Descricao   { get; set; }
        public string Grupo       { get; set; }
    }
}
