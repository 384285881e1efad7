/*
 * Describes a CMS-signed JSON registration endpoint for bank code 237 as fixed read-only values:
 * identifiers, production and test registration URIs, and which credentials apply. Token settings
 * are switched off and their URIs are empty. Only the first authentication key is enabled, and it
 * is flagged as a secret. A digital certificate is required, which matches the signing done by
 * RegistroCyroNorBradescoComunicadorV22.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV22
{
    public  class RegistroCyroNorBradescoApiV22 : IRegistroOnlineCobrancaApi
    {
        /// <summary>
        /// ParametrosApi is the only per-instance state; it starts as an empty list, and with
        /// HabilitaParametros false nothing here fills it.
        /// </summary>
        public RegistroCyroNorBradescoApiV22()
        {
            ParametrosApi = new List<IParametroApi>();
        }

        public string CodigoApi => "237_V2.2";
        public string DescricaoApi => "Bradesco CyroNor V2.2 - JSON";
        public string BancoCodigo => "237";
        public string Pais => "BR";
        public bool ExibirUriToken => false;
        public string LabelUriToken => "URL do Token";

        /// <summary>
        /// The empty token URIs go with ExibirUriToken and ExibirToken being false; the paired
        /// communicator's ObterToken throws instead of fetching a token.
        /// </summary>
        public string UriToken => "";
        

        public string UriTokenTeste => "";
      

        public bool ExibirUriRegistro => true;

        public string LabelUriRegistro => "URL de Emissão";

        /// <summary>
        /// These are the production and homologation registration endpoints; the communicator posts
        /// to whatever WsBaseUri it is given rather than reading these properties directly.
        /// </summary>
        public string UriRegistro => "https://cobranca.bradesconetempresa.b.br/ibpjregistrotitulows/registrotitulo";

        public string UriRegistroTeste => "https://cobranca.bradesconetempresa.b.br/ibpjregistrotitulows/registrotitulohomologacao";

        #region BD

        public bool ExibirToken => false;
        public string LabelToken => "Token";

        public bool HabilitaChaveAutenticacao1 => true;

        public bool ChaveAutenticacao1EhSenha => true;

        public string LabelChaveAutenticacao1 => "Nº Contrato";

        public bool HabilitaChaveAutenticacao2 => false;

        public bool ChaveAutenticacao2EhSenha => false;

        public string LabelChaveAutenticacao2 => "Cliente Secret";

        public bool HabilitaChaveAutenticacao3 => false;

        public bool ChaveAutenticacao3EhSenha => false;

        public string LabelChaveAutenticacao3 => "ChaveAutenticacao3";

        public bool ExibirGravarValidadeToken => false;


        public bool HabilitaCertificado => true;

        public string LabelCertificado => "Certificado Digital";

        public bool HabilitaAtualizarCodigoDeBarras => true;

        #endregion


        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.NaoDefinido;
      
        public bool HabilitaParametros => false;

        public List<IParametroApi> ParametrosApi { get; }
       

    }
}
