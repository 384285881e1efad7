/*
 * Supplies fixed settings for bank 213 CNAB400 accounts: labels and input masks for agency,
 * account, convenio and nosso numero, one extra field labelled for an operation number, and flags
 * for sacador avalista, beneficiary change and Pix. The five list properties start empty and are
 * the only members that can be replaced after construction.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400
{
    public class BancoArbiCob400PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoArbiCob400PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto is getter-only, so the NaoDefinido set here stays for the
            // object's lifetime.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        /// <summary>
        /// Only the first extra field has a label and mask; the second and third return empty
        /// strings.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Número da Operação";
        public string OutrasInformacao2Label => "";
        public string OutrasInformacao1Mascara => "0000000";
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
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "0000000-0";
        public string NossoNumeroMascara => "0000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        /// <summary>
        /// BancoCodigo and BancoNumero both match the "213" code listed by the layout.
        /// </summary>
        public string BancoCodigo => "213";
        public string BancoNumero => "213";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
