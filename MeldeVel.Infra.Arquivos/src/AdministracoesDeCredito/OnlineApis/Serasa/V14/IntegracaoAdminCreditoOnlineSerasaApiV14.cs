using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis.Serasa.V14
{
  /// <summary>
  /// Static description of the V1.4 API: its codes, URLs and which settings fields the registration
  /// screen shows. CodigoApi is the key the factory and the stored settings are matched on, so
  /// changing it breaks that lookup.
  /// </summary>
  public class IntegracaoAdminCreditoOnlineSerasaApiV14 : IIntegracaoAdminCreditoOnlineApi
  {
    /// <summary>
    /// Pega o código da API
    /// </summary>
    public string CodigoApi => "Serasa_Experian_V1.4";

    /// <summary>
    /// Pega a Descrição da API
    /// </summary>
    public string DescricaoApi => "Serasa Experian V1.4";

    /// <summary>
    /// Pega o códigodo banco
    /// </summary>
    public string BancoCodigo => "90001";

    /// <summary>
    /// Pega o país de Localização do serviço do web service
    /// BR(Brasil), NZ(N.Zealand), US(United States), XX(Genérico)
    /// </summary>
    public string Pais => "BR";

    /// <summary>
    /// Informa se a uri de login será exibida
    /// </summary>
    public bool ExibirUriToken => true;

    /// <summary>
    /// Pega o rótulo caption da uri de login
    /// </summary>
    public string LabelUriToken => "URL do Token";

    /// <summary>
    /// Pega o valor da uri de login
    /// </summary>
    public string UriToken => "https://api.serasaexperian.com.br/security/iam/v1/client-identities/login";

    /// <summary>
    /// Login URL on the test host. It has the same path as UriToken.
    /// </summary>
    public string UriTokenTeste => "https://uat-api.serasaexperian.com.br/security/iam/v1/client-identities/login";

    /// <summary>
    /// Informa se a uri de registro do título será exibida
    /// </summary>
    public bool ExibirUriRegistro => true;

    /// <summary>
    /// Pega o rótulo caption da uri de registro do título
    /// </summary>
    public string LabelUriRegistro => "URL da Score Online";

    /// <summary>
    /// Pega a URL de produção
    /// </summary>
    public string UriRegistro => "https://api.serasaexperian.com.br";

    /// <summary>
    /// Pega a URL de teste
    /// </summary>
    public string UriRegistroTeste => "https://uat-api.serasaexperian.com.br";

    /// <summary>
    /// Informa se o token será exibido
    /// </summary>
    public bool ExibirToken => true;

    /// <summary>
    /// Pega o rótulo caption do token
    /// </summary>
    public string LabelToken => "Token";

    /// <summary>
    /// Pega ou inicializa se os campos de login e senha 
    /// serão exibidos na tela de cadastro
    /// </summary>
    public bool HabilitaChaveAutenticacao1 => true;

    /// <summary>
    /// The login is shown as plain text. Key 2 is masked as a password.
    /// </summary>
    public bool ChaveAutenticacao1EhSenha => false;

    public string LabelChaveAutenticacao1 => "Login";

    public bool HabilitaChaveAutenticacao2 => true;

    public bool ChaveAutenticacao2EhSenha => true;

    public string LabelChaveAutenticacao2 => "Senha";


    /// <summary>
    /// This API does not use a third key, so its label is empty.
    /// </summary>
    public bool HabilitaChaveAutenticacao3 => false;

    public bool ChaveAutenticacao3EhSenha => false;

    public string LabelChaveAutenticacao3 => "";

    public bool ExibirGravarValidadeToken => true;
    
    /// <summary>
    /// No certificate is asked for, so the certificate label is empty too.
    /// </summary>
    public bool HabilitaCertificado => false;

    public string LabelCertificado => "";

    /// <summary>
    /// Pega o tipo de comunicação
    /// </summary>
    public TipoDeComunicacaoEnum TipoDeComunicacao => TipoDeComunicacaoEnum.Api;
  }
}
