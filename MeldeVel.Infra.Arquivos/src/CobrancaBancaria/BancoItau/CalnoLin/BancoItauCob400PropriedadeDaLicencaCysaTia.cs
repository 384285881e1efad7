/*
 * Supplies fixed settings for one collection layout through IPropriedadeDaLicenca. These are field
 * labels, input masks, the code "341" and feature switches, almost all as constant
 * expression-bodied properties. Only the five lists can be set. The constructor starts each list
 * empty, so a reader gets a list rather than null until something assigns a new one.
 * ModalidadeDeBoleto has no setter, so the value the constructor gives it stays for the life of
 * the object.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CalnoLin
{
    public class BancoItauCob400PropriedadeDaLicencaCysaTia : IPropriedadeDaLicenca
    {
        public BancoItauCob400PropriedadeDaLicencaCysaTia()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // The only place ModalidadeDeBoleto gets a value, since its property is get-only.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// TemOutrasInformacoes is true, but only the first two extra fields have labels; the third
        /// label and all three masks return no text.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Banco da Cobrança";
        public string OutrasInformacao2Label => "Número do Termo";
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
        public string ConvenioLabel => "Convênio";
        /// <summary>
        /// These masks match the widths of the return detail record: four digits for Agencia, five
        /// digits plus one check digit for Conta (Conta and ContaDigito), and eight digits for
        /// NossoNumero.
        /// </summary>
        public string AgenciaMascara => "0000";
        public string ContaMascara => "00000-0";
        public string NossoNumeroMascara => "00000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "341";
        public string BancoNumero => "341";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
