using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  /// <summary>
  /// Renders slips from a named layout, optionally from a supplied layout stream.
  /// </summary>
  public interface IImpressaoBoleto
  {
    /// <summary>
    /// When formato is null the layout is selected by formatoBoleto.
    /// </summary>
    Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentos, string formatoBoleto, MemoryStream formato = null);

    MemoryStream ObterLayoutDeBoleto(string nomeDoFormato);

    /// <summary>
    /// Takes a document and layout stream and returns an edited layout stream.
    /// </summary>
    MemoryStream EditarLayoutDoBoleto(DocumentoCobranca documento, MemoryStream formato, string nomeDoFormato);

    /// <summary>
    /// Gerar Carner para Imporessão
    /// </summary>
    /// <param name="documentos">Documentos A serem processado </param>
    /// <param name="formatoBoleto">Nome do Layout do Boleto</param>
    /// <param name="formato">Stream do Layout do Boleto</param>
    /// <param name="nrParcela">Quantitade de Parcelas no Carnê</param>
    Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoCarneParaImpressao(List<DocumentoCobranca> documentos, string formatoBoleto, MemoryStream formato = null, int nrParcela = 3);

  }
}
