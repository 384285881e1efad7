/*
 * Queries a Santander API for DDA bank slips available to the payer over a due-date range, and
 * turns each slip into a DdaTransacao on DdaOnline. ProcessarNoWebService gets or reuses an access
 * token and points the shared ComunicadorWebService at the workspace URI. If ChaveAutenticacao3
 * holds no workspace id, it creates a workspace first, then sends the query GET. The workspace
 * POST and the query GET both map the HTTP status to a success or error object. On a token error
 * the code clears the token validity, fetches a new token, refills the communicator and repeats
 * the request.
 */
using System;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoSantander.DdaV10.Retornos;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoSantander.DdaV10
{
    /// <summary>
    /// DdaOnline carries both the input settings and the state written back to it: the token and
    /// its validity, the workspace id, the last page number and the transactions.
    /// </summary>
    public class RetornoDdaOnlineSantanderV10 : BaseDdaOnline
    {
        /// <summary>
        /// Name of the property that receives the cleaned raw JSON on a success object; the
        /// null-conditional SetValue skips types that lack it.
        /// </summary>
        const string PropriedadeJsonRetornoConsulta = "JsonRetorno";

        #region CONSTRUTOR
        public RetornoDdaOnlineSantanderV10()
        {
            ComunicadorWebService = new DdaOnlineSantanderComunicadorV1();
            ProcessoOnlineApi = new DdaOnlineSantanderApiV1();
        }
        #endregion

        #region WEB SERVICE
        /// <summary>
        /// Only ConsultaRastreamentoDda is handled; any other process type throws with its
        /// description. The token must be obtained first, because fetching one points the
        /// communicator at the token URI; PreencherDadosParaComunicacao then points it back at the
        /// workspace URI with the current token.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            if (ProcessoWebService != EnumTipoProcessoWebService.ConsultaRastreamentoDda)
                throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");

            var strErro = ObterEPreencherTokenSeNecessario();
            if (!string.IsNullOrEmpty(strErro)) throw new Exception("Erro: [" + strErro + "] ao obter o token para comunicação com o WebService!");
            PreencherDadosParaComunicacao();

            ConsultarRastreamentoDeDda();
            // The query writes its results into DdaOnline.DdaTransacoes, while this returns the
            // base member DdaTransacaos.
            return DdaTransacaos;
        }

        #region WEB SERVICE CONSULTAR/ALTERAR
        void ConsultarRastreamentoDeDda()
        {
            // Without a stored workspace id the base URI ends in an empty /workspaces/ segment. A
            // workspace is then created by POST, and the communicator is refilled so the new id is
            // in the base URI.
            if (string.IsNullOrEmpty(DdaOnline.ChaveAutenticacao3))
            {
                CriarWorkspace();
                PreencherDadosParaComunicacao();
            }
            var tiValorFilter = "ALL";
            // The offset comes from the page number saved by the previous successful query. A
            // blank or all-zero value such as "000" adds no offset, while "2" adds &_offset=2.
            var offSet = !string.IsNullOrEmpty(DdaOnline.NrUltimoRegistro?.Trim().TrimStart('0')) ? "&_offset=" + DdaOnline.NrUltimoRegistro : string.Empty;
            var uri = $"/available_bank_slips?initialDueDate={DdaOnline.DataInicial:yyyy-MM-dd}&finalDueDate={DdaOnline.DataFinal:yyyy-MM-dd}&titleSituation={tiValorFilter}{offSet}";

            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, null, uri);

            PreencherDadosDaRespostaConsulta(retorno);
        }
        void CriarWorkspace()
        {
            JsonObject objCorpoCredenciar = ObterJsonCorpoWorkspace();
            PreencherDadosDaRespostaCredenciar(objCorpoCredenciar);
        }
        /// <summary>
        /// Sends the workspace POST to the base /workspaces/ address, because the relative URI is
        /// null, and stores the returned id. On a token error it refreshes the token and the
        /// communicator, then calls itself with the same body. Any other error, or a failed token
        /// refresh, throws; each API error is written as code - message, campo: field, or the
        /// status code and message are used when no list is present.
        /// </summary>
        private void PreencherDadosDaRespostaCredenciar(object objCorpoCredenciar)
        {
            string erroComDescricao = string.Empty;
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpoCredenciar, null);

            var restResponse = ConverteRetornoEmRespostaCredenciamento(retorno);

            switch (restResponse)
            {
                case RetornoSucessoSantanderWorkspaceDdaV10 sucessoWorkSpace:
                    DdaOnline.ChaveAutenticacao3 = sucessoWorkSpace.id;
                    return;
                case RetornoSantanderErroDdaV10 respostaErro:
                    if (respostaErro.ErroToken)
                    {
                        // MinValue makes ObterEPreencherTokenSeNecessario request a new token
                        // instead of returning the cached one.
                        DdaOnline.ValidadeToken = DateTime.MinValue;
                        var strErro = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(strErro))
                        {
                            // Restores the workspace base URI, which the token request replaced,
                            // and passes in the new token.
                            PreencherDadosParaComunicacao();
                            PreencherDadosDaRespostaCredenciar(objCorpoCredenciar);
                            return;
                        }
                    }

                    if (respostaErro._errors != null && respostaErro._errors.Any())
                        respostaErro._errors.ForEach(erro => erroComDescricao += erro._code + " - " + erro._message + ", campo: " + erro._field);
                    else
                        erroComDescricao += respostaErro._errorCode + " - " + respostaErro._message;

                    throw new Exception(erroComDescricao);
            }
        }
        /// <summary>
        /// 200 and 201 yield a workspace success object. Every other status yields an error object
        /// whose _errorCode is the numeric status, so 403 becomes "403".
        /// </summary>
        private object ConverteRetornoEmRespostaCredenciamento(object retorno)
        {
            var restResponse = (IRestResponse)retorno;

            switch ((int)restResponse.StatusCode)
            {
                case 200:
                case 201:
                    // Unwraps a body sent as a quoted, escaped JSON string: the outer quotes are
                    // trimmed and literal \n sequences and backslashes are removed, so
                    // "{\"id\":\"a\"}" becomes {"id":"a"}.
                    string jsonRetorno = restResponse.Content.TrimStart('\"').TrimEnd('\"').Replace("\\n", "").Replace("\\", "");
                    var jsonSucesso = JsonConvert.DeserializeObject<RetornoSucessoSantanderWorkspaceDdaV10>(jsonRetorno);
                    var prop = jsonSucesso.GetType().GetProperty(PropriedadeJsonRetornoConsulta);
                    prop?.SetValue(jsonSucesso, jsonRetorno);
                    return jsonSucesso;
                case 400:
                case 403:
                    var respostaErro = TratarRespostaDeErroCredenciamento(restResponse);
                    respostaErro._errorCode = ((int)restResponse.StatusCode).ToString();
                    return respostaErro;
                case 401:
                    var respostaErroToken = TratarRespostaDeErroCredenciamento(restResponse);
                    respostaErroToken._errorCode = ((int)restResponse.StatusCode).ToString();
                    return respostaErroToken;
                default:
                    var respostaErroOutros = TratarRespostaDeErroCredenciamento(restResponse);
                    respostaErroOutros._errorCode = ((int)restResponse.StatusCode).ToString();
                    return respostaErroOutros;
            }
        }

        /// <summary>
        /// The body asks for a PAYMENTS workspace with the available and payment bank-slip flags
        /// on. Its description is W_DDA plus the payer's CNPJ/CPF passed through RemovaSimbolos.
        /// </summary>
        private JsonObject ObterJsonCorpoWorkspace()
        {
            IIdentificacaoDaContaCorrente conta = DdaOnline.ContaSacado;
            string descricaoSeller = "W_DDA " + DdaOnline.Sacado.CnpjCpf.RemovaSimbolos();

            // The branch keeps the part before '-', so "1234-5" gives "1234", then goes through
            // MaxLength(4); a null agency gives a null branch. The number joins the account part
            // before '-' with DigitoVerificadorDaConta, so "12345678-9" with digit "9" gives
            // "123456789", then goes through MaxLength(12).
            var jsonCorpo = new JsonObject()
            {
                { "type", "PAYMENTS" },
                { "description", descricaoSeller },
                { "bankSlipAvailableActive", true },
                { "bankSlipPaymentsActive", true },
                {
                    "mainDebitAccount",
                    new JsonObject
                    {
                        { "branch", conta.NumeroDaAgencia?.Split('-')[0].MaxLength(4) },
                        { "number", (conta.NumeroDaConta?.Split('-')[0] + conta.DigitoVerificadorDaConta).MaxLength(12) }
                    }
                }
            };
            return jsonCorpo;
        }
        /// <summary>
        /// An empty page returns without touching the transaction list or the saved page number. A
        /// token error refreshes the token and reruns the whole query, including workspace creation
        /// if that is still needed. Other errors throw, formatted as in the workspace path.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(object retorno)
        {
            var erroComDescricao = string.Empty;

            var resposta = ConverteRetornoEmRespostaConsultaOuAlteracao(retorno);

            switch (resposta)
            {
                case RetornoSucessoSantanderApiDdaV10 runSuccessSantander:
                    if (!runSuccessSantander._content.Any()) return;

                    // Clears earlier results, so the list holds only the slips of this page.
                    DdaOnline.DdaTransacoes.Clear();
                    var nomeDoArquivo = ObterNomeDoArquivo();
                    DdaOnline.NomeDoArquivo = nomeDoArquivo;
                    // The file date is the start of the due-date range, not the current date.
                    DdaOnline.DataDoArquivo = DdaOnline.DataInicial;
                    // Formatting and leading zeros are removed, then the number is padded to 14
                    // digits for non-CPF payers or 11 for CPF before formatting; for example, CPF
                    // digits 1234567890 become 01234567890.
                    var inscricaoEmpresa = DdaOnline.Sacado.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cpf
                        ? DdaOnline.Sacado.CnpjCpf?.RemoverFormatacao().TrimStart('0').PadLeft(14, '0').ComoCnpj()
                        : DdaOnline.Sacado.CnpjCpf?.RemoverFormatacao().TrimStart('0').PadLeft(11, '0').ComoCpf();

                    // The next query sends this value as _offset, and the communicator receives it
                    // as Identificador.
                    DdaOnline.NrUltimoRegistro = runSuccessSantander._pageable._pageNumber;
                    runSuccessSantander._content.ForEach(t =>
                    {
                        // Only a type equal to CNPJ, ignoring case, counts as CNPJ; null or any
                        // other value is treated as CPF and padded to 11 digits.
                        var cedenteTipoInscricao = t.beneficiary.beneficiaryType?.ToUpper() == "CNPJ" ? EnumTipoDeInscricaoGenerico.Cnpj : EnumTipoDeInscricaoGenerico.Cpf;
                        var cedenteNumeroInscricao = cedenteTipoInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? t.beneficiary.beneficiaryDocument?.TrimStart('0').PadLeft(14, '0').ComoCnpj() : t.beneficiary.beneficiaryDocument?.TrimStart('0').PadLeft(11, '0').ComoCpf();

                        var sacadorAvalistaTipoInscricao = t.finalBeneficiary.finalBeneficiaryType?.ToUpper() == "CNPJ" ? EnumTipoDeInscricaoGenerico.Cnpj : EnumTipoDeInscricaoGenerico.Cpf;
                        var sacadorAvalistaNumeroInscricao = sacadorAvalistaTipoInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? t.finalBeneficiary.finalBeneficiaryDocument?.TrimStart('0').PadLeft(14, '0').ComoCnpj() : t.finalBeneficiary.finalBeneficiaryDocument?.TrimStart('0').PadLeft(11, '0').ComoCpf();
                        // Due dates are parsed as yyyy-MM-dd. A null paymentLimitDate leaves
                        // DataLimiteProtesto null, and the nominal value comes from
                        // Content.ValorNominal.
                        var link = new DdaTransacao()
                        {
                            NomeDoArquivo = nomeDoArquivo,
                            DataDoArquivo = DdaOnline.DataInicial,
                            EmpresaInscricao = inscricaoEmpresa,
                            CedenteTipoInscricao = cedenteTipoInscricao.To<int>(),
                            CedenteNumeroInscricao = cedenteNumeroInscricao,
                            CedenteNome = t.beneficiary.beneficiaryName,
                            SacadorAvalistaTipoInscricao = sacadorAvalistaTipoInscricao.To<int>(),
                            SacadorAvalistaNumeroInscricao = sacadorAvalistaNumeroInscricao,
                            SacadorAvalistaNome = t.finalBeneficiary.finalBeneficiaryName,
                            CodigoBarras = t.code,
                            DataVencimento = t.dueDate.ConverteStringParaData("yyyy-MM-dd"),
                            DataLimiteProtesto = t.paymentLimitDate?.ConverteStringParaData("yyyy-MM-dd"),
                            ValorNominalTitulo = t.ValorNominal,
                            NumeroDocumento = t.payerDocumentNumber,
                            EmpresaConta = (IdentificacaoDaContaCorrente)DdaOnline.ContaSacado
                        };
                        DdaOnline.DdaTransacoes.Add(link);
                    });
                    return;
                case RetornoSantanderErroDdaV10 respostaErro:
                    if (respostaErro.ErroToken)
                    {
                        DdaOnline.ValidadeToken = DateTime.MinValue;
                        var strErro = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(strErro))
                        {
                            PreencherDadosParaComunicacao();
                            ConsultarRastreamentoDeDda();
                            return;
                        }
                    }

                    if (respostaErro._errors != null && respostaErro._errors.Any())
                        respostaErro._errors.ForEach(erro => erroComDescricao += erro._code + " - " + erro._message + ", campo: " + erro._field);
                    else
                        erroComDescricao += respostaErro._errorCode + " - " + respostaErro._message;

                    throw new Exception(erroComDescricao);
            }
        }

        /// <summary>
        /// Fills the API's file-name template: {BancoCodigo}, {Layout} with the API code, and
        /// {VencimentoInicio} with the start date as yyyyMMdd.
        /// </summary>
        string ObterNomeDoArquivo()
        {
            var nomeArquivo = DdaOnlineApi.TemplateNomeArquivo.Replace("{BancoCodigo}", DdaOnline.BancoCodigo);
            nomeArquivo = nomeArquivo.Replace("{Layout}", DdaOnlineApi.CodigoApi);
            nomeArquivo = nomeArquivo.Replace("{VencimentoInicio}", DdaOnline.DataInicial.ToString("yyyyMMdd"));
            return nomeArquivo;
        }
        /// <summary>
        /// Uses the same status mapping as the workspace path. Success becomes a paged slip list,
        /// and errors go through TratarRespostaDeErroConsulta, which also fills in a missing code
        /// and message.
        /// </summary>
        private object ConverteRetornoEmRespostaConsultaOuAlteracao(object retorno)
        {
            var restResponse = (IRestResponse)retorno;

            switch ((int)restResponse.StatusCode)
            {
                case 200:
                case 201:
                    string jsonRetorno = restResponse.Content.TrimStart('\"').TrimEnd('\"').Replace("\\n", "").Replace("\\", "");
                    var jsonSucesso = JsonConvert.DeserializeObject<RetornoSucessoSantanderApiDdaV10>(jsonRetorno);

                    var prop = jsonSucesso.GetType().GetProperty(PropriedadeJsonRetornoConsulta);
                    prop?.SetValue(jsonSucesso, jsonRetorno);
                    return jsonSucesso;
                case 400:
                case 403:
                    var respostaErro = TratarRespostaDeErroConsulta(restResponse);
                    respostaErro._errorCode = ((int)restResponse.StatusCode).ToString();
                    return respostaErro;
                case 401:
                    var respostaErroToken = TratarRespostaDeErroConsulta(restResponse);
                    respostaErroToken._errorCode = ((int)restResponse.StatusCode).ToString();
                    return respostaErroToken;
                default:
                    var respostaErroOutros = TratarRespostaDeErroConsulta(restResponse);
                    respostaErroOutros._errorCode = ((int)restResponse.StatusCode).ToString();
                    return respostaErroOutros;
            }
        }
        #endregion

        /// <summary>
        /// Copies token, keys, certificate, environment and API parameters into the shared
        /// communicator. The base URI is WsUriRegistro/workspaces/{id}, with an empty id before a
        /// workspace exists.
        /// </summary>
        void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = DdaOnline.Token;
            ComunicadorWebService.WsBaseUri = DdaOnline.WsUriRegistro + $"/workspaces/{DdaOnline.ChaveAutenticacao3 ?? string.Empty}";
            ComunicadorWebService.ChaveAutenticacao1 = DdaOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = DdaOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = DdaOnline.ChaveAutenticacao3;
            ComunicadorWebService.Identificador = DdaOnline.NrUltimoRegistro;
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)DdaOnline.Certificado;
            ComunicadorWebService.TipoDeAmbiente = DdaOnline.TipoDeAmbiente;
            ComunicadorWebService.ParametrosApi = DdaOnline.ParametrosApi;
        }

        /// <summary>
        /// Clears both token and validity to force a fresh request, then returns a success message
        /// with the token or the error text.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            DdaOnline.Token = string.Empty;
            DdaOnline.ValidadeToken = DateTime.MinValue;
            var strErro = ObterEPreencherTokenSeNecessario();
            return string.IsNullOrEmpty(strErro) ? "Teste de comunicação realizado com sucesso! Token Gerado:[" + DdaOnline.Token + "]" : strErro;
        }

        /// <summary>
        /// Returns null while a token is set and its validity lies in the future. Otherwise it
        /// points the communicator at WsUriToken and requests a token. A result other than
        /// TokenSantanderApiDda comes back as error text via ToString. A token is stored as Bearer
        /// plus access_token, valid for expires_in seconds, so 900 gives fifteen minutes from now.
        /// </summary>
        string ObterEPreencherTokenSeNecessario()
        {
            if (!string.IsNullOrEmpty(DdaOnline.Token) && DdaOnline.ValidadeToken > DateTime.Now) return null;

            ComunicadorWebService.WsBaseUri = DdaOnline.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = DdaOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = DdaOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = DdaOnline.ChaveAutenticacao3;
            ComunicadorWebService.ParametrosApi = DdaOnline.ParametrosApi;
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)DdaOnline.Certificado;
            var retornoToken = ComunicadorWebService.ObterToken(null);
            var type = retornoToken.GetType();
            if (type != typeof(TokenSantanderApiDda)) return retornoToken.ToString();

            var token = (TokenSantanderApiDda)retornoToken;
            DdaOnline.Token = "Bearer " + token.access_token;
            DdaOnline.ValidadeToken = DateTime.Now.AddSeconds(token.expires_in);
            return null;
        }
        #endregion

        /// <summary>
        /// Returns DdaOnline unchanged, because the query has already written its results into it.
        /// </summary>
        protected override IDdaOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            return DdaOnline;
        }

        /// <summary>
        /// If the body is non-empty after unquoting, RestSharp's JsonDeserializer deserializes the
        /// raw response. An empty body yields the numeric status as code and the transport
        /// ErrorMessage as message.
        /// </summary>
        internal static RetornoSantanderErroDdaV10 TratarRespostaDeErroCredenciamento(IRestResponse restResponse)
        {
            var respostaErro = new RetornoSantanderErroDdaV10();
            string conteudo = restResponse.Content.TrimStart('\"').TrimEnd('\"').Replace("\\n", "").Replace("\\", "");
            if (!string.IsNullOrEmpty(conteudo))
                respostaErro = new JsonDeserializer().Deserialize<RetornoSantanderErroDdaV10>(restResponse);
            else
            {
                respostaErro._errorCode = restResponse.StatusCode.To<int>().ToString();
                respostaErro._message = restResponse.ErrorMessage;
            }
            return respostaErro;
        }

        /// <summary>
        /// After deserializing, a missing code gets the numeric status, and a missing message gets
        /// ErrorMessage, or StatusDescription when ErrorMessage is null.
        /// </summary>
        internal static RetornoSantanderErroDdaV10 TratarRespostaDeErroConsulta(IRestResponse restResponse)
        {
            var respostaErro = new RetornoSantanderErroDdaV10();
            string conteudo = restResponse.Content.TrimStart('\"').TrimEnd('\"').Replace("\\n", "").Replace("\\", "");
            if (!string.IsNullOrEmpty(conteudo))
            {
                respostaErro = new JsonDeserializer().Deserialize<RetornoSantanderErroDdaV10>(restResponse);
                if (string.IsNullOrEmpty(respostaErro._errorCode)) respostaErro._errorCode = restResponse.StatusCode.To<int>().ToString();
                if (string.IsNullOrEmpty(respostaErro._message)) respostaErro._message = restResponse.ErrorMessage ?? restResponse.StatusDescription;
            }
            else
            {
                respostaErro._errorCode = restResponse.StatusCode.To<int>().ToString();
                respostaErro._message = restResponse.ErrorMessage;
            }
            return respostaErro;
        }
    }
}
