/*
 * Holds the fixed labels, input masks and flags that go with this layout, plus five lists that the
 * constructor starts empty. The string and flag properties are get-only and cannot change after
 * construction. The lists have setters, so code elsewhere may fill or replace them.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150
{
    public class BancoTornevioCob150PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoTornevioCob150PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // Get-only, so this NaoDefinido value is what
            // BancoTornevioCob150Layout.ModalidadeDeBoleto reports for every instance.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        /// <summary>
        /// Only the first two extra-information labels are filled; the third label and all three
        /// masks are empty strings.
        /// </summary>
        public bool TemOutrasInformacoes { get; } = true;
        public string OutrasInformacao1Label { get; } = "Modalidade";
        public string OutrasInformacao2Label { get; } = "Carteira Bancoob";
        public string OutrasInformacao1Mascara { get; } = "";
        public string OutrasInformacao2Mascara { get; } = "";
        public string OutrasInformacao3Label { get; } = "";
        public string OutrasInformacao3Mascara { get; } = "";
        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel { get; } = "Agência";
        public string ContaLabel { get; } = "Conta corrente";
        public string ConvenioLabel { get; } = "Código Cliente";
        public string AgenciaMascara { get; } = "0000-0";
        public string ContaMascara { get; } = "000000000-0";
        public string NossoNumeroMascara { get; } = "0000000";
        public string ConvenioMascara { get; } = "";
        public string DescricaoDoCedente { get; } = "Cedente";
        /// <summary>
        /// Both codes match the single entry in the layout's CodigosDeBanco list.
        /// </summary>
        public string BancoCodigo { get; } = "756";
        public string BancoNumero { get; } = "756";
        /// <summary>
        /// TemSacadorAvalista is true, while AlterarBeneficiario and HabilitaChavePix are false,
        /// and all three are fixed for every instance.
        /// </summary>
        public bool TemSacadorAvalista { get; } = true;
        public bool AlterarBeneficiario { get; } = false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix { get; } = false;
    }
}
