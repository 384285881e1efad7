/*
 * Chart point with both axes as text; the report service fills X with the risk description.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class DadosGraficos
    {
        public string ScoreGraficoX { get; set; }
        public string ScoreGraficoY { get; set; }
    }
}
