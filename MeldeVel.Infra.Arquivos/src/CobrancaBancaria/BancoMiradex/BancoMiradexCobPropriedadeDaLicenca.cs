/*
 * Supplies the fixed Miradex settings exposed through IPropriedadeDaLicenca: field labels, input
 * masks, the bank code and feature flags. When a processor reads these through its layout, as the
 * one in this document does, the digit counts of the masks become field widths in barcodes and
 * nosso número values, so changing a mask changes generated numbers.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex
{
    public class BancoMiradexCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// The lists start empty rather than null so callers can add to them directly;
        /// ModalidadeDeBoleto has no setter, so NaoDefinido set here is its only value.
        /// </summary>
        public BancoMiradexCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => false;
        public string OutrasInformacao1Label => "Outras Informaçoes 1";
        public string OutrasInformacao2Label => "Outras Informaçoes 2";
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
        public string ConvenioLabel => "Código Cedente";
        /// <summary>
        /// Read by the processor as widths: 6, 8 and 11 mask digits, minus one check digit for
        /// agency and account, give 5, 7 and 11 characters.
        /// </summary>
        public string AgenciaMascara => "00000-0";
        public string ContaMascara => "0000000-0";
        public string NossoNumeroMascara => "00000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "712";

        public string BancoNumero => "712";

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => true;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
