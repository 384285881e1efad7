/*
 * Describes the Itaú CyroNor V2.0 JSON boleto registration API to the surrounding configuration
 * code. It gives the API's identifying code, bank and country, its fixed token and registration
 * endpoints, and which credential fields are shown, labelled and masked. The production and test
 * URIs are identical, so choosing an environment does not change the endpoint. The communicator in
 * this namespace reads the first authentication key as the client ID and the third as the secret,
 * which matches the two keys enabled below.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.ApiV20
{
    public class RegistroCyroNorItauApiV20 : IRegistroOnlineCobrancaApi, IProcessoOnlineApi
    {
        public string CodigoApi => "341_V2.0";
        public string DescricaoApi => "Itau CyroNor V2.0 - JSON";
        public string BancoCodigo => "341";
        public string Pais => "BR";

        public bool ExibirUriToken => true;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://sts.itau.com.br/api/oauth/token";
        public string UriTokenTeste => "https://sts.itau.com.br/api/oauth/token";

        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL de Registro";
        public string UriRegistro => "https://api.itau.com.br/cash_management/v2/boletos";
        public string UriRegistroTeste => "https://api.itau.com.br/cash_management/v2/boletos";

        // Em vez de "Chave de Autenticação 1" usamos "Cliente ID"
        // Em vez de "Certificado" usamos "Certificado Digital"
        // Em vez de "Chave de Autenticação 3" usamos "Chave Secreta"
        public bool ExibirToken => true;
        public string LabelToken => "Token";
        
        public bool HabilitaChaveAutenticacao1 => true;
        public bool ChaveAutenticacao1EhSenha => true;
        public string LabelChaveAutenticacao1 => "Cliente ID";

        /// <summary>
        /// The second key stays disabled because the communicator never reads ChaveAutenticacao2.
        /// </summary>
        public bool HabilitaChaveAutenticacao2 => false;
        public bool ChaveAutenticacao2EhSenha => false;
        public string LabelChaveAutenticacao2 => "";

        public bool HabilitaChaveAutenticacao3 => true;
        public bool ChaveAutenticacao3EhSenha => true;
        public string LabelChaveAutenticacao3 => "Chave Secreta";
        
        public bool ExibirGravarValidadeToken => true;

        /// <summary>
        /// A client certificate is required because the communicator attaches Certificado to both
        /// the token call and the registration call.
        /// </summary>
        public bool HabilitaCertificado => true;
        public string LabelCertificado => "Certificado Digital";

        public bool HabilitaAtualizarCodigoDeBarras => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;

        public bool HabilitaParametros => false;
        public List<IParametroApi> ParametrosApi { get; }

        /// <summary>
        /// Parameters are disabled, so the list is created empty only to keep ParametrosApi from
        /// being null.
        /// </summary>
        public RegistroCyroNorItauApiV20()
        {
            ParametrosApi = new List<IParametroApi>();
        }
    }
}
