/*
 * A bank collection layout is extended with boleto formats, license properties, portfolios, boleto
 * modality and lookups for remittance actions, document kinds and bank occurrences.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public interface ILayoutDeCobranca : ILayoutBancario
  {
    List<string> FormatosDeBoleto { get; }

    IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

    /// <summary>
    /// Each of these lookups returns a string-to-string dictionary, so keys must be unique within
    /// one result.
    /// </summary>
    Dictionary<string, string> ObterAcoesRemessa();

    Dictionary<string, string> ObterEspecieDocumento();

    Dictionary<string, string> ObterSiglaEspeciesDeDocumentos();

    List<OcorrenciaBancaria> ObterOcorrenciaBancarias();

    List<ICarteira> Carteiras { get; }

    ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
  }
}
