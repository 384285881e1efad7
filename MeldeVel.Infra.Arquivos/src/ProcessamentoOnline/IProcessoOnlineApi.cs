namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{
    /// <summary>
    /// Contém os dados da API retornada pela classe <see cref="ProcessoOnlineApi"/>
    /// </summary>
    public interface IProcessoOnlineApi
    {
        /// <summary>
        /// Propriedade que armazena o código da API
        /// </summary>
        string CodigoApi
        {
            // Should match IProcessoOnline.CodigoApi for the configured process.
            get;
        }

        /// <summary>
        /// Propriedade que armazena a descrição da API
        /// </summary>
        string DescricaoApi
        {
            get;
        }

        /// <summary>
        /// Propriedade que armazena a descrição do Banco da API
        /// </summary>
        string BancoCodigo
        {
            get;
        }

        /// <summary>
        /// Propriedade para armazenar as propriedade labels e outras mais que sera utilizada na api.
        /// </summary>
        string Pais
        {
            get;
        }

        /// <summary>
        /// The Exibir, Label and Habilita members drive how the configuration screen is shown.
        /// </summary>
        bool ExibirUriToken
        {
            get;
        }

        string LabelUriToken
        {
            get;
        }

        /// <summary>
        /// The production token URI; UriTokenTeste is for the Teste environment.
        /// </summary>
        string UriToken
        {
            get;
        }

        string UriTokenTeste
        {
            get;
        }

        bool ExibirUriRegistro
        {
            get;
        }

        string LabelUriRegistro
        {
            get;
        }

        /// <summary>
        /// The production registration URI; UriRegistroTeste is for Teste.
        /// </summary>
        string UriRegistro
        {
            get;
        }

        string UriRegistroTeste
        {
            get;
        }

        bool ExibirToken
        {
            get;
        }
        string LabelToken
        {
            get;
        }

        /// <summary>
        /// Propriedade que Habilita O DocumentoCliente
        /// </summary>
        bool HabilitaChaveAutenticacao1
        {
            get;
        }

        /// <summary>
        /// Propriedade que exibe o dostring do documento como senha
        /// </summary>
        bool ChaveAutenticacao1EhSenha
        {
            // When true, the key field is shown masked like a password.
            get;
        }

        /// <summary>
        /// Propriedade que Armazena o label do documento cliente
        /// </summary>
        string LabelChaveAutenticacao1
        {
            get;
        }

        /// <summary>
        /// Propriedade que Habilita O Chave
        /// </summary>
        bool HabilitaChaveAutenticacao2
        {
            get;
        }

        /// <summary>
        /// Propriedade que exibe o dostring como senha
        /// </summary>
        bool ChaveAutenticacao2EhSenha
        {
            get;
        }

        /// <summary>
        /// Propriedade que Armazena o label do documento cliente
        /// </summary>
        string LabelChaveAutenticacao2
        {
            get;
        }

        /// <summary>
        /// Propriedade que Habilita O Chave
        /// </summary>
        bool HabilitaChaveAutenticacao3
        {
            get;
        }

        /// <summary>
        /// Propriedade que exibe o dostring como senha
        /// </summary>
        bool ChaveAutenticacao3EhSenha
        {
            get;
        }

        /// <summary>
        /// Propriedade que Armazena o label do documento cliente
        /// </summary>
        string LabelChaveAutenticacao3
        {
            get;
        }

        /// <summary>
        /// Propriedade que faz as configurações da gravar Validade Token na tela
        /// </summary>
        bool ExibirGravarValidadeToken
        {
            // Whether the screen lets the token validity be saved.
            get;
        }

        /// <summary>
        /// Propriedade que faz as habilita o Ceriticado na tela
        /// </summary>
        bool HabilitaCertificado
        {
            // Tells the screen whether to ask for a certificate.
            get;
        }

        /// <summary>
        /// Propriedade que faz as configurações da exibir o label na tela
        /// </summary>
        string LabelCertificado
        {
            get;
        }
    }
}
