/*
 * Holds the display labels, input masks, document types, remittance actions and layout names of a
 * licence property, exposed through IPropriedadeDaLicenca. The constructor starts every list empty
 * and fixes the boleto modality, while three capability flags are constant false.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    public class CobrebemPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Lists start empty rather than null so callers can add entries at once; string properties
        /// stay null until assigned.
        /// </summary>
        public CobrebemPropriedadeDaLicenca()
        {
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            LayoutsDeBoleto = new List<string>();
            // ModalidadeDeBoleto has only a getter, so the value set here holds for the object's
            // whole lifetime.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.Nenhum;
        }

        public string AgenciaLabel { get; set; }

        public string AgenciaMascara { get; set; }

        public string BancoCodigo { get; set; }

        public string BancoNumero { get; set; }

        public string ContaLabel { get; set; }

        public string ContaMascara { get; set; }

        public string ConvenioLabel { get; set; }

        public string ConvenioMascara { get; set; }

        public string DescricaoDoCedente { get; set; }

        /// <summary>
        /// These setters allow replacing a list, including with null, which would undo the
        /// constructor's empty default.
        /// </summary>
        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public string NossoNumeroMascara { get; set; }

        /// <summary>
        /// Nothing in this class ties this flag to the three label and mask pairs below; each is
        /// set independently.
        /// </summary>
        public bool TemOutrasInformacoes { get; set; }

        public string OutrasInformacao1Label { get; set; }

        public string OutrasInformacao1Mascara { get; set; }

        public string OutrasInformacao2Label { get; set; }

        public string OutrasInformacao2Mascara { get; set; }

        public string OutrasInformacao3Label { get; set; }

        public string OutrasInformacao3Mascara { get; set; }

        /// <summary>
        /// This and the two flags below always return false and cannot be set.
        /// </summary>
        public bool TemSacadorAvalista => false;

        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
