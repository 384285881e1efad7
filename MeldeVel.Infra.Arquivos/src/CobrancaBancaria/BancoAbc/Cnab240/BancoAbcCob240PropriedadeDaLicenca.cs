/*
 * Supplies the fixed labels and masks for bank 246 accounts. The boleto processor derives field
 * widths from the mask lengths: four agency digits from the part of AgenciaMascara before '-',
 * seven Operação digits and ten nosso-número characters. The layout and document lists start empty
 * and can be replaced. ModalidadeDeBoleto is get-only and set once in the constructor.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240
{
    public class BancoAbcCob240PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoAbcCob240PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // Being get-only, it stays NaoDefinido for the life of the object, and the layout's
            // ModalidadeDeBoleto reports this value.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Operação";
        public string OutrasInformacao2Label => "Serviço de Classificação";
        public string OutrasInformacao1Mascara => "0000000";
        public string OutrasInformacao2Mascara => "0";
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
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "000000000000-0";
        /// <summary>
        /// Its length, ten, sets how much of a newly generated nosso número is saved as the
        /// account's last one.
        /// </summary>
        public string NossoNumeroMascara => "0000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "246";
        public string BancoNumero => "246";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
