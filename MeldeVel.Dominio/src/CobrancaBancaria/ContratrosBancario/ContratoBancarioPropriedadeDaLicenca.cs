/*
 * Describes what a licence supports and how its fields are shown. It holds text labels and masks
 * for agency, account, convenio, nosso numero and up to three extra information fields. It also
 * keeps lists of boleto, remessa and retorno layout names, key and value lists for documents and
 * remessa actions, and feature flags such as Pix key, drawer and beneficiary change.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioPropriedadeDaLicenca
    {
        /// <summary>
        /// All five lists start empty, so callers can add to them at once. A list is null only if a
        /// caller assigns null to it.
        /// </summary>
        public ContratoBancarioPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDeRemessa = new List<KeyValuePair<string, string>>();
        }

        public bool TemOutrasInformacoes { get; set; }
        public string OutrasInformacao1Label { get; set; }
        public string OutrasInformacao2Label { get; set; }
        public string OutrasInformacao1Mascara { get; set; }
        public string OutrasInformacao2Mascara { get; set; }
        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        /// <summary>
        /// A list of KeyValuePair keeps insertion order and allows repeated keys, unlike a
        /// dictionary.
        /// </summary>
        public List<KeyValuePair<string,string>> Documentos { get; set; }
        public List<KeyValuePair<string,string>> AcoesDeRemessa { get; set; }
        public string AgenciaLabel { get; set; }
        public string ContaLabel { get; set; }
        public string ConvenioLabel { get; set; }
        public string AgenciaMascara { get; set; }
        public string ContaMascara { get; set; }
        public string NossoNumeroMascara { get; set; }
        public string ConvenioMascara { get; set; }
        public string NomeDoCedente { get; set; }
        public string BancoCodigo { get; set; }
        public string BancoNumero { get; set; }
        public bool TemSacadorAvalista { get; set; }
        public bool AlterarBeneficiario { get; set; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; set; }
        public bool HabilitaChavePix { get; set; }
        public string OutrasInformacao3Label { get; set; }
        public string OutrasInformacao3Mascara { get; set; }
    }

}
