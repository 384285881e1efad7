/*
 * Supplies the fixed labels, input masks and flags that describe how a Banco Guanabara
 * portfolio-041 account is entered. Almost every member is a constant expression-bodied property.
 * Only the five list properties are settable, and the constructor starts each of them empty so
 * callers can add to them without a null check. ModalidadeDeBoleto has only a getter and is fixed
 * once, in the constructor.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Carteira041
{
    public class BancoGuanabaraCobCarteira041PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoGuanabaraCobCarteira041PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // There is no setter, so this stays NaoDefinido for the life of the object, and the
            // layout's ModalidadeDeBoleto reports the same value.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        /// <summary>
        /// One extra information field is enabled, labelled "Parametro do Movimento" with a
        /// three-digit mask. The remittance generator copies that field into each detail record's
        /// ParametroMovimento.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Parametro do Movimento";
        public string OutrasInformacao2Label => " ";
        public string OutrasInformacao1Mascara => "000";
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
        public string ConvenioLabel => "Código do beneficiário";
        public string AgenciaMascara => "0000";
        /// <summary>
        /// The account mask is six digits, a hyphen and one check digit.
        /// </summary>
        public string ContaMascara => "000000-0";
        public string NossoNumeroMascara => "0000000";
        public string ConvenioMascara => "0000000";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "612";
        public string BancoNumero => "612";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
