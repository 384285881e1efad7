/*
 * Supplies fixed license settings for the Pix layout: labels, masks, bank code "001", empty
 * layout, document and action lists, and the Pix modality. No extra information fields, guarantor,
 * beneficiary change or Pix key option is enabled.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Pix.SemRem
{
    public class BancoDoBrasilCobPixSemRemessaPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoDoBrasilCobPixSemRemessaPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();

            AcoesDaRemessa = new List<KeyValuePair<string, string>>();

            // Get-only and assigned only here, so every instance reports Pix.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.Pix;
        }

        public bool TemOutrasInformacoes => false;

        public string OutrasInformacao1Label => "";

        public string OutrasInformacao2Label => "";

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

        public string ConvenioLabel => "Convênio";

        /// <summary>
        /// The digits before the hyphen give the agency and account widths, five and eight.
        /// </summary>
        public string AgenciaMascara => "00000-A";

        public string ContaMascara => "00000000-A";

        public string NossoNumeroMascara => "0000000000";

        /// <summary>
        /// Seven characters long, so code that switches on convênio mask length treats it as a
        /// seven-position convênio.
        /// </summary>
        public string ConvenioMascara => "0000000";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "001";

        public string BancoNumero => "001";

        public bool TemSacadorAvalista => false;

        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
