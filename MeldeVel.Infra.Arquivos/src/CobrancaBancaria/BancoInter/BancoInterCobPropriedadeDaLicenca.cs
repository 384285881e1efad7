/*
 * Implements IPropriedadeDaLicenca as a fixed description of a billing setup: hard-coded labels,
 * input masks, flags and a bank code, plus five lists that start empty. Only the lists have
 * setters, so callers can replace or fill them after construction. Every other value is constant,
 * and the constructor fixes ModalidadeDeBoleto at NaoDefinido.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter {
   public class BancoInterCobPropriedadeDaLicenca : IPropriedadeDaLicenca {
      /// <summary>
      /// Each list starts empty rather than null, so callers can enumerate or add without a null
      /// check. No layouts, documents or remessa actions are offered until a caller supplies them.
      /// </summary>
      public BancoInterCobPropriedadeDaLicenca() {
         LayoutsDeBoleto = new List<string>() {
         };
         LayoutsDeRemessa = new List<string>() {

         };
         LayoutsDeRetorno = new List<string>() {
         };
         Documentos = new List<KeyValuePair<string, string>>() {
         };
         AcoesDaRemessa = new List<KeyValuePair<string, string>>() {
         };
         ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
      }
      /// <summary>
      /// Only the first extra field has both a label and a mask, which is seven zeros. The second
      /// label is a single space rather than empty, and the second and third masks are empty.
      /// </summary>
      public bool TemOutrasInformacoes {
         get {
            return true;
         }
      }
      public string OutrasInformacao1Label {
         get { return "Número da Operação"; }
      }
      public string OutrasInformacao2Label {
         get { return " "; }
      }
      public string OutrasInformacao1Mascara {
         get { return "0000000"; }
      }
      public string OutrasInformacao2Mascara {
         get { return ""; }
      }
      public string OutrasInformacao3Label {
         get { return ""; }
      }
      public string OutrasInformacao3Mascara {
         get { return ""; }
      }
      public List<string> LayoutsDeBoleto { get; set; }
      public List<string> LayoutsDeRemessa { get; set; }
      public List<string> LayoutsDeRetorno { get; set; }
      public List<KeyValuePair<string, string>> Documentos { get; set; }
      public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
      public string AgenciaLabel {
         get { return "Agência"; }
      }
      public string ContaLabel {
         get { return "Conta corrente"; }
      }
      public string ConvenioLabel {
         get { return "Código Cedente"; }
      }
      /// <summary>
      /// Masks are zeros with literal hyphens: agency is four zeros, a hyphen and one more; account
      /// is nine, a hyphen and one more; NossoNumero is ten. The convenio has a label but an empty
      /// mask.
      /// </summary>
      public string AgenciaMascara {
         get { return "0000-0"; }
      }
      public string ContaMascara {
         get { return "000000000-0"; }
      }
      public string NossoNumeroMascara {
         get { return "0000000000"; }
      }
      public string ConvenioMascara {
         get { return ""; }
      }
      public string DescricaoDoCedente {
         get { return "Cedente"; }
      }
      /// <summary>
      /// BancoCodigo and BancoNumero return the same three-character string.
      /// </summary>
      public string BancoCodigo {
         get { return "077"; }
      }
      public string BancoNumero {
         get { return "077"; }
      }
      public bool TemSacadorAvalista {
         get { return true; }
      }
      public bool AlterarBeneficiario {
         get { return true; }
      }
      public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
      public bool HabilitaChavePix => false;
   }
}
