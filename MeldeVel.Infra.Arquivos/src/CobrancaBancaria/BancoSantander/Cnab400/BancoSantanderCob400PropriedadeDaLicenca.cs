/*
 * Supplies the Santander CNAB400 form settings: labels and digit masks for agency, account,
 * convenio (PSK), nosso número and three extra "outras informações" fields, plus fixed flags with
 * no sacador avalista, an editable beneficiary and the PIX key enabled. Extra field 1 becomes the
 * remittance header's transmission code, and field 3 becomes the PIX record's payment type.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400
{
    public class BancoSantanderCob400PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        
        /// <summary>
        /// All five lists start empty and have setters, so callers fill them after construction.
        /// </summary>
        public BancoSantanderCob400PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has only a getter, so the NaoDefinido set here is its permanent
            // value.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Codigo de Transmissão";
        public string OutrasInformacao2Label => "Modalidade da Carteira";
        /// <summary>
        /// Twenty zeros allow a transmission code of up to 20 digits.
        /// </summary>
        public string OutrasInformacao1Mascara => "00000000000000000000";
        public string OutrasInformacao2Mascara => "000";
        public string OutrasInformacao3Label => "Tipo de Pagamento";
        public string OutrasInformacao3Mascara => "00";
        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel => "Agência";
        public string ContaLabel => "Conta corrente";
        public string ConvenioLabel => "PSK (Código do Cliente)";
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "000000000-0";
        public string NossoNumeroMascara => "0000000";
        public string ConvenioMascara => "0000000";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "033";
        public string BancoNumero => "033";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => true;
    }
}
