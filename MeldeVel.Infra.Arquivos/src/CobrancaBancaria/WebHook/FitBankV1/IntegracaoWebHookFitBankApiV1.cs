using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.FitBankV1
{
    /// <summary>
    /// Esta classe implementa todos os comportamneros da interface IIntegracaoApi para permitir a parametrização da integração
    /// </summary>
    public class IntegracaoWebHookFitBankApiV1 : IIntegracaoWebHookApi
    {
        /// <summary>
        /// Starts with an empty parameter list; the webhook id parameter the processor requires is
        /// configured into it later.
        /// </summary>
        public IntegracaoWebHookFitBankApiV1()
        {
            ParametrosApi = new List<IParametroApi>();
        }

        /// <summary>
        /// Propertiedade que informa o código do webservice (Exibido na tela para usuário)
        /// </summary>
        public string CodigoApi => "450_V1.0";
        /// <summary>
        /// Propertiedade que informa a descrição do webservice (Identificação na tela)
        /// </summary>
        public string DescricaoApi => "WebHook FitBank";
        /// <summary>
        /// Propertiedade que informa o código do banco  do WebService (Exibido na tela para usuário)
        /// </summary>
        public string BancoCodigo => "450";
        /// <summary>
        /// Propertiedade que informa a pais de origem do webservice
        /// </summary>
        public string Pais => "BR";
        /// <summary>
        /// Propertiedade que informa se vai exibir a uri do Token
        /// </summary>
        public bool ExibirUriToken => false;

        /// <summary>
        /// Propertiedade que informa o rotulo do campo da URI do Token
        /// </summary>
        public string LabelUriToken => "URL do Token";

        /// <summary>
        /// Uri de produção do Token
        /// </summary>
        public string UriToken => "https://hooks-prod.example/api";

        /// <summary>
        /// Uri de Homologação do Token
        /// </summary>
        public string UriTokenTeste => "https://hooks-stg.example/api";
        /// <summary>
        /// Propertiedade que informa se vai exibir a uri do Registro de Boleto
        /// </summary>
        public bool ExibirUriRegistro => true;
        /// <summary>
        /// Propertiedade que informa o rotulo do campo da URI de registro de Boleto
        /// </summary>
        public string LabelUriRegistro => "URL WebHook FitBank";
        /// <summary>
        /// Uri de Produção do Webservice 
        /// </summary>
        public string UriRegistro => "https://hooks-prod.example/api";
        /// <summary>
        /// Uri de Homologação do Webservice
        /// </summary>
        public string UriRegistroTeste => "https://hooks-stg.example/api";
        /// <summary>
        /// Propriedade para indicar se vai exibir o campo Token
        /// </summary>
        public bool ExibirToken => false;

        /// <summary>
        /// Label kept although the token field is hidden.
        /// </summary>
        public string LabelToken => "Token";

        /// <summary>
        /// Propriedade para indicar se vai exibir o campo Chave Autenticação
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => false;

        /// <summary>
        /// Propriedade para indicar se a chave de autenticação1 é senha
        /// </summary>
        public bool ChaveAutenticacao1EhSenha => false;

        /// <summary>
        /// textbox de chave de autentiação
        /// </summary>
        public string LabelChaveAutenticacao1 => "";

        /// <summary>
        /// Propriedade para indicar se vai exibir o campo Chave Autenticação
        /// </summary>
        public bool HabilitaChaveAutenticacao2 => false;

        /// <summary>
        /// Propriedade para indicar se a chave de autenticação2 é senha
        /// </summary>
        public bool ChaveAutenticacao2EhSenha => false;

        /// <summary>
        /// textbox de chave de autentiação2
        /// </summary>
        public string LabelChaveAutenticacao2 => "";

        /// <summary>
        /// Propriedade para indicar se vai exibir o campo Chave Autenticação
        /// </summary>
        public bool HabilitaChaveAutenticacao3 => false;

        /// <summary>
        /// Propriedade para indicar se a chave de autenticação3 é senha
        /// </summary>
        public bool ChaveAutenticacao3EhSenha => false;

        /// <summary>
        /// textbox de chave de autentiação3
        /// </summary>
        public string LabelChaveAutenticacao3 => "";

        /// <summary>
        /// Argumento do comunicador que não retorna token
        /// </summary>
        public bool ExibirGravarValidadeToken => false;
        /// <summary>
        /// Argumento do comunicador que não exibe campo Certificado
        /// </summary>
        public bool HabilitaCertificado => false;
        /// <summary>
        /// Argumento do comunicador que não exibe label de Certificado
        /// </summary>
        public string LabelCertificado => "";

        /// <summary>
        /// Argumento do comunicador que não informa modalidade
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;

        /// <summary>
        /// Get-only; entries are added to the list, never replaced.
        /// </summary>
        public List<IParametroApi> ParametrosApi { get; }
        public TipoIdentificadoWebHookTituloEnum TipoIdentificadoWebHookTituloEnum { get; set; }
    }
}
