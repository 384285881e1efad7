using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.ESales.ApiV10
{
    /// <summary>
    /// Describes the settings this exchange offers: which fields the configuration shows, their
    /// labels, and the URLs used.
    /// </summary>
    public class IntegracaoVanOnlineESalesApiV1 : IIntegracaoVanOnlineApi, IProcessoOnlineApi
    {
        public string CodigoApi => "VAN_ESales_V1.0";
        public string DescricaoApi => "VAN ESales Online V1.0";

        //Dados de titulo e ajuda
        public string BancoCodigo => "999";

        //Dados da URL de Token
        public bool ExibirUriToken => true;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://api-finance.partner-sample.example/v1/autenticacao/parceiros/token";
        public string UriTokenTeste => "https://api-finance-dev.partner-sample.example/v1/autenticacao/parceiros/token";

        //Dados da URL de Registro
        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL da VAN Online";
        /// <summary>
        /// Production and test use the same registration URL. Only the token URL changes with the
        /// environment.
        /// </summary>
        public string UriRegistro => "https://edi.vangateway.example/partner-sample/api/v1/integration/file";
        public string UriRegistroTeste => "https://edi.vangateway.example/partner-sample/api/v1/integration/file";

        //Dados do Token
        public bool ExibirToken => true;
        public string LabelToken => "Token";

        //Dados de Chave de Autenticação 1
        public bool HabilitaChaveAutenticacao1 => true;
        public bool ChaveAutenticacao1EhSenha => true;
        /// <summary>
        /// Both keys are marked as secret, so they are shown as passwords.
        /// </summary>
        public string LabelChaveAutenticacao1 => "Client Id";

        //Dados de Chave de Autenticação 2
        public bool HabilitaChaveAutenticacao2 => true;
        public bool ChaveAutenticacao2EhSenha => true;
        public string LabelChaveAutenticacao2 => "Client Secret";

        //Dados de Chave de Autenticação 3
        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;
        /// <summary>
        /// The label is a single space, not empty. The third key is turned off for this exchange.
        /// </summary>
        public string LabelChaveAutenticacao3 => " ";

        //Dados de Validade do Token
        public bool ExibirGravarValidadeToken => false;

        //Dados do Certificado Digital
        public bool HabilitaCertificado => false;
        public string LabelCertificado => "Certificado Digital";

        //Dados dos tipos de comunicacao
        public TipoDeComunicacaoEnum TipoDeComunicacao => TipoDeComunicacaoEnum.REST;

        public string Pais => "BR";
    }
}
