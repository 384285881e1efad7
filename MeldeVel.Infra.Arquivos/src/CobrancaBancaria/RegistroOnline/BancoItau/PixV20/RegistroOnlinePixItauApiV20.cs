/*
 * Describes one online collection-registration API through fixed expression-bodied values. These
 * cover its identifying code and description, the bank and country codes, production and test URIs
 * for the token and registration endpoints, and flags and labels saying which settings are shown
 * or enabled. Nothing is computed here. The only state is ParametrosApi, a list created empty in
 * the constructor and not filled in this class.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.PixV20
{
    public class RegistroOnlinePixItauApiV20 : IRegistroOnlineCobrancaApi
    {
        public RegistroOnlinePixItauApiV20()
        {
            ParametrosApi = new List<IParametroApi>();
        }

        public string CodigoApi => "341_PIX_V2.0";
        public string DescricaoApi => "Itau CyroNor PIX V2.0 com Vencimento - JSON";
        public string BancoCodigo => "341";
        public string Pais => "BR";

        public bool ExibirUriToken => true;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://sts.itau.com.br/api/oauth/token";
        public string UriTokenTeste => "https://api.itau.com.br/sandbox/api/oauth/token";

        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL de Registro";
        public string UriRegistro => "https://secure.api.itau/pix_recebimentos/v2/";
        public string UriRegistroTeste => "https://api.itau.com.br/sandbox/pix_recebimentos/v2/";
        

        public bool ExibirToken => true;
        public string LabelToken => "Token";
        

        /// <summary>
        /// Keys 1 and 3 are enabled and treated as passwords, while key 2 is disabled even though
        /// it keeps a label.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;
        public bool ChaveAutenticacao1EhSenha => true;
        public string LabelChaveAutenticacao1 => "Cliente ID";

        public bool HabilitaChaveAutenticacao2 => false;
        public bool ChaveAutenticacao2EhSenha => false;
        public string LabelChaveAutenticacao2 => "Chave Itau";

        public bool HabilitaChaveAutenticacao3 => true;
        public bool ChaveAutenticacao3EhSenha => true;
        public string LabelChaveAutenticacao3 => "Chave Secreta";

        public bool ExibirGravarValidadeToken => true;

        public bool HabilitaCertificado => true;
        public string LabelCertificado => "Certificado Digital";

        //Não é responsabilidade deste sistema setar esses codigos de barra no boleto
        public bool HabilitaAtualizarCodigoDeBarras => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.Pix;

        #region Parametros

        public bool HabilitaParametros => true;
        /// <summary>
        /// The property is getter-only, so the list reference is fixed after construction, but
        /// callers can still change its contents.
        /// </summary>
        public List<IParametroApi> ParametrosApi { get; }

        #endregion
    }
}
