/*
 * License-driven properties describe a bank's input labels and masks, its supported document
 * kinds, remittance actions and layouts, and feature flags such as payer guarantor, beneficiary
 * change and Pix key.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public interface IPropriedadeDaLicenca
  {
    string AgenciaLabel { get; }

    string AgenciaMascara { get; }

    string BancoCodigo { get; }

    string BancoNumero { get; }

    string ContaLabel { get; }

    string ContaMascara { get; }

    string ConvenioLabel { get; }

    string ConvenioMascara { get; }

    string DescricaoDoCedente { get; }

    /// <summary>
    /// Only these four list properties have setters; everything else in the interface is read-only.
    /// </summary>
    List<KeyValuePair<string, string>> Documentos { get; set; }

    List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

    List<string> LayoutsDeBoleto { get; set; }

    List<string> LayoutsDeRemessa { get; set; }

    List<string> LayoutsDeRetorno { get; set; }

    string NossoNumeroMascara { get; }

    /// <summary>
    /// Works with the three label and mask pairs below, which describe up to three extra
    /// information fields.
    /// </summary>
    bool TemOutrasInformacoes { get; }

    string OutrasInformacao1Label { get; }

    string OutrasInformacao1Mascara { get; }

    string OutrasInformacao2Label { get; }

    string OutrasInformacao2Mascara { get; }

    string OutrasInformacao3Label { get; }

    string OutrasInformacao3Mascara { get; }

    bool TemSacadorAvalista { get; }

    bool AlterarBeneficiario { get; }

    ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

    bool HabilitaChavePix { get; }
  }
}
