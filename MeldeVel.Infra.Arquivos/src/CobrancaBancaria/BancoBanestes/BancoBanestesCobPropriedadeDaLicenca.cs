#region

using System.Collections.Generic;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes
{
    /// <summary>
    ///     Dados da licença.
    /// </summary>
    public class BancoBanestesCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Construtor da Classe.
        /// </summary>
        public BancoBanestesCobPropriedadeDaLicenca()
        {
            // Every list starts empty rather than null, so callers can enumerate or add without a
            // null check.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // The getter-only property can be set only here, so the mode stays NaoDefinido.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        #region Propriedade auxiliares do Banco

        /// <summary>
        ///     Obtém se tem outras informações.
        /// </summary>
        public bool TemOutrasInformacoes => false;

        /// <summary>
        ///     Obtém a descrição/label da OutrasInformacao1.
        /// </summary>
        public string OutrasInformacao1Label => "Outras Informaçoes 1";

        /// <summary>
        ///     Obtém a descrição/label da OutrasInformacao2.
        /// </summary>
        public string OutrasInformacao2Label => "Outras Informaçoes 2";

        /// <summary>
        ///     Obtém a máscara da OutrasInformacao1.
        /// </summary>
        public string OutrasInformacao1Mascara => "";

        /// <summary>
        ///     Obtém a máscara da OutrasInformacao2.
        /// </summary>
        public string OutrasInformacao2Mascara => "";

        /// <summary>
        ///     Obtém a descrição/label da OutrasInformacao3.
        /// </summary>
        public string OutrasInformacao3Label => "";

        /// <summary>
        ///     Obtém a máscara da OutrasInformacao3.
        /// </summary>
        public string OutrasInformacao3Mascara => "";

        /// <summary>
        ///     Obtém a lista de layouts de boleto.
        /// </summary>
        public List<string> LayoutsDeBoleto
        {
            // Settable, so a caller can replace the empty list created in the constructor.
            get;
            set;
        }

        /// <summary>
        ///     Obtém a lista de layouts de remessa.
        /// </summary>
        public List<string> LayoutsDeRemessa
        {
            get;
            set;
        }

        /// <summary>
        ///     Obtém a lista de layouts de retorno.
        /// </summary>
        public List<string> LayoutsDeRetorno
        {
            get;
            set;
        }

        /// <summary>
        ///     Obtém a lista de documentos.
        /// </summary>
        public List<KeyValuePair<string, string>> Documentos
        {
            // Pairs of key and description; starts as an empty list.
            get;
            set;
        }

        /// <summary>
        ///     Obtém as ações da remessa.
        /// </summary>
        public List<KeyValuePair<string, string>> AcoesDaRemessa
        {
            // Pairs of key and description for remittance actions; starts as an empty list.
            get;
            set;
        }

        /// <summary>
        /// Obtém a descrição do campo para agência.
        /// </summary>
        public string AgenciaLabel => "Agência";

        /// <summary>
        /// Obtém a descrição do campo para conta de cobrança.
        /// </summary>
        public string ContaLabel => "Conta corrente";

        /// <summary>
        /// Obtém a descrição do campo para convênio.
        /// </summary>
        public string ConvenioLabel => "Contrato";

        /// <summary>
        /// Obtém a máscara para agência.
        /// </summary>
        public string AgenciaMascara => "0000";

        /// <summary>
        /// Obtém a máscara para a conta de cobrança.
        /// </summary>
        public string ContaMascara => "0000000-0";

        /// <summary>
        /// Obtém a máscara do nosso número.
        /// </summary>
        public string NossoNumeroMascara => "00000000";

        /// <summary>
        /// Obtém a máscara para convênio.
        /// </summary>
        public string ConvenioMascara => "00000000";

        /// <summary>
        /// Obtém a descrição do cedente.
        /// </summary>
        public string DescricaoDoCedente => "Cedente";

        /// <summary>
        /// Obtém o código do banco.
        /// </summary>
        public string BancoCodigo => "021";

        /// <summary>
        /// Obtém o número do banco.
        /// </summary>
        public string BancoNumero => "021";

        /// <summary>
        /// Obtém se tem sacador/avalista.
        /// </summary>
        public bool TemSacadorAvalista => false;

        /// <summary>
        /// Obtém se o beneficiário é editável ou não.
        /// </summary>
        public bool AlterarBeneficiario => false;

        /// <summary>
        /// Obtém a modadlidade de boleto a ser impresso
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        /// <summary>
        ///  Obtém se o layout aceita gerar uma PIX atualmente é usado pelo banco principalmente
        /// </summary>
        public bool HabilitaChavePix => false;

        #endregion

    }
}
