/*
 * Supplies fixed labels, input masks and flags for Banco Guanabara carteira 021 accounts, plus
 * mutable lists of layouts, documents and remittance actions. All labels, masks and flags are
 * expression-bodied constants, and only the list properties can change after construction.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Carteira021
{
    public class BancoGuanabaraCobCarteira021PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// The lists start empty rather than null so callers can add items without a null check,
        /// and the setters still allow replacing them.
        /// </summary>
        public BancoGuanabaraCobCarteira021PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has only a getter, so this assignment fixes the value for the
            // object's lifetime.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        

        #region Outras Informações

        /// <summary>
        /// The remittance writes ContaCorrenteCobranca.OutrasInformacoes1 into the
        /// ParametroMovimento field of each detail record.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Parametro do Movimento";

        public string OutrasInformacao2Label => " ";

        public string OutrasInformacao1Mascara => "";

        public string OutrasInformacao2Mascara => "";

        public string OutrasInformacao3Label => "";

        public string OutrasInformacao3Mascara => "";

        #endregion

        #region Layouts

        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        #endregion

        #region Documentos

        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        #endregion

        public string AgenciaLabel => "Agência";

        public string ContaLabel => "Conta corrente";

        public string ConvenioLabel => " ";

        /// <summary>
        /// Mask lengths are four characters for the agency, seven for the account and eleven for
        /// the nosso número.
        /// </summary>
        public string AgenciaMascara => "0000";

        public string ContaMascara => "0000000";

        public string NossoNumeroMascara => "00000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        /// <summary>
        /// This is the same "612" used in the layout's CodigosDeBanco and in the header written by
        /// the remittance.
        /// </summary>
        public string BancoCodigo => "612";

        public string BancoNumero => "612";

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => true;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
