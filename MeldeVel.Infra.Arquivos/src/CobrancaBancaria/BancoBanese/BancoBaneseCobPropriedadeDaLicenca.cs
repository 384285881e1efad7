/*
 * Supplies the fixed settings for one collection bank through IPropriedadeDaLicenca: field labels,
 * input masks, the bank code and feature flags, each returned as a literal. The only mutable parts
 * are five lists, which the constructor creates empty and callers can fill or replace through
 * their setters.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese {
  using System.Collections.Generic;

  public class BancoBaneseCobPropriedadeDaLicenca : IPropriedadeDaLicenca {
    #region constructors and destructors

    /// <summary>
    /// Each list starts empty rather than null, so callers can add entries at once; none is filled
    /// here.
    /// </summary>
    public BancoBaneseCobPropriedadeDaLicenca() {
      LayoutsDeBoleto = new List<string>();
      LayoutsDeRemessa = new List<string>();
      LayoutsDeRetorno = new List<string>();
      Documentos = new List<KeyValuePair<string, string>>();
      AcoesDaRemessa = new List<KeyValuePair<string, string>>();
      // ModalidadeDeBoleto has no setter, so this is its only assignment and every instance
      // reports NaoDefinido.
      ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
    }

    /// <summary>
    /// The extra-information flag is off, yet the labels below still return text; the third label
    /// and all three masks are empty.
    /// </summary>
    public bool TemOutrasInformacoes { get => false; }
    public string OutrasInformacao1Label { get => "Outras Informaçoes 1"; }
    public string OutrasInformacao2Label { get => "Outras Informaçoes 2"; }
    public string OutrasInformacao1Mascara { get => ""; }
    public string OutrasInformacao2Mascara { get => ""; }
    public string OutrasInformacao3Label { get => ""; }

    public string OutrasInformacao3Mascara { get => ""; }
    #endregion

    #region public properties

    public List<string> LayoutsDeBoleto { get; set; }

    public List<string> LayoutsDeRemessa { get; set; }

    public List<string> LayoutsDeRetorno { get; set; }

    public List<KeyValuePair<string, string>> Documentos { get; set; }
    public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
    public string AgenciaLabel { get => "Agência"; }

    public string ContaLabel { get => "Conta corrente"; }

    public string ConvenioLabel { get => "Código Cedente"; }
    public string AgenciaMascara { get => "000-0"; }

    public string ContaMascara { get => "000000000-0"; }

    public string NossoNumeroMascara { get => "00000000"; }

    public string ConvenioMascara { get => "00000"; }

    public string DescricaoDoCedente { get => "Cedente"; }

    /// <summary>
    /// Code and number return the same text; because it is a string, the leading zero is kept.
    /// </summary>
    public string BancoCodigo { get => "047"; }

    public string BancoNumero { get => "047"; }

    public bool TemSacadorAvalista { get => false; }

    public bool AlterarBeneficiario { get => false; }

    public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

    public bool HabilitaChavePix { get => false; }
    #endregion
  }
}
