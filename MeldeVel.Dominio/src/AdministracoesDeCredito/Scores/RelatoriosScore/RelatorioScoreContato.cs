/*
 * One phone or e-mail contact of the report, with do-not-disturb and WhatsApp flags copied from
 * the score.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScoreContato
    {
        public int     ScoreCodigo { get; set; }
        public string  Telefone    { get; set; }
        public string  Emails      { get; set; }
        public int     TipoContato { get; set; }
        public bool    NaoPertube  { get; set; }
        public bool    WhatsApp    { get; set; }
    }
}
