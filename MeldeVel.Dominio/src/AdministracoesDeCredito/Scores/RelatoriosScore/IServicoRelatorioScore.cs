/*
 * Service contract that renders one score as a PDF returned in a MemoryStream.
 */
using System.IO;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public interface IServicoRelatorioScore
    {
        MemoryStream ObterRelatorioPdf(AdministracaoCreditoScore score);
    }
}
