using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU
{
    /// <summary>
    /// This class supplies the labels, masks and flags for the setup screens of this layout. All
    /// lists start empty rather than null.
    /// </summary>
    public class BancoBradescoCobPropriedadeDaLicencaPau : IPropriedadeDaLicenca
    {
        public BancoBradescoCobPropriedadeDaLicencaPau()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has only a getter, so it stays NaoDefinido for the life of the
            // instance.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// This is true, so the screen shows the extra fields. Only field 1 has a label and mask,
        /// and fields 2 and 3 return empty strings.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        /// <summary>
        /// Aba Campos [Outras informações].
        /// </summary>
        public string OutrasInformacao1Label => "Carteira Remessa";

        /// <summary>
        /// Aba Campos [Outras informações].
        /// </summary>
        public string OutrasInformacao2Label => "";

        /// <summary>
        /// Aba Campos [Outras informações].
        /// </summary>
        public string OutrasInformacao1Mascara => "0";

        /// <summary>
        /// Aba Campos [Outras informações].
        /// </summary>
        public string OutrasInformacao2Mascara => "";

        /// <summary>
        /// Aba Campos [Outras informações].
        /// </summary>
        public string OutrasInformacao3Label => "";

        /// <summary>
        /// Aba Campos [Outras informações].
        /// </summary>
        public string OutrasInformacao3Mascara => "";

        /// <summary>
        /// These lists have public setters, so a caller can replace them, including with null.
        /// </summary>
        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        /// <summary>
        /// Aba Campos [Agência].
        /// </summary>
        public string AgenciaLabel => "Agência";

        /// <summary>
        /// Aba Campos [Conta].
        /// </summary>
        public string ContaLabel => "Conta corrente";

        /// <summary>
        /// Aba Campos [Convênio].
        /// </summary>
        public string ConvenioLabel => "Código Cedente";

        /// <summary>
        /// Aba Campos [Agência].
        /// </summary>
        public string AgenciaMascara => "00000-0";

        /// <summary>
        /// Aba Campos [Conta].
        /// </summary>
        public string ContaMascara => "0000000-0";

        /// <summary>
        /// Eleven digits. This is shorter than both the 12-column NossoNumero and the 20-column
        /// NossoNumeroBanco in the return record.
        /// </summary>
        public string NossoNumeroMascara => "00000000000";

        /// <summary>
        /// Aba Campos [Convênio].
        /// </summary>
        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";
        /// <summary>
        /// BancoCodigo and BancoNumero are both "237" and match CodigosDeBanco in the layout.
        /// </summary>
        public string BancoCodigo => "237";

        /// <summary>
        /// Aba Identificação [Número do Banco] - Ex.: Para Itau é 341. Para Caixa é 104.
        /// </summary>
        public string BancoNumero => "237";

        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        /// <summary>
        /// Pix key entry is turned off for this layout.
        /// </summary>
        public bool HabilitaChavePix => false;
    }
}
