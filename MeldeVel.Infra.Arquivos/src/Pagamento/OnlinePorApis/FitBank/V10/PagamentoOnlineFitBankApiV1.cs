/*
 * Describes the FitBank online payment integration as fixed settings: which setup fields are
 * shown, how they are labelled, whether they are masked, and the default production and sandbox
 * endpoints. Every member except ParametrosApi is a read-only constant; ParametrosApi is settable
 * and gets its starting entries in the constructor.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10
{
    public class PagamentoOnlineFitBankApiV1 : IPagamentoOnlineApi
    {
        public PagamentoOnlineFitBankApiV1()
        {
            // Seeds four extra parameters: the first three default to "0", and the webhook entry
            // sets no Valor, so it keeps ParametroApi's default.
            ParametrosApi = new List<IParametroApi>() {
                new ParametroApi{ Nome = "BusinessUnitId", Valor = "0" },
                new ParametroApi{ Nome = "PartnerId", Valor = "0" },
                new ParametroApi{ Nome = "MktPlaceId", Valor = "0" },
                new ParametroApi{ Nome = "ID DO WEBHOOK" }
            };
        }

        public string CodigoApi => "450_FitBankAPI_V1.0";

        public string DescricaoApi => "FitBank Pagamento Online";

        public string BancoCodigo => "450";

        public string Pais => "BR";

        public bool ExibirUriToken => true;

        public string LabelUriToken => "URL do Token";

        /// <summary>
        /// Both token URLs are empty even though ExibirUriToken is true, so the field is shown with
        /// no preset value.
        /// </summary>
        public string UriToken => "";

        public string UriTokenTeste => "";

        /// <summary>
        /// The payment URL field is hidden, so the user has no field for it and only the fixed
        /// production and sandbox endpoints below are defined.
        /// </summary>
        public bool ExibirUriRegistro => false;

        public string LabelUriRegistro => "URL de Pagamento";

        public string UriRegistro => "https://apiv2.fitbank.com.br/main/execute";

        public string UriRegistroTeste =>  "https://sandboxapi.fitbank.com.br/main/execute";

        public bool ExibirToken => true;

        public string LabelToken => "Token";

        /// <summary>
        /// Keys 1 and 2 are both enabled and masked; the communicator joins them as "ID:secret" for
        /// Basic authentication.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;

        public bool ChaveAutenticacao1EhSenha => true;

        public string LabelChaveAutenticacao1 => "Cliente ID";

        public bool HabilitaChaveAutenticacao2 => true;

        public bool ChaveAutenticacao2EhSenha => true;

        public string LabelChaveAutenticacao2 => "Chave Secreta";

        public bool HabilitaChaveAutenticacao3 => false;

        public bool ChaveAutenticacao3EhSenha => false;

        public string LabelChaveAutenticacao3 => "";

        public bool ExibirGravarValidadeToken => true;

        public bool HabilitaCertificado => false;

        public string LabelCertificado => "Certificado Digital";

        public List<IParametroApi> ParametrosApi { get; set; }
    }
}
