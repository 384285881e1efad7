/*
 * Supplies the bank-specific labels, input masks, bank numbers and feature flags for the Pix
 * layout. The layout class creates it and reads its modality back from it.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750
{
    public class BancoBradescoCobPix750PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoBradescoCobPix750PropriedadeDaLicenca()
        {
            // The five list properties start empty rather than null, and they keep their setters,
            // so callers can fill or replace them after construction.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // The only assignment of this get-only property, which fixes the modality as Pix for
            // every instance.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.Pix;
        }

        /// <summary>
        /// Returns false even though labels for the first two extra fields are set. Forms that
        /// check this flag first will not show those labels.
        /// </summary>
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
        /// Masks use 0 as the digit placeholder. The agency mask takes five digits and one check
        /// digit, and the account mask takes seven digits and one check digit.
        /// </summary>
        public string AgenciaMascara => "00000-0";

        public string ContaMascara => "0000000-0";

        public string NossoNumeroMascara => "00000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        /// <summary>
        /// BancoCodigo and BancoNumero both return "237". This matches the layout's CodigosDeBanco
        /// value and the prefix of its layout code.
        /// </summary>
        public string BancoCodigo => "237";

        public string BancoNumero => "237";

        public bool TemSacadorAvalista => false;

        public bool AlterarBeneficiario => true;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => true;
    }
}
