/*
 * Defines the fixed layout properties for bank 246's 400-position collection: field labels, input
 * masks and feature flags. The masks set widths that the slip processor relies on, such as 4
 * agency digits, a 10-digit nosso número and a 7-digit operation code. Changing them therefore
 * changes the barcode and the typed line. The layout lists start empty, and the slip modality is
 * fixed as undefined.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnba400
{
    internal class BancoAbcCob400PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoAbcCob400PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto is get-only, so the value set in this constructor is the only one
            // it ever holds.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Operação";
        public string OutrasInformacao2Label => "Código da Moeda";
        /// <summary>
        /// Its symbol-free length, 7, is the width of the operation code in the free field.
        /// </summary>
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
        public string ConvenioLabel => "Convênio / Código Empresa";
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "000000000000-0";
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
