/*
 * Describes the Sicredi (bank 748) billing setup for screens and calculations: fixed labels, input
 * masks, flags, and lists ready to be filled. The masks also set field widths for the boleto
 * processor, which splits AgenciaMascara at '-' into 4 agency digits and 2 check digits and strips
 * ConvenioMascara and NossoNumeroMascara to 5 digits each.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi
{
    public class BancoSicrediCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoSicrediCobPropriedadeDaLicenca()
        {
            // All five lists start empty rather than null, so callers can add to them without
            // checks.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has no setter, so it stays NaoDefinido for every instance.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        #region Propriedades interface

        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Prefixo do Nosso Número se emitido pelo Cedente (1 a 9)";
        public string OutrasInformacao2Label => "Convênio Debito Automático";
        /// <summary>
        /// Single-digit mask; the processor uses ContaCorrenteCobranca.OutrasInformacoes1 as the
        /// nosso número prefix, defaulting to "2" when blank.
        /// </summary>
        public string OutrasInformacao1Mascara => "0";
        public string OutrasInformacao2Mascara => "";
        public string OutrasInformacao3Label => "";
        public string OutrasInformacao3Mascara => "";

        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel => "Agencia/Posto";
        public string ContaLabel => "Conta Corrente";
        public string ConvenioLabel => "Código do Cedente";
        public string AgenciaMascara => "0000-00";
        public string ContaMascara => "00000-0";
        public string NossoNumeroMascara => "00000";
        public string ConvenioMascara => "00000";
        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "748";
        public string BancoNumero => "748";

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => true;

        #endregion
    }
}
