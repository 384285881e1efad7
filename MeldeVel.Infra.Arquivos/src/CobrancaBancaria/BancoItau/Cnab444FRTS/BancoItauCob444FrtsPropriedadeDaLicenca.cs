/*
 * Supplies the fixed labels, input masks and flags for the account data this layout asks for:
 * branch, account, client code and two extra fields. The five list properties start empty in the
 * constructor and have public setters, so outside code fills or replaces them. Everything else is
 * constant, and ModalidadeDeBoleto is fixed to NaoDefinido at construction.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS
{
    public class BancoItauCob444FrtsPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoItauCob444FrtsPropriedadeDaLicenca()
        {
            // Lists start empty rather than null, so they can be enumerated before anything is
            // assigned, though the setters still accept null.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel => "Agência";
        public string ContaLabel => "Conta corrente";
        public string ConvenioLabel => "Código Cliente";
        public string AgenciaMascara => "00000-0"; //Mascara para número de agência e dv
        public string ContaMascara => "000000000000-0"; //Mascara para número de conta e dv
        public string ConvenioMascara => "0000000000";
        public string DescricaoDoCedente => "Cedente";
        public string NossoNumeroMascara => "00000000";
        public bool TemOutrasInformacoes => true; //Seta se a operação possuí outras informações
        public string OutrasInformacao1Label => "Código do banco";
        public string OutrasInformacao1Mascara => "000";
        public string OutrasInformacao2Label => "Taxa juros anual";
        /// <summary>
        /// OutrasInformacao2 has a label but an empty mask, while OutrasInformacao3 has both label
        /// and mask empty.
        /// </summary>
        public string OutrasInformacao2Mascara => "";
        public string OutrasInformacao3Label => "";
        public string OutrasInformacao3Mascara => "";
        public bool TemSacadorAvalista => false; //Especificar se este banco trabalha com avalista
        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        /// <summary>
        /// BancoCodigo and BancoNumero both give "341", the same code the layout lists in
        /// CodigosDeBanco.
        /// </summary>
        public bool HabilitaChavePix => false;
        public string BancoCodigo => "341";
        public string BancoNumero => "341";
    }
}
