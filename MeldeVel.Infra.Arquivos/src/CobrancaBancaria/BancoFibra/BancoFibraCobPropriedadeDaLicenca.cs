/*
 * Describes how Banco Fibra (bank 224) accounts are entered and shown: fixed labels and input
 * masks for agency, current account, cedente code, nosso número and three extra fields, plus flags
 * for guarantor and PIX. BancoFibraCob400Layout creates one instance as its PropriedadeDaLicenca,
 * and BancoFibraProcessarBoleto reads the agency and nosso número masks from it to size the
 * barcode fields.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra
{
    public class BancoFibraCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Lists start empty rather than null, so callers can add to them at once;
        /// ModalidadeDeBoleto has only a getter, so this is the one place it is set.
        /// </summary>
        public BancoFibraCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Número da Operação";

        public string OutrasInformacao2Label => "Tipo de Carteira";

        public string OutrasInformacao1Mascara => "";

        public string OutrasInformacao2Mascara => "A";


        /// <summary>
        /// The matching account value, trimmed and zero-padded to 9 digits, becomes CodigoConvenio
        /// when slips are printed.
        /// </summary>
        public string OutrasInformacao3Label => "Código da Empresa";

        public string OutrasInformacao3Mascara => "";

        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel => "Agência";

        public string ContaLabel => "Conta corrente";

        public string ConvenioLabel => "Código Cedente";

        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "0000000-0";


        /// <summary>
        /// Ten characters: when a nosso número is created, the processor stores this many leading
        /// characters of it, without symbols, as the account's last number.
        /// </summary>
        public string NossoNumeroMascara => "0000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";


        public string BancoCodigo => "224";



        public string BancoNumero => "224";



        public bool TemSacadorAvalista => true;



        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
