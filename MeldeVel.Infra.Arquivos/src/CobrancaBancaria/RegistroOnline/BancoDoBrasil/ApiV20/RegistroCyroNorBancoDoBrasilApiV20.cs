/*
 * Describes the Banco do Brasil billing API V2.0 to the shared online-registration framework:
 * fixed codes, token and issuance URLs, which fields and labels the setup screen shows, and the
 * configurable parameters. ParametrosV20 holds the parameter names and their "S"/"N" values, and
 * the constructor uses them to seed ParametrosApi. Nothing here calls the bank;
 * RegistroCyroNorBancoDoBrasilComunicadorV20 does the HTTP work with credentials gathered through
 * these settings.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;
using RestSharp.Deserializers;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.ApiV20
{
    /// <summary>
    /// Names of the extra parameters this API accepts, plus the only two values the
    /// scheduled-payment parameter takes.
    /// </summary>
    public class ParametrosV20
    {
        public const string ParametroIdWebHook = "ID DO WEBHOOK";

        public const string ParametroLiquidarPagamentoAgendado = "LIQUIDAR_PAGAMENTO_AGENDADO";
        /// <summary>
        /// "N" is the default placed in ParametrosApi by the constructor.
        /// </summary>
        public const string ValorNaoParaParametroLiquidarPagamentoAgendado = "N";
        public const string ValorSimParaParametroLiquidarPagamentoAgendado = "S";
    }

    public class RegistroCyroNorBancoDoBrasilApiV20 : IRegistroOnlineCobrancaApi
    {
        /// <summary>
        /// Builds the parameter list once. The webhook id gets no Valor, so it starts unset.
        /// Scheduled-payment settlement starts at "N".
        /// </summary>
        public RegistroCyroNorBancoDoBrasilApiV20()
        {
            // The property is getter-only, so this list object is fixed after construction, but
            // its items can still be changed or added.
            ParametrosApi = new List<IParametroApi>
            {
                new ParametroApi
                {
                    Nome = ParametrosV20.ParametroIdWebHook
                },
                new ParametroApi
                {
                    Nome = ParametrosV20.ParametroLiquidarPagamentoAgendado,
                    Valor = ParametrosV20.ValorNaoParaParametroLiquidarPagamentoAgendado
                }
            };
        }

        #region Implementação da Interface IRegistroOnlineCobrancaApi

        public string CodigoApi
        {
            // The "001" prefix matches BancoCodigo, with "_V2.0" marking this version.
            get { return "001_V2.0"; }
        }

        public string DescricaoApi
        {
            get { return "Banco do Brasil CyroNor V2.0 Com PIX - JSON"; }
        }

        public string BancoCodigo
        {
            get { return "001"; }
        }

        public string Pais
        {
            get { return "BR"; }
        }

        public bool ExibirUriToken
        {
            get { return true; }
        }

        public string LabelUriToken
        {
            get { return "URL do Token"; }
        }

        public string UriToken
        {
            // Production token endpoint. UriTokenTeste is the homologation counterpart on the "hm"
            // host.
            get { return "https://oauth.bb.com.br/oauth/token"; }
        }

        public string UriTokenTeste
        {
            get { return "https://oauth.hm.bb.com.br/oauth/token"; }
        }

        public bool ExibirUriRegistro
        {
            get { return true; }
        }

        public string LabelUriRegistro
        {
            get { return "URL de Emissão"; }
        }

        public string UriRegistro
        {
            // Production issuance endpoint. UriRegistroTeste is the same path on the "hm" host.
            get { return "https://api.bb.com.br/cobrancas/v2/boletos"; }
        }

        public string UriRegistroTeste
        {
            get { return "https://api.hm.bb.com.br/cobrancas/v2/boletos"; }
        }

        public bool ExibirToken
        {
            get { return true; }
        }

        public string LabelToken
        {
            get { return "Token"; }
        }

        public bool HabilitaChaveAutenticacao1
        {
            get { return true; }
        }

        public bool ChaveAutenticacao1EhSenha
        {
            // Both client id and client secret are flagged as secrets. The communicator combines
            // them into the Basic credentials for the token call.
            get { return true; }
        }

        public string LabelChaveAutenticacao1
        {
            get { return "Cliente Id"; }
        }

        public bool HabilitaChaveAutenticacao2
        {
            get { return true; }
        }

        public bool ChaveAutenticacao2EhSenha
        {
            get { return true; }
        }

        public string LabelChaveAutenticacao2
        {
            get { return "Cliente Secret"; }
        }

        public bool HabilitaChaveAutenticacao3
        {
            // A third key is not requested, yet the communicator still sends ChaveAutenticacao3 as
            // the OAuth scope, whatever value it holds.
            get { return false; }
        }

        public bool ChaveAutenticacao3EhSenha
        {
            get { return false; }
        }

        public string LabelChaveAutenticacao3
        {
            get { return "ChaveAutenticacao3"; }
        }

        public bool ExibirGravarValidadeToken
        {
            get { return true; }
        }

        public bool HabilitaCertificado
        {
            // No client certificate is requested for this version.
            get { return false; }
        }

        public string LabelCertificado
        {
            get { return "Certificado Digital"; }
        }

        public bool HabilitaAtualizarCodigoDeBarras
        {
            get { return true; }
        }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto
        {
            get { return ModalidadeDeBoletoEnum.NaoDefinido; }
        }

        public bool HabilitaParametros
        {
            get { return true; }
        }

        public List<IParametroApi> ParametrosApi { get; }

        #endregion
    }
}
