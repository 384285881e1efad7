using MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.Nexxera.SkylineV10
{
    /// <summary>
    /// Descriptor for the network's API; CodigoApi is the key used to find its handler, so it must
    /// stay unique across integrations.
    /// </summary>
    public class IntegracaoVanOnlineNexxeraApiV1 : IIntegracaoVanOnlineApi
    {
        /// <summary>
        /// Código da Api
        /// </summary>
        public string CodigoApi => "VAN_Skyline_V1.0";

        /// <summary>
        /// Nome da Api
        /// </summary>
        public string DescricaoApi => "Nexxera VAN Skyline Online V1.0";

        /// <summary>
        /// Código do Banco
        /// </summary>
		public string BancoCodigo => "999";

        /// <summary>
        /// País da Api
        /// </summary>
        public string Pais => "BR";

        /// <summary>
        /// Exibir URL do Token
        /// </summary>
        public bool ExibirUriToken => false;

        /// <summary>
        /// Label da URL do Token
        /// </summary>
        public string LabelUriToken => "URL do Token";

        /// <summary>
        /// URL do Token
        /// </summary>
        public string UriToken => " ";

        /// <summary>
        /// URL do Token Teste
        /// </summary>
        public string UriTokenTeste => "";
        
        /// <summary>
		/// Exibir URL da VAN online
		/// </summary>
		public bool ExibirUriRegistro => true;

		/// <summary>
		/// Label da URL da VAN online
		/// </summary>
		public string LabelUriRegistro => "URL da VAN Online";

		/// <summary>
		/// URL da VAN online
		/// </summary>
		public string UriRegistro => "https://api.nexxera.com/skyline/";

		/// <summary>
		/// URL da VAN online Teste
		/// </summary>
		public string UriRegistroTeste => "https://api-sandbox.nexxera.com/skyline/";

        /// <summary>
        /// Exibir Token
        /// </summary>
        public bool ExibirToken => false;

        /// <summary>
        /// Label do Token
        /// </summary>
        public string LabelToken => "Token";

        /// <summary>
        /// Habilitar campo ChaveAutenticacao1
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;

        /// <summary>
        /// Vai ser tratado como uma senha no sistema
        /// </summary>
        public bool ChaveAutenticacao1EhSenha => true;

        /// <summary>
        /// Label da ChaveAutenticacao1
        /// </summary>
        public string LabelChaveAutenticacao1 => "Chave de Autenticação";

        /// <summary>
        /// Habilitar ChaveAutenticacao2
        /// </summary>
        public bool HabilitaChaveAutenticacao2 => true;

        /// <summary>
        /// Vai ser tratado como uma senha no sistema
        /// </summary>
        public bool ChaveAutenticacao2EhSenha => true;

        /// <summary>
        /// Label da ChaveAutenticacao2
        /// </summary>
        public string LabelChaveAutenticacao2 => "Caixa Postal (Receiver)";

        /// <summary>
        /// Habilitar campo ChaveAutenticacao3
        /// </summary>
        public bool HabilitaChaveAutenticacao3 => false;

        /// <summary>
        /// Vai ser tratado como uma senha no sistema
        /// </summary>
		public bool ChaveAutenticacao3EhSenha => false;

        /// <summary>
        /// Label da ChaveAutenticacao3
        /// </summary>
        public string LabelChaveAutenticacao3 => " ";

        /// <summary>
        /// Exibir campo Validade do Token
        /// </summary>
        public bool ExibirGravarValidadeToken => false;

        /// <summary>
        /// Exibir campo _certificado
        /// </summary>
        public bool HabilitaCertificado => false;

        /// <summary>
        /// Label do campo _certificado
        /// </summary>
        public string LabelCertificado => "Certificado Digital";

        /// <summary>
        /// Define o tipo de comunicação VansOnline do webservice
        /// </summary>
        public TipoDeComunicacaoEnum TipoDeComunicacao => TipoDeComunicacaoEnum.RestFul;
    }
}
