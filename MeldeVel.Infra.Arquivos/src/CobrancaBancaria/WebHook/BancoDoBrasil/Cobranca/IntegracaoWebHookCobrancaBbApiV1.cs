using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.BancoDoBrasil.Cobranca
{
    /// <summary>
    /// Esta classe implementa todos os comportamneros da interface IIntegracaoApi para permitir a parametrização da integração
    /// </summary>
    public class IntegracaoWebHookCobrancaBbApiV1 : IIntegracaoWebHookApi
    {
        /// <summary>
        /// Parameters start empty and are filled by configuration.
        /// </summary>
        public IntegracaoWebHookCobrancaBbApiV1()
        {
            ParametrosApi = new List<IParametroApi>();
        }

        /// <summary>
        /// Codigo do WebService 
        /// </summary>
        public string CodigoApi => "001_V1.0";
        /// <summary>
        /// Descrição do WebService 
        /// </summary>
        public string DescricaoApi => "WebHook Cobrança PelnoLor";
        /// <summary>
        /// Código do Banco 
        /// </summary>
        public string BancoCodigo => "001";
        /// <summary>
        /// Código do País 
        /// </summary>
        public string Pais => "BR";
        /// <summary>
        /// Dimensiona se exibe o campo Uri do Token no modelo de upload
        /// </summary>
        public bool ExibirUriToken => false;

        /// <summary>
        /// Dimensiona se exibe o rotulo do campo
        /// </summary>
        public string LabelUriToken => "URL do Token";

        /// <summary>
        /// Url de Produção do Token 
        /// </summary>
        public string UriToken => "https://hooks-prod.example/api";
        /// <summary>
        /// Url de Homologação do Token 
        /// </summary>
        public string UriTokenTeste => "https://hooks-stg.example/api";
        /// <summary>
        /// Dimensiona se exibe o campo da Uri do Registro de Boleto no modelo de upload
        /// </summary>
        public bool ExibirUriRegistro => true;
        /// <summary>
        /// Dimensiona se exibe o rotulo do campo
        /// </summary>
        public string LabelUriRegistro => "URL WebHook Cobrança BB";
        /// <summary>
        /// Url de Produção do Registro 
        /// </summary>
        public string UriRegistro => "https://hooks-prod.example/api";
        /// <summary>
        /// Url de Homologação do Registro 
        /// </summary>
        public string UriRegistroTeste => "https://hooks-stg.example/api";
        /// <summary>
        /// Dimensiona se exibe o campo da Uri do Token no modelo de upload
        /// </summary>
        public bool ExibirToken => false;

        /// <summary>
        /// Dimensiona se exibe o rotulo do campo Token
        /// </summary>
        public string LabelToken => "Token";

        /// <summary>
        /// Dimensiona se exibe o campo
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => false;

        /// <summary>
        /// Se verdadeiro, o campo será uma senha
        /// </summary>
        public bool ChaveAutenticacao1EhSenha => false;

        /// <summary>
        /// Rotulo da Chave de Autenticação
        /// </summary>
        public string LabelChaveAutenticacao1 => "";

        /// <summary>
        /// Dimensiona se exibe o campo
        /// </summary>
        public bool HabilitaChaveAutenticacao2 => false;

        /// <summary>
        /// Se verdadeiro, o campo será uma senha
        /// </summary>
        public bool ChaveAutenticacao2EhSenha => false;

        /// <summary>
        /// Rotulo da Chave de Autenticação
        /// </summary>
        public string LabelChaveAutenticacao2 => "";

        /// <summary>
        /// Dimensiona se exibe o campo
        /// </summary>
        public bool HabilitaChaveAutenticacao3 => false;

        /// <summary>
        /// Se verdadeiro, o campo será uma senha
        /// </summary>
        public bool ChaveAutenticacao3EhSenha => false;

        /// <summary>
        /// Rotulo da Chave de Autenticação
        /// </summary>
        public string LabelChaveAutenticacao3 => "";

        /// <summary>
        /// Dimensiona se exibe o campo do Check de Gravar Validade Token
        /// </summary>
        public bool ExibirGravarValidadeToken => false;
        /// <summary>
        /// Dimensiona se exibe o campo do Check de Certificado
        /// </summary>
        public bool HabilitaCertificado => false;
        /// <summary>
        /// Dimensiona se exibe o campo do Check de Certificado
        /// </summary>
        public string LabelCertificado => "";

        /// <summary>
        /// Atributo que informa a modalidade de boleto do webservice
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;

        /// <summary>
        /// Get-only; unlike the other API class, this one declares no
        /// TipoIdentificadoWebHookTituloEnum property.
        /// </summary>
        public List<IParametroApi> ParametrosApi { get; }
    }
}
