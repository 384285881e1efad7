/*
 * Receipt printing contract: fetch a layout as a stream by format name, then save receipts as a
 * PDF, optionally passing that layout.
 */
using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos;
public interface IImpressaoDeComprovante
{
    MemoryStream ObterLayoutDoComprovante(string nomeDoFormato);
    string SalvaPdfComprovanteEObterDiretorio(
        List<ComprovantePagamento> comprovantes,
        string diretorioOuNomeDoArquivo,
        MemoryStream formato = null);
}
