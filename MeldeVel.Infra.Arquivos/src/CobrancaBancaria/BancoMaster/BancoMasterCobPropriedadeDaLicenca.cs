using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster
{
    /// <summary>
    /// Fixed bank 243 settings. The masks below set the field lengths used in slip calculation and
    /// printing.
    /// </summary>
    public class BancoMasterCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Construtor da propriedade da licença do Banco Master
        /// </summary>
        /// <method>
        /// BancoMasterCobPropriedadeDaLicenca
        /// </method>
        /// <summary>
        /// Inicializa as listas e propriedades da licença para o Banco Master.
        /// </summary>
        public BancoMasterCobPropriedadeDaLicenca()
        {
            // Lists start empty rather than null, so callers can enumerate them without checks.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // Always NaoDefinido. The layout reports this value as its own modality.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Indica se tem outras informações.
        /// </summary>
        /// <return>False (não possui)</return>
        /// <method>
        /// TemOutrasInformacoes
        /// </method>
        public bool TemOutrasInformacoes => false;

        /// <summary>
        /// Label da primeira outra informação.
        /// </summary>
        /// <return>"Outras Informaçoes 1"</return>
        /// <method>
        /// OutrasInformacao1Label
        /// </method>
        public string OutrasInformacao1Label => "Outras Informaçoes 1";

        /// <summary>
        /// Label da segunda outra informação.
        /// </summary>
        /// <return>"Outras Informaçoes 2"</return>
        /// <method>
        /// OutrasInformacao2Label
        /// </method>
        public string OutrasInformacao2Label => "Outras Informaçoes 2";

        /// <summary>
        /// Máscara da primeira outra informação.
        /// </summary>
        /// <return>string.Empty</return>
        /// <method>
        /// OutrasInformacao1Mascara
        /// </method>
        public string OutrasInformacao1Mascara => string.Empty;

        /// <summary>
        /// Máscara da segunda outra informação.
        /// </summary>
        /// <return>string.Empty</return>
        /// <method>
        /// OutrasInformacao2Mascara
        /// </method>
        public string OutrasInformacao2Mascara => string.Empty;

        /// <summary>
        /// Label da terceira outra informação.
        /// </summary>
        /// <return>string.Empty</return>
        /// <method>
        /// OutrasInformacao3Label
        /// </method>
        public string OutrasInformacao3Label => string.Empty;

        /// <summary>
        /// Máscara da terceira outra informação.
        /// </summary>
        /// <return>string.Empty</return>
        /// <method>
        /// OutrasInformacao3Mascara
        /// </method>
        public string OutrasInformacao3Mascara => string.Empty;

        /// <summary>
        /// Lista de layouts de boleto.
        /// </summary>
        public List<string> LayoutsDeBoleto { get; set; }

        /// <summary>
        /// Lista de layouts de remessa de arquivo.
        /// </summary>
        public List<string> LayoutsDeRemessa { get; set; }

        /// <summary>
        /// Lista de layouts de retorno de arquivo.
        /// </summary>
        public List<string> LayoutsDeRetorno { get; set; }

        /// <summary>
        /// Lista de documentos e siglas.
        /// </summary>
        public List<KeyValuePair<string, string>> Documentos { get; set; }

        /// <summary>
        /// Lista de ações da remessa.
        /// </summary>
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        /// <summary>
        /// Label da agência.
        /// </summary>
        /// <return>"Agencia"</return>
        /// <method>
        /// AgenciaLabel
        /// </method>
        public string AgenciaLabel => "Agencia";

        /// <summary>
        /// Label da conta corrente.
        /// </summary>
        /// <return>"Conta corrente"</return>
        /// <method>
        /// ContaLabel
        /// </method>
        public string ContaLabel => "Conta corrente";

        /// <summary>
        /// Label do convênio.
        /// </summary>
        /// <return>"Código Cedente"</return>
        /// <method>
        /// ConvenioLabel
        /// </method>
        public string ConvenioLabel => "Código Cedente";

        /// <summary>
        /// Máscara da agência.
        /// </summary>
        /// <return>"00000-0"</return>
        /// <method>
        /// AgenciaMascara
        /// </method>
        public string AgenciaMascara => "00000-0";

        /// <summary>
        /// Máscara da conta corrente.
        /// </summary>
        /// <return>"0000000-0"</return>
        /// <method>
        /// ContaMascara
        /// </method>
        public string ContaMascara => "0000000-0";

        /// <summary>
        /// Máscara do Nosso Número.
        /// </summary>
        /// <return>"0000000000"</return>
        /// <method>
        /// NossoNumeroMascara
        /// </method>
        public string NossoNumeroMascara => "0000000000";

        /// <summary>
        /// Máscara do convênio.
        /// </summary>
        /// <return>string.Empty</return>
        /// <method>
        /// ConvenioMascara
        /// </method>
        public string ConvenioMascara => string.Empty;

        /// <summary>
        /// Descrição do cedente.
        /// </summary>
        /// <return>"Cedente"</return>
        /// <method>
        /// DescricaoDoCedente
        /// </method>
        public string DescricaoDoCedente => "Cedente";

        /// <summary>
        /// Código do banco.
        /// </summary>
        /// <return>"243"</return>
        /// <method>
        /// BancoCodigo
        /// </method>
        public string BancoCodigo => "243";

        /// <summary>
        /// Número do banco.
        /// </summary>
        /// <return>"243"</return>
        /// <method>
        /// BancoNumero
        /// </method>
        public string BancoNumero => "243";

        /// <summary>
        /// Indica se possui sacador avalista.
        /// </summary>
        /// <return>True (possui)</return>
        /// <method>
        /// TemSacadorAvalista
        /// </method>
        public bool TemSacadorAvalista => true;

        /// <summary>
        /// Indica se pode alterar o beneficiário.
        /// </summary>
        /// <return>True (pode alterar)</return>
        /// <method>
        /// AlterarBeneficiario
        /// </method>
        public bool AlterarBeneficiario => true;

        /// <summary>
        /// Modalidade do boleto.
        /// </summary>
        /// <return>NaoDefinido</return>
        /// <method>
        /// ModalidadeDeBoleto
        /// </method>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        /// <summary>
        /// Indica se habilita a chave PIX.
        /// </summary>
        /// <return>False</return>
        /// <method>
        /// HabilitaChavePix
        /// </method>
        public bool HabilitaChavePix => false;
    }
}
