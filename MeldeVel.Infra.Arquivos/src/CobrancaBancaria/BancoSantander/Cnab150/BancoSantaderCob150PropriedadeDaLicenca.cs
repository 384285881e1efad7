/*
 * Supplies the fixed labels, input masks and flags used to capture Santander (bank 033) account
 * data for this CNAB150 layout. Only the first extra field is defined, "Codigo de Transmissão"
 * with a 15-digit mask; the second and third are empty. The list properties start empty and are
 * settable. Boleto modality stays NaoDefinido and the Pix key is off.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150
{
    public class BancoSantaderCob150PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoSantaderCob150PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has only a getter, so this constructor assignment is the only
            // place its value is set.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// True, yet only the first of the three extra fields has a label and a mask.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Codigo de Transmissão";
        public string OutrasInformacao2Label => "";
        public string OutrasInformacao1Mascara => "000000000000000";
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
        public string ConvenioLabel => "PSK (Código do Cliente)";
        /// <summary>
        /// Four digits, a hyphen and one check digit, e.g. agency 1234 with digit 5 is entered as
        /// 1234-5.
        /// </summary>
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "000000000-0";
        public string NossoNumeroMascara => "000000000000";
        public string ConvenioMascara => "0000000";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "033";
        public string BancoNumero => "033";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        /// <summary>
        /// Get-only with a false initializer, so Pix keys stay disabled for every instance of this
        /// layout.
        /// </summary>
        public bool HabilitaChavePix { get; } = false;
    }
}
