/*
 * One recent query line: its date, which may be missing, and the consultant text.
 */
using System;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScoreUltimasConsulta
    {
        public int       ScoreCodigo   { get; set; }
        public DateTime? DataOcorrencia{ get; set; }
        public string    Consultante   { get; set; }
    }
}
