/*
 * Reads a Banco Rendimento bank statement and turns it into ExtratoTransacao records. The
 * constructor wires in a Rendimento communicator and API description. ProcessarNoWebService
 * supports only the statement query. That query copies credentials into the communicator, requests
 * the DataInicial to DataFinal range, flattens the nested result into transactions, and stamps the
 * output file name and date. Token handling is separate. TestarComunicacaoComunicacao clears the
 * stored token and calls ObterEPreencherTokenSeNecessario, which reuses a token that has not
 * expired or requests a new one and stores it with its expiry. All steps share the
 * ExtratoBancarioOnline state inherited from the base class.
 */
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoItau;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoRendimento.ExtratoV10
{
    public class RetornoExtratoBancarioOnlineBancoRendimentoV1 : BaseExtratoBancarioOnline
    {
        public RetornoExtratoBancarioOnlineBancoRendimentoV1()
        {
            ComunicadorWebService = new ExtratoBancarioOnlineBancoRendimentoComunicadorV1();
            ExtratoBancarioOnlineApi = new ExtratoBancarioOnlineBancoRendimentoApiV1();
        }

        /// <summary>
        /// Any process other than ConsultarExtratoBancario throws, and the message includes the
        /// process description and the bank code.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.ConsultarExtratoBancario:
                    // The communicator must be filled first, because the request reads its token,
                    // base URI and environment.
                    PreencherDadosParaComunicacao();
                    ConsultarPagamento();
                    return ExtratoTransacoes;
            }

            throw new Exception($"Processo [{ProcessoWebService.GetDescription()}] não implementado para o banco [{ExtratoBancarioOnlineApi.BancoCodigo}]!");
        }

        private void ConsultarPagamento()
        {
            // The body carries the date range as DateTime values. An empty complement leaves the
            // base URI as it is.
            var objCorpo = new Dictionary<string, DateTime>()
            {
                {"DataInicial", ExtratoBancarioOnline.DataInicial},
                {"DataFinal", ExtratoBancarioOnline.DataFinal}
            };

            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, objCorpo, string.Empty);

            PreencherDadosDaRespostaConsulta(objCorpo, retorno);
        }

        /// <summary>
        /// The environment chooses which DTO type the dynamic result is cast to. In both cases an
        /// unsuccessful response throws with the API's message before any transaction is added.
        /// Otherwise, each inner item of each outer item becomes one transaction, and the file name
        /// and date are set once after the loops.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(dynamic objCorpo, dynamic retorno)
        {
            if (ExtratoBancarioOnline.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste)
            {
                // This cast throws InvalidCastException if the communicator returned some other
                // type. The test DTO's operation type is still cast to the production
                // TipoOperacaoExtrato enum.
                var retornoApi = (BancoRendimentoExtratoApiH.ExtratoDTO)retorno;
                if (!retornoApi.Sucesso)
                    throw new Exception(retornoApi.Mensagem);

                foreach (var retornoApiItem in retornoApi.Itens)
                {
                    foreach (var retornoApiDiaItem in retornoApiItem.Itens)
                    {
                        // Agencia and Conta come from authentication keys 2 and 3, not from the
                        // response. Dates are parsed with the exact pattern dd/MM/yyyy, and
                        // Documento is passed through MaxLength(50).
                        var extrato = new ExtratoTransacao()
                        {
                            Banco = ExtratoBancarioOnline.BancoCodigo,
                            Agencia = ExtratoBancarioOnline.ChaveAutenticacao2,
                            Conta = ExtratoBancarioOnline.ChaveAutenticacao3,
                            DataLancamento = retornoApiDiaItem.Data.ConverteStringParaData("dd/MM/yyyy"),
                            Documento = retornoApiDiaItem.Documento.MaxLength(50),
                            ValorLancamento = retornoApiDiaItem.Valor.ConvertTo2Decimal(),
                            Historico = retornoApiDiaItem.Historico,
                            TipoLancamento = ObterTipoOPeracao((BancoRendimentoExtratoApi.TipoOperacaoExtrato)retornoApiDiaItem.TipoOperacao),
                        };
                        // TipoOcorrencia is the integer debit or credit code as text. DataContabil
                        // copies the posting date because the response has no separate accounting
                        // date.
                        extrato.TipoOcorrencia = extrato.TipoLancamento.ToString();
                        extrato.DataContabil = extrato.DataLancamento;
                        ExtratoTransacoes.Add(extrato);
                    }
                }

                PreencherNomeEDataDoArquivo();
            }
            else
            {
                var retornoApi = (BancoRendimentoExtratoApi.ExtratoDTO)retorno;
                if (!retornoApi.Sucesso)
                    throw new Exception(retornoApi.Mensagem);

                foreach (var retornoApiItem in retornoApi.Itens)
                {
                    foreach (var retornoApiDiaItem in retornoApiItem.Itens)
                    {
                        var extrato = new ExtratoTransacao()
                        {
                            Banco = ExtratoBancarioOnline.BancoCodigo,
                            Agencia = ExtratoBancarioOnline.ChaveAutenticacao2,
                            Conta = ExtratoBancarioOnline.ChaveAutenticacao3,
                            DataLancamento = retornoApiDiaItem.Data.ConverteStringParaData("dd/MM/yyyy"),
                            Documento = retornoApiDiaItem.Documento.MaxLength(50),
                            ValorLancamento = retornoApiDiaItem.Valor.ConvertTo2Decimal(),
                            Historico = retornoApiDiaItem.Historico,
                            TipoLancamento = ObterTipoOPeracao((BancoRendimentoExtratoApi.TipoOperacaoExtrato)retornoApiDiaItem.TipoOperacao),
                        };
                        extrato.TipoOcorrencia = extrato.TipoLancamento.ToString();
                        extrato.DataContabil = extrato.DataLancamento;
                        ExtratoTransacoes.Add(extrato);
                    }
                }

                PreencherNomeEDataDoArquivo();
            }
        }

        private void PreencherNomeEDataDoArquivo()
        {
            // Each placeholder is replaced in turn: {BancoCodigo} becomes the bank code, {Layout}
            // the API code, and {DataOperacao} DataInicial formatted as yyyyMMdd. A placeholder
            // missing from the template is simply left alone.
            var nomeArquivo = ExtratoBancarioOnlineApi.TemplateNomeArquivo.Replace("{BancoCodigo}", ExtratoBancarioOnlineApi.BancoCodigo);
            nomeArquivo = nomeArquivo.Replace("{Layout}", ExtratoBancarioOnlineApi.CodigoApi);
            nomeArquivo = nomeArquivo.Replace("{DataOperacao}", ExtratoBancarioOnline.DataInicial.ToString("yyyyMMdd"));
            ExtratoBancarioOnline.PreencherNomeDoArquivo(nomeArquivo);
            // The file date is the start of the range, not its end.
            ExtratoBancarioOnline.PreecherDataDoArquivo(ExtratoBancarioOnline.DataInicial);
        }

        /// <summary>
        /// Only Credito and Debito are mapped. Any other value, including an integer with no named
        /// member, gives NaoInformado.
        /// </summary>
        private int ObterTipoOPeracao(BancoRendimentoExtratoApi.TipoOperacaoExtrato tipoOperacao)
        {
            switch (tipoOperacao)
            {
                case BancoRendimentoExtratoApi.TipoOperacaoExtrato.Credito: return ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
                case BancoRendimentoExtratoApi.TipoOperacaoExtrato.Debito: return ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            }

            return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
        }

        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = ExtratoBancarioOnline.Token;
            ComunicadorWebService.WsBaseUri = ExtratoBancarioOnline.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = ExtratoBancarioOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = ExtratoBancarioOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = ExtratoBancarioOnline.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = ExtratoBancarioOnline.TipoDeAmbiente;
            // This explicit cast throws if the stored certificate is some other type. A null
            // certificate passes through as null.
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)ExtratoBancarioOnline.Certificado;
        }

        /// <summary>
        /// Clearing the token and setting its expiry to MinValue forces a new token request. A null
        /// or empty result means success, and the message then shows the new token. Otherwise the
        /// error text is returned.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            ExtratoBancarioOnline.Token = String.Empty;
            ExtratoBancarioOnline.ValidadeToken = DateTime.MinValue;

            var resultado = ObterEPreencherTokenSeNecessario();

            return string.IsNullOrEmpty(resultado) ? $"Teste de comunicação realizado com sucesso! Token Gerado:[{ExtratoBancarioOnline.Token}]" : resultado;
        }

        /// <summary>
        /// Returns null when a valid token was kept or a new one was stored, and returns error text
        /// otherwise.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            //Caso o token ainda esteja válido
            if (!string.IsNullOrEmpty(ExtratoBancarioOnline.Token) &&
                ExtratoBancarioOnline.ValidadeToken > DateTime.Now)
                return null;

            // This leaves the communicator's base URI pointing at the token endpoint.
            // PreencherDadosParaComunicacao points it back to the statement URI before a query.
            ComunicadorWebService.WsBaseUri = ExtratoBancarioOnline.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = ExtratoBancarioOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = ExtratoBancarioOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = ExtratoBancarioOnline.ChaveAutenticacao3;

            var resultado = ComunicadorWebService.ObterToken();
            var respostaAutenticao = resultado.GetType();

            // The check is exact type equality, so a subclass also falls into the error path. Any
            // other result is returned as text through ToString.
            if (respostaAutenticao != typeof(TokenItauSisPag))
            {
                return resultado.ToString();
            }
            else
            {
                var objAutenticacao = (TokenItauSisPag)resultado;
                // For example, token_type "Bearer" with access_token "abc" and expires_in 3600
                // gives "Bearer abc", valid for one hour from now.
                ExtratoBancarioOnline.Token = $"{objAutenticacao.token_type} {objAutenticacao.access_token}";
                ExtratoBancarioOnline.ValidadeToken = DateTime.Now.AddSeconds(objAutenticacao.expires_in);
                return null;
            }
        }

        /// <summary>
        /// The response is ignored and the shared statement object is returned as it is.
        /// </summary>
        protected override IExtratoBancarioOnline ConverterRespostaRegistro(dynamic respostaDoWebService)
        {
            return ExtratoBancarioOnline;
        }
    }
}
