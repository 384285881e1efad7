/*
 * Repository contract that builds a single PDF, returned in a MemoryStream, from a list of
 * RelatorioScore entries.
 */
using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public interface ITodosOsRelatoriosScore
    {
        MemoryStream ObterRelatorioPdf(List<RelatorioScore> relatoriosScores);
    }
}
