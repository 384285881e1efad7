using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10
{
    /// <summary>
    /// Esta classe implementa os tributos e métodos para configuração do fornecimento
    /// personalizado de WEB APIs requisitadas por processos on-line.
    /// </summary>
    public partial class PagamentoOnlineCoraApiV10 : IPagamentoOnlineApi
    {
        /// <summary>
        /// Indica se o campo deve ser exibido
        /// </summary>
        public bool ExibirUriToken
        {
            // Always true, so the token URL field is always shown on the setup screen. The value
            // is fixed here and is not read from stored configuration, so hiding the field means
            // changing this getter.
            get { return true; }
        }

        /// <summary>
        /// Rótulo de exibição do campo
        /// </summary>
        public string LabelUriToken { get { return "URL do Token"; } } 

        /// <summary>
        /// URL do servidor (produção) do controlador de serviço da API.
        /// pode conter Placeholders no formato {#PropriedaOrigem#}
        /// substituíveis pelos valores das propriedades correspondentes
        /// </summary>
        public string UriToken { get { return "https://api.cora.com.br/oauth/token"; } }

        /// <summary>
        /// URL do servidor (homologação) do controlador de serviço da API.
        /// pode conter Placeholders no formato {#PropriedaOrigem#}
        /// substituíveis pelos valores das propriedades correspondentes
        /// </summary>
        public string UriTokenTeste { get { return "https://api.stage.cora.com.br/oauth/token"; } }

        /// <summary>
        /// Indica se o campo deve ser exibido
        /// </summary>
        public bool ExibirUriRegistro { get { return true; } }

        /// <summary>
        /// Rótulo de exibição do campo
        /// </summary>
        public string LabelUriRegistro { get { return "URL de Pagamento"; } }

        /// <summary>
        /// URL do servidor (produção) do controlador de serviço da API.
        /// pode conter Placeholders no formato {#PropriedaOrigem#}
        /// substituíveis pelos valores das propriedades correspondentes 
        /// </summary>
        public string UriRegistro { get { return "https://api.cora.com.br"; } }

        /// <summary>
        /// URL do servidor (homologação) do controlador de serviço da API.
        /// pode conter Placeholders no formato {#PropriedaOrigem#}
        /// substituíveis pelos valores das propriedades correspondentes
        /// </summary>
        public string UriRegistroTeste { get { return "https://api.stage.cora.com.br"; } }

        /// <summary>
        /// Indica se o campo deve ser exibido
        /// </summary>
        public bool ExibirToken
        {
            // Always true, so the token field is always shown. The token communicator decides
            // whether to exchange an authorisation code or refresh based on whether this token is
            // empty. Hiding the field would take away the only way to see or clear that state from
            // the screen.
            get { return true; }
        }

        /// <summary>
        /// Rótulo de exibição do campo
        /// </summary>
        public string LabelToken { get { return "Token"; } }

        /// <summary>
        /// Habilita ou não a entrada da chave
        /// </summary>
        public bool HabilitaChaveAutenticacao1 { get { return true; } }

        /// <summary>
        /// Identifica se o caractere deve usar a máscara ***
        /// </summary>
        public bool ChaveAutenticacao1EhSenha { get { return true; } }

        /// <summary>
        /// Texto de identificação do campo
        /// </summary>
        public string LabelChaveAutenticacao1 { get { return "Cliente ID"; } }

        /// <summary>
        /// Habilita ou não a entrada da chave
        /// </summary>
        public bool HabilitaChaveAutenticacao2 { get { return true; } }

        /// <summary>
        /// Identifica se o caractere deve usar a máscara ***
        /// </summary>
        public bool ChaveAutenticacao2EhSenha { get { return true; } }

        /// <summary>
        /// Texto de identificação do campo
        /// </summary>
        public string LabelChaveAutenticacao2 { get { return "Chave Secreta"; } }

        /// <summary>
        /// Habilita ou não a entrada da chave
        /// </summary>
        public bool HabilitaChaveAutenticacao3 { get { return true; } }

        /// <summary>
        /// Identifica se o caractere deve usar a máscara ***
        /// </summary>
        public bool ChaveAutenticacao3EhSenha { get { return true; } }

        /// <summary>
        /// Texto de identificação do campo
        /// </summary>
        public string LabelChaveAutenticacao3 { get { return "Chave Cora"; } }

        /// <summary>
        /// Indica se o campo deve ser exibido
        /// </summary>
        public bool ExibirGravarValidadeToken { get { return true; } }

        /// <summary>
        /// Habilita Certificado
        /// </summary>
        public bool HabilitaCertificado { get { return false; } }

        /// <summary>
        /// Texto de identificação do campo
        /// </summary>
        public string LabelCertificado { get { return "Certificado Digital"; } }

        /// <summary>
        /// ParametrosApi
        /// </summary>
        public List<ProcessamentoOnline.IParametroApi> ParametrosApi { get; set; }
    }
}
