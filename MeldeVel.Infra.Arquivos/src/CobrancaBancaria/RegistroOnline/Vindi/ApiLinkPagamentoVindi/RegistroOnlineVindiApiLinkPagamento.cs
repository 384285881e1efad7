/*
 * Describes the settings for a payment-link collection API: a fixed bank code and API code,
 * production and sandbox base URLs, which credential fields a setup screen shows, and a list of
 * named parameters with default values. The constructor builds the parameter list once, and the
 * getter-only property exposes that same list so callers can fill in its values.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Vindi.ApiLinkPagamentoVindi
{
    public class RegistroOnlineVindiApiLinkPagamento : IRegistroOnlineCobrancaApi
    {
        public RegistroOnlineVindiApiLinkPagamento()
        {
            #region Parâmetros
            // Parameters without a Valor start as null. The list is only meaningful to callers
            // because HabilitaParametros is true.
            this.ParametrosApi = new List<IParametroApi>()
            {
                new ParametroApi { Nome = "ID DO WEBHOOK" },
                new ParametroApi { Nome = "ID DO CARTAO" },
                new ParametroApi { Nome = "METODO DE PAGAMENTO", Valor = "credit_card_avulso" },
                new ParametroApi { Nome = "CODIGO DO PRODUTO", Valor = "189797" },
                new ParametroApi { Nome = "TELEFONE CELULAR", Valor = "+55" },
                new ParametroApi { Nome = "ID DO METODO DE PAGAMENTO CARTAO", Valor = "" },
            };
            #endregion
        }
        /// <summary>
        /// The API code is the BancoCodigo value followed by a version suffix, so the two must
        /// change together.
        /// </summary>
        public string CodigoApi => "10005_V1.0";
        public string DescricaoApi => "Vindi Link de Pagamento";
        public string BancoCodigo => "10005";
        public string Pais => "BR";

        /// <summary>
        /// The token endpoints are blank and hidden. The paired communicator's ObterToken throws,
        /// so this API has no token step.
        /// </summary>
        public bool ExibirUriToken => false;
        public string LabelUriToken => "URL base Autenticação";
        public string UriToken => "";
        public string UriTokenTeste => "";

        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL base";
        /// <summary>
        /// The production and sandbox URLs share the same path and differ only in host.
        /// </summary>
        public string UriRegistro => "https://app.vindi.com.br/api/v1";
        public string UriRegistroTeste => "https://sandbox-app.vindi.com.br/api/v1";

        public bool ExibirToken => false;
        public string LabelToken => "Token de Acesso";

        /// <summary>
        /// Only the first key is used, and it is masked as a password; the communicator sends it as
        /// HTTP Basic credentials.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;
        public bool ChaveAutenticacao1EhSenha => true;
        public string LabelChaveAutenticacao1 => "Chave API";

        public bool HabilitaChaveAutenticacao2 => false;
        public bool ChaveAutenticacao2EhSenha => false;
        public string LabelChaveAutenticacao2 => "Senha";

        public bool HabilitaChaveAutenticacao3 => false;
        public bool ChaveAutenticacao3EhSenha => false;
        public string LabelChaveAutenticacao3 => "Id do Cliente";

        public bool ExibirGravarValidadeToken => false;

        public bool HabilitaCertificado => false;
        public string LabelCertificado => "Certificado Digital";

        public bool HabilitaAtualizarCodigoDeBarras => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => ModalidadeDeBoletoEnum.Link;

        public bool HabilitaParametros => true;
        /// <summary>
        /// With no setter, the property always returns the list built in the constructor.
        /// </summary>
        public List<IParametroApi> ParametrosApi { get; }
    }
}
