/*
 * Holds the fixed settings for the 755 CNAB240 layout: labels, input masks, bank code and flags,
 * plus lists that start empty and are replaced through their setters. The slip processor reads
 * AgenciaMascara and NossoNumeroMascara to size the agency and the nosso número, so changing a
 * mask changes the barcode contents.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240
{
    public class BancoOfAmericaCob240PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoOfAmericaCob240PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
			// ModalidadeDeBoleto has no setter, so this constructor value is the only one it
			// holds, and the layout's own ModalidadeDeBoleto returns it.
			ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

		public bool TemOutrasInformacoes => true;
		public string OutrasInformacao1Label => "Operação";
		public string OutrasInformacao2Label => "";
		/// <summary>
		/// Only the first extra field, labelled Operação, has a mask (seven digits); fields two and
		/// three have empty labels and masks.
		/// </summary>
		public string OutrasInformacao1Mascara => "0000000";
		public string OutrasInformacao2Mascara => "";

		public string OutrasInformacao3Label => "";

		public string OutrasInformacao3Mascara => "";

		public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel { get => "Agência"; }
        public string ContaLabel { get => "Conta corrente"; }
        public string ConvenioLabel { get => "Convênio"; }
        public string AgenciaMascara { get => "0000-0"; }
        public string ContaMascara { get => "0000000-0"; }
        /// <summary>
        /// Ten characters: sets the nosso número width in the barcode free field and how many
        /// characters are kept as the account's last nosso número.
        /// </summary>
        public string NossoNumeroMascara { get => "0000000000"; }
        public string ConvenioMascara { get => string.Empty; }
        public string DescricaoDoCedente { get => "Cedente"; }
        public string BancoCodigo { get => "755"; }
        public string BancoNumero { get => "755"; }
        public bool TemSacadorAvalista { get => false; }
        public bool AlterarBeneficiario { get => false; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
