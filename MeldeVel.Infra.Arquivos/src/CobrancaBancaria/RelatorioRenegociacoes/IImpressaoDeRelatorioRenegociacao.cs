/*
 * Contract for renegotiation reports: get a layout stream by format name, fill a layout with
 * report rows into a stream, or save the rows as a PDF and return its directory. The layout stream
 * and the PDF password are optional.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes
{
    public interface IImpressaoDeRelatorioRenegociacao
    {        
        System.IO.MemoryStream ObterLayoutDoRelatorio(string nomeDoFormato);

        string SalvaPdfRelatorioEObterDiretorio(List<RelatorioRenegociacao> relatorioRenegociacoes, string diretorioOuNomeDoArquivo,
            System.IO.MemoryStream formato = null, string senhaDoPdf = null);

        System.IO.MemoryStream EditarLayoutRelatorio(List<RelatorioRenegociacao> relatorioRenegociacoes, string nomeDoFormato, System.IO.MemoryStream formato = null);
    }
}
