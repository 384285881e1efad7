/*
 * Supplies fixed settings for a Santander CNAB 240 billing setup through IPropriedadeDaLicenca:
 * field labels, input masks, the bank code and feature flags. Most members are expression-bodied
 * constants. The layout, document and remittance-action lists start empty and have public setters,
 * so callers fill or replace them after construction.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO
{
    public class BancoSantanderJalravioCob240PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        #region Propriedades de inicialização
        /// <summary>
        /// Creates every list empty so a new instance never exposes null lists; a caller can still
        /// set one to null through its setter.
        /// </summary>
        public BancoSantanderJalravioCob240PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has only a getter, so this is its sole assignment and every
            // instance reports NaoDefinido.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        #endregion

        #region Propriedades do IPropriedadeDaLicenca

        /// <summary>
        /// Extra information is on, but only fields 1 and 2 have a label and mask; field 3 returns
        /// empty strings for both.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Codigo de Transmissão";
        public string OutrasInformacao2Label => "Modalidade da Carteira";
        /// <summary>
        /// Fifteen mask positions for the transmission code, against three for the portfolio
        /// modality below.
        /// </summary>
        public string OutrasInformacao1Mascara => "000000000000000";
        public string OutrasInformacao2Mascara => "000";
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
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "000000000-0";
        public string NossoNumeroMascara => "000000000000";
        public string ConvenioMascara => "0000000";
        public string DescricaoDoCedente => "Cedente";
        /// <summary>
        /// BancoCodigo and BancoNumero return the same value, "033".
        /// </summary>
        public string BancoCodigo => "033";
        public string BancoNumero => "033";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => true;

        #endregion
    }
}
