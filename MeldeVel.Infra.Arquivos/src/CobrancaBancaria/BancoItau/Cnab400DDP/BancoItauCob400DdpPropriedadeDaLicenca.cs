/*
 * Holds the fixed license and UI data for the Itaú CNAB400 DDP layout. This includes field labels
 * and input masks for agency, account and nosso número, the bank code 341, and flags that turn off
 * sacador avalista, beneficiary changes and Pix. The list properties start empty and are the only
 * members callers can replace.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP
{
    using System.Collections.Generic;

    public class BancoItauCob400DdpPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoItauCob400DdpPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // Fixed at construction; BancoItauCob400DdpLayout.ModalidadeDeBoleto reads this value.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Turns on the extra information fields. Only the first one has a real label, "Código
        /// Flash"; the second's label is a single space, and none of the three has a mask.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Código Flash";
        public string OutrasInformacao2Label => " ";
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
        public string AgenciaMascara => "0000";
        /// <summary>
        /// The account mask includes a hyphen and check digit. The remittance keeps only the part
        /// of NumeroDaConta before the first hyphen and takes the digit from
        /// DigitoVerificadorDaConta.
        /// </summary>
        public string ContaMascara => "00000-0";
        public string NossoNumeroMascara => "00000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "341";
        public string BancoNumero => "341";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
