/*
 * Runs the DDA tracking query against the bank API and turns the answer into DDA transactions on
 * DdaOnline. ProcessarNoWebService accepts only ConsultaRastreamentoDda, makes sure a valid token
 * exists, copies DdaOnline's settings into the communicator and issues one GET. The response is
 * sorted by HTTP status into a success or an error object. Success replaces
 * DdaOnline.DdaTransacoes and saves the next-record number for paging. A 401 discards the token,
 * fetches a new one and repeats the query; other errors are thrown. DdaOnline is state that every
 * step reads and writes.
 */
using System;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoDoBrasil.DdaV10.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoDoBrasil.DdaV10
{
    public class RetornoDdaOnlineBbV10 : BaseDdaOnline
    {
        /// <summary>
        /// The concrete communicator and API metadata are created here; the later casts to
        /// DdaOnlineBbComunicadorV1 depend on this.
        /// </summary>
        public RetornoDdaOnlineBbV10() 
        {
            ComunicadorWebService = new DdaOnlineBbComunicadorV1();
            ProcessoOnlineApi = new DdaOnlineBbApiV1();
        }
        
        protected internal override object ProcessarNoWebService()
        {
            // Any other process type is rejected before a network call is made.
            if (ProcessoWebService != EnumTipoProcessoWebService.ConsultaRastreamentoDda)
                throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");

            // This must run before PreencherDadosParaComunicacao. Fetching a token points the
            // communicator at the token URI, and the fill step switches it back to the
            // registration URI and copies the new token in.
            var log = ObterEPreencherTokenSeNecessario();
            if (!string.IsNullOrEmpty(log))
                throw new Exception("Erro: [" + log + "] ao obter o token para comunicação com o WebService!");
            
            PreencherDadosParaComunicacao();
            ConsultarRastreamentoDeDda();

            return DdaTransacaos;
        }

        private void ConsultarRastreamentoDeDda()
        {
            // Sent as codigoEstadoObrigacao, and it is the same for every query.
            const int estadoObrigacao = 1;
            
            var comunicador = (DdaOnlineBbComunicadorV1) ComunicadorWebService;
            // Paging: the next-record parameter is sent only when NrUltimoRegistro has a non-zero
            // digit. For example, null, "" or "000" send nothing, while "0042" sends
            // "&numeroProximoRegistro=0042" with its leading zeros kept.
            var nsu = !string.IsNullOrEmpty(DdaOnline.NrUltimoRegistro?.Trim().TrimStart('0')) ? "&numeroProximoRegistro="+DdaOnline.NrUltimoRegistro : "";
            // A non-blank ChaveAutenticacao3 on DdaOnline wins over the communicator's built-in
            // id.
            var aplicacaoIdVariavel = !string.IsNullOrEmpty(DdaOnline.ChaveAutenticacao3?.Trim()) ? DdaOnline.ChaveAutenticacao3 : comunicador.AplicacaoId;
            // Due dates are written as day.month.year, with dots and a two-digit day and month.
            // ExecutarRequisicao appends this text to the registration URI and adds its own
            // application id parameter.
            var complementoUrl = $"/boletos?{aplicacaoIdVariavel}={aplicacaoIdVariavel}&dataVencimentoInicial={DdaOnline.DataInicial:dd.MM.yyyy}&dataVencimentoFinal={DdaOnline.DataFinal:dd.MM.yyyy}&codigoEstadoObrigacao={estadoObrigacao}{nsu}";
            
            // The empty anonymous object is the request body; all query values travel in the URL.
            var retorno = ((IProcessoOnlineComunicador) ComunicadorWebService).ExecutarRequisicao(Method.GET, new {}, complementoUrl);
            PreencherDadosDaRespostaConsulta(retorno);
        }

        private void PreencherDadosDaRespostaConsulta(object retorno)
        {
            var respostaProcessada = ConverteRetornoEmRespostaConsultaOuAlteracao(retorno);

            string erroComDescricao;
            switch (respostaProcessada)
            {
                case RetornoSucessoBbDdaV10 respostaSucesso:
                    // Cleared first, so the list holds only the titles of this answer.
                    DdaOnline.DdaTransacoes.Clear();
                    var nomeDoArquivo = ObterNomeDoArquivo();
                    // The payer's document is formatted as a CPF unless the type is "J": leading
                    // zeros are stripped and the number is padded back to 11 or 14 digits. For
                    // example, type "F" with "00012345678" trims to "12345678" and pads back to
                    // "00012345678". Any type other than "J", including null, is treated as an
                    // individual.
                    var inscricao = ((RetornoSucessoBbDdaV10)respostaSucesso).CodigoTipoPessoaPagador != "J"
                        ? ((RetornoSucessoBbDdaV10)respostaSucesso).NumeroIdentificadorPagador.TrimStart('0').PadLeft(11, '0').ComoCpf()
                        : ((RetornoSucessoBbDdaV10) respostaSucesso).NumeroIdentificadorPagador.TrimStart('0').PadLeft(14, '0').ComoCnpj();
                    // Stored so the next query resumes from here. A value of 0 becomes "0", which
                    // the paging check in ConsultarRastreamentoDeDda treats as nothing to
                    // continue.
                    DdaOnline.NrUltimoRegistro = ((RetornoSucessoBbDdaV10) respostaSucesso).NumeroProximoRegistro.ToString();
                    
                    ((RetornoSucessoBbDdaV10) respostaSucesso).ListaTitulo.ForEach(t =>
                    {
                        // The beneficiary and the guarantor follow the same rule and padding as
                        // the payer: "J" means a company, and anything else means an individual.
                        var cedenteTipoInscricao = t.CodigoTipoPessoaBeneficiario == "J" ? EnumTipoDeInscricaoGenerico.Juridica : EnumTipoDeInscricaoGenerico.Fisica;
                        var cedenteNumeroInscricao = cedenteTipoInscricao == EnumTipoDeInscricaoGenerico.Fisica
                            ? t.NumeroIdentificadorBeneficiario.TrimStart('0').PadLeft(11, '0').ComoCpf()
                            : t.NumeroIdentificadorBeneficiario.TrimStart('0').PadLeft(14, '0').ComoCnpj();
                        
                        var sacadorAvalistaTipoInscricao = t.CodigoTipoPessoaSacadorAvalista == "J" ? EnumTipoDeInscricaoGenerico.Juridica : EnumTipoDeInscricaoGenerico.Fisica;
                        var sacadorAvalistaNumeroInscricao = sacadorAvalistaTipoInscricao == EnumTipoDeInscricaoGenerico.Fisica
                            ? t.NumeroIdentificadorSacadorAvalista.TrimStart('0').PadLeft(11, '0').ComoCpf()
                            : t.NumeroIdentificadorSacadorAvalista.TrimStart('0').PadLeft(14, '0').ComoCnpj();
                        // Every title gets the same file name and payer document, and DataInicial
                        // as its file date.
                        DdaOnline.DdaTransacoes.Add(new DdaTransacao
                        {
                            NomeDoArquivo = nomeDoArquivo,
                            DataDoArquivo = DdaOnline.DataInicial,
                            EmpresaInscricao = inscricao,

                            CedenteTipoInscricao = cedenteTipoInscricao.To<int>(),
                            CedenteNumeroInscricao = cedenteNumeroInscricao,
                            CedenteNome = t.NomeBeneficiario,

                            SacadorAvalistaTipoInscricao = sacadorAvalistaTipoInscricao.To<int>(),
                            SacadorAvalistaNumeroInscricao = sacadorAvalistaNumeroInscricao,
                            SacadorAvalistaNome = t.NomeSacadorAvalista,

                            CodigoBarras = t.CodigoBarrasObrigacao,
                            DataVencimento = t.DataVencimentoObrigacao,
                            EmissaoTitulo = t.DataRegistroObrigacao,
                            ValorNominalTitulo = t.ValorObrigacao,
                            NumeroDocumento = t.CodigoDocumentoObrigacao
                        });
                    }
                    );
                    return;

                case RetornoErroBbDdaV1 respostaErro:
                    // Set only for HTTP 401. The token and its validity are wiped so that
                    // ObterEPreencherTokenSeNecessario must fetch a fresh one. The communicator is
                    // then refilled and the whole query runs again; a failed fetch is thrown.
                    if (respostaErro.ErroToken)
                    {
                        DdaOnline.Token = string.Empty;
                        DdaOnline.ValidadeToken = DateTime.MinValue;
                        var log = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(log))
                        {
                            PreencherDadosParaComunicacao();
                            ConsultarRastreamentoDeDda();
                        }
                        else
                            throw new Exception("Erro: [" + log + "] ao obter o token para comunicação com o WebService!");
                    }
                    else
                    {
                        // Detailed entries are joined back to back with no separator between them.
                        // When there are none, the top-level code and message are used instead.
                        // Either way the text is thrown.
                        erroComDescricao = string.Empty;
                        if (respostaErro.Erros.Any())
                            respostaErro.Erros.ForEach(erro => { erroComDescricao += erro.Codigo + " - " + erro.Mensagem + ", Versão: " + erro.Versao + ", Ocorrência: " + erro.Ocorrencia; });
                        else
                            erroComDescricao += respostaErro.Codigo + " - " + respostaErro.Mensagem;
                        
                        throw new Exception(erroComDescricao);
                    }
                    break;
            }
        }
        /// <summary>
        /// Fills the API's file-name template. For example, bank "001" and code "001_DDA_V1.0" give
        /// "Dda-001-001_DDA_V1.0-" followed by the start date as yyyyMMdd and ".json".
        /// </summary>
        private string ObterNomeDoArquivo()
        {
            var fileName = DdaOnlineApi.TemplateNomeArquivo.Replace("{BancoCodigo}", DdaOnline.BancoCodigo);
            fileName = fileName.Replace("{Layout}", DdaOnlineApi.CodigoApi);
            fileName = fileName.Replace("{VencimentoInicio}", DdaOnline.DataInicial.ToString("yyyyMMdd"));
            return fileName;
        }

        
        
        /// <summary>
        /// Sorts the response by HTTP status. 200 and 201 are deserialized into the success type,
        /// and 401 yields an error flagged ErroToken so the caller retries with a new token. Every
        /// other status, 400 and 403 included, yields a plain error object.
        /// </summary>
        private object ConverteRetornoEmRespostaConsultaOuAlteracao(object retorno)
        {
            var restResponse = (IRestResponse)retorno;
            switch ((int)(restResponse.StatusCode))
        {
            case 200:
            case 201:
                var deserializarJson = new JsonDeserializer();
                var respostaSucesso = deserializarJson.Deserialize<RetornoSucessoBbDdaV10>(restResponse);
                return respostaSucesso;

            case 400:
            case 403:
                var restErrorBad = ObterRetornoErroDaResposta(restResponse);
                return restErrorBad;
                
            case 401:
                var restErrorUnauthorize = ObterRetornoErroDaResposta(restResponse);
                restErrorUnauthorize.ErroToken = true;
                return restErrorUnauthorize;
                
            default:
                var restErroOther = ObterRetornoErroDaResposta(restResponse);
                return restErroOther;
        }           
        }
        
        /// <summary>
        /// Copies settings from DdaOnline into the communicator. The base URI becomes the
        /// registration URI, which undoes the token URI set during a token fetch. NrUltimoRegistro
        /// is passed on as Identificador.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = DdaOnline.Token;
            ComunicadorWebService.WsBaseUri = DdaOnline.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = DdaOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = DdaOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = DdaOnline.ChaveAutenticacao3;
            ComunicadorWebService.Identificador = DdaOnline.NrUltimoRegistro;
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)DdaOnline.Certificado;
            ComunicadorWebService.TipoDeAmbiente = DdaOnline.TipoDeAmbiente;
            ComunicadorWebService.ParametrosApi = DdaOnline.ParametrosApi;
        }

        /// <summary>
        /// Wiping the token and its validity makes the check below always request a new token. The
        /// method returns a success text that includes the token, or else the error text.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            DdaOnline.Token = string.Empty;
            DdaOnline.ValidadeToken = DateTime.MinValue;
            var log = ObterEPreencherTokenSeNecessario();
            return string.IsNullOrEmpty(log)
                ? "Teste de comunicação realizado com sucesso! Token Gerado:[" + DdaOnline.Token + "]"
                : log;
        }
        
        /// <summary>
        /// Returns null when a token is ready and an error text otherwise. A stored token is reused
        /// only if it is non-empty and its validity is still in the future.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            if (!string.IsNullOrEmpty(DdaOnline.Token) && DdaOnline.ValidadeToken > DateTime.Now)
                return null;

            // Leaves WsBaseUri on the token URI, so PreencherDadosParaComunicacao must run before
            // any data request.
            ComunicadorWebService.WsBaseUri = DdaOnline.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = DdaOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = DdaOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = DdaOnline.ChaveAutenticacao3;
            ComunicadorWebService.ParametrosApi = DdaOnline.ParametrosApi;
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)DdaOnline.Certificado;

            var retorno = ((IProcessoOnlineComunicador)ComunicadorWebService).ObterToken();
             // ObterToken returns a string when it fails, so anything that is not a token is
             // passed back as the error text.
             var tipoDeRetorno = retorno.GetType();
             if (tipoDeRetorno != typeof(TokenDdaBbSisPag))
                 return retorno.ToString();
             
            var tokenDdaBbSisPag = (TokenDdaBbSisPag)retorno;
            // Stored as the type, a space and the token, e.g. "Bearer abc", which is the exact
            // form ExecutarRequisicao sends as Authorization. The validity is now plus expires_in
            // seconds, so a value of 3600 lasts one hour.
            DdaOnline.Token = tokenDdaBbSisPag.token_type + " " + tokenDdaBbSisPag.access_token;
            DdaOnline.ValidadeToken = DateTime.Now.AddSeconds(tokenDdaBbSisPag.expires_in);
            return null;
        }
        /// <summary>
        /// Returns DdaOnline unchanged; the response object is not read.
        /// </summary>
        protected override IDdaOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            return DdaOnline;
        }
        /// <summary>
        /// When there is a body, the JSON is deserialized as it stands. When the body is empty, the
        /// numeric HTTP status becomes Codigo and RestSharp's ErrorMessage becomes Mensagem.
        /// </summary>
        internal static RetornoErroBbDdaV1
            ObterRetornoErroDaResposta(IRestResponse restResponse)
        {
            var retorno = new RetornoErroBbDdaV1();
            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                var deserializarJson = new JsonDeserializer();
                retorno = deserializarJson.Deserialize<RetornoErroBbDdaV1>(restResponse);
            }
            else
            {
                retorno.Codigo = ((int?)restResponse.StatusCode).To<int>().ToString();
                retorno.Mensagem = restResponse.ErrorMessage;
            }
            return retorno;
        }
    }
}
