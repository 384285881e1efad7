/*
 * Supplies the fixed per-bank settings that the bank-slip code reads through
 * IPropriedadeDaLicenca: field labels, input masks, the bank code and feature flags. Most members
 * are expression-bodied constants, so every instance returns the same text; only the five lists
 * are settable, and the mode is fixed at construction. BancoBmpProcessarBoleto reads the agency,
 * account and nosso número masks to size its barcode fields.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP
{
    public class BancoBmpCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Starts every list empty rather than null, so callers can enumerate or add to them
        /// without a null check; ModalidadeDeBoleto is get-only, so the NaoDefinido set here holds
        /// for the object's whole life.
        /// </summary>
        public BancoBmpCobPropriedadeDaLicenca ()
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

        public List<string> LayoutsDeBoleto { get ; set ; }
        public List<string> LayoutsDeRemessa { get ; set ; }
        public List<string> LayoutsDeRetorno { get ; set ; }
        public List<KeyValuePair<string, string>> Documentos { get ; set ; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get ; set ; }

        public string AgenciaLabel => "Agência";

        public string ContaLabel => "Conta corrente";

        public string ConvenioLabel => "Código Cedente";

        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "0000000-0";

        public string NossoNumeroMascara => "00000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "274";

        public string BancoNumero => "274";

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => true;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get ; }

        public bool HabilitaChavePix => false;
    }
}
