/*
 * Fixed license properties for a payment-link modality. Layout, document and action lists start
 * empty, and there are no extra information fields. It has no sacador avalista and Pix key turned
 * off, while changing the beneficiary is allowed.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Vindi
{
  public class VindiCobLinkPagamentoApiPropriedadeDaLicenca : IPropriedadeDaLicenca
  {
    public VindiCobLinkPagamentoApiPropriedadeDaLicenca()
    {
      this.LayoutsDeBoleto = new List<string>();
      this.LayoutsDeRemessa = new List<string>();
      this.LayoutsDeRetorno = new List<string>();
      this.Documentos = new List<KeyValuePair<string, string>>();
      this.AcoesDaRemessa = new List<KeyValuePair<string, string>>();
      // ModalidadeDeBoleto is get-only, so Link set here cannot change after construction.
      this.ModalidadeDeBoleto = ModalidadeDeBoletoEnum.Link;
    }

    public bool TemOutrasInformacoes => false;

    /// <summary>
    /// All extra information labels and masks are empty, matching TemOutrasInformacoes being false.
    /// </summary>
    public string OutrasInformacao1Label => "";

    public string OutrasInformacao2Label => "";

    public string OutrasInformacao1Mascara => "";

    public string OutrasInformacao2Mascara => "";

    public string OutrasInformacao3Label => "";

    public string OutrasInformacao3Mascara => "";

    public List<string> LayoutsDeBoleto { get; set; }

    public List<string> LayoutsDeRemessa { get; set; }

    public List<string> LayoutsDeRetorno { get; set; }

    public List<KeyValuePair<string, string>> Documentos { get; set; }

    public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

    public string AgenciaLabel => "Agência";

    public string ContaLabel => "Conta corrente";

    public string ConvenioLabel => "Convenio";

    /// <summary>
    /// Masks fix digit counts: four for branch, eleven for NossoNumero and seven for convênio,
    /// while the account mask is empty.
    /// </summary>
    public string AgenciaMascara => "0000";

    public string ContaMascara => "";

    public string NossoNumeroMascara => "00000000000";

    public string ConvenioMascara => "0000000";

    public string DescricaoDoCedente => "Cedente";

    /// <summary>
    /// BancoCodigo and BancoNumero return the same value.
    /// </summary>
    public string BancoCodigo => "10005";

    public string BancoNumero => "10005";

    public bool TemSacadorAvalista => false;

    public bool AlterarBeneficiario => true;

    public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

    public bool HabilitaChavePix => false;
  }
}
