/*
 * Registers and queries Pix charges at Banco do Brasil through a REST API, one document at a time,
 * and writes the outcome back onto each DocumentoCobranca in the batch. ProcessarNoWebService
 * first gets an access token for the whole batch. It then builds each document's JSON body, points
 * the communicator at the registration URI, and sends either a PUT (register) or a GET (query).
 * The HTTP response is turned into a success or error object by ConverteRetornoEmResposta, and the
 * matching PreencherDados method maps it onto status, QR code, errors or payment data. A 401
 * triggers one token renewal and one repeat of the same request, guarded by a shared flag.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV10.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV10
{
	/// <summary>
	/// Results are not returned as new objects. Every method changes the documents of
	/// RegistroOnlineCobranca in place, which is why ConverterRespostaRegistro can hand back that
	/// same object.
	/// </summary>
	public class RemessaRegistroPixBancoDoBrasilV10 : BaseRegistroOnlineCobranca
	{
		/// <summary>
		/// True only while a request is being repeated after a token renewal. A second 401 inside
		/// that repeat is then reported as an error instead of renewing again, so the retry can
		/// never recurse more than once.
		/// </summary>
		private bool renovacaoTokenEmAndamento;
		public RemessaRegistroPixBancoDoBrasilV10()
		{
			// ConsultarPix and RegistrarPix cast ComunicadorWebService to this concrete type to
			// read KeyApi and AplicacaoId, so these two must stay in step.
			ComunicadorWebService = new RegistroOnlinePixBancoDoBrasilComunicadorV10();
			RegistroOnlineCobrancaApi = new RegistroOnlinePixBancoDoBrasilApiV10();
		}

		/// <summary>
		/// Both supported processes share one shape. The token is fetched once for the batch; if
		/// that fails, every document gets the token error and the list is returned without any
		/// request being sent. Any other process type throws.
		/// </summary>
		protected internal override object ProcessarNoWebService()
		{
			switch(ProcessoWebService)
			{
				case EnumTipoProcessoWebService.RegistroPixCobranca:
                    var erroToken = ObterEPreencherTokenSeNecessario();

                    if (!string.IsNullOrEmpty(erroToken))
                    {
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    var listDocsRegistro = RegistroOnlineCobranca.DocumentosDeCobranca;
					foreach(DocumentoCobranca documentoCobranca in listDocsRegistro)
					{
						// Built before PreencherDadosParaComunicacao because the token step above
						// leaves the communicator pointed at the token URI with the token scope;
						// the next call restores the registration URI and keys.
						var objCorpo = ObterJsonCorpoApi(documentoCobranca);
                        documentoCobranca.JsonEnviadoNaApi = objCorpo != null ? objCorpo.ToString() : null;

                        PreencherDadosParaComunicacao(documentoCobranca);
                        RegistrarPix(objCorpo, documentoCobranca);
					}

					return listDocsRegistro;
                case EnumTipoProcessoWebService.ConsultarPixCobranca:
                    var erroToken2 = ObterEPreencherTokenSeNecessario();

                    if (!string.IsNullOrEmpty(erroToken2))
                    {
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken2));
                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }

                    var listDocsConsulta = RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach(DocumentoCobranca documentoCobranca in listDocsConsulta)
                    {
                        // The query also builds and sends the full charge body with its GET,
                        // exactly as registration does, but does not store it in JsonEnviadoNaApi.
                        var objCorpo = ObterJsonCorpoApi(documentoCobranca);

                        PreencherDadosParaComunicacao(documentoCobranca);
                        ConsultarPix(objCorpo, documentoCobranca);
                    }

                    return listDocsConsulta;
                default:
					throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");
			}
		}

        private void ConsultarPix(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            // The query string key and value come from the communicator, e.g. KeyApi "k" and
            // AplicacaoId "123" with TxIdPix "abc" give "cob/abc?k=123".
            var comunicadorWebService = (RegistroOnlinePixBancoDoBrasilComunicadorV10)ComunicadorWebService;
            var resource = $"cob/{documentoCobranca.TxIdPix}?{comunicadorWebService.KeyApi}={comunicadorWebService.AplicacaoId}";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, objCorpo, resource);
            // The raw body is stored even on errors, and becomes an empty string when there is no
            // response, so JsonRetornoApi always reflects the last attempt, including a retry.
            var content = ((IRestResponse)retorno)?.Content ?? string.Empty;

            documentoCobranca.JsonRetornoApi = content;
            PreencherDadosDaRespostaConsulta(objCorpo, documentoCobranca, retorno);
        }

        private void PreencherDadosDaRespostaConsulta(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
        {
            // Unlike registration, query errors leave the status as NaoAlterar rather than
            // Rejeitado, and the error codes are not looked up in the error table.
            var resposta = ConverteRetornoEmResposta(retorno);
            switch (resposta)
            {
                case RetornoSucessoBancoDoBrasilPixV10 sucesso:
                    documentoCobranca.StatusRegistro = ObterStatusRetornoPix(sucesso);

                    // The bank status text is added as an error so the reason for a cancelled
                    // charge is visible, e.g. "PIX: DEVOLVIDO".
                    if(documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado)
                        documentoCobranca.ErrosRegistro.Add("PIX: " + sucesso.Status);

                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Baixado)
					{
						documentoCobranca.OcorrenciaCobranca.Banco = RegistroOnlineCobranca.BancoCodigo;
						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
						documentoCobranca.OcorrenciaCobranca.Pagamento = true;
						// Payment data comes from the first Pix entry only. With a null or empty
						// Pix list, both dates stay null and ValorPago and ValorCredito fall back
						// to 0.
						documentoCobranca.OcorrenciaCobranca.DataCredito = sucesso.Pix?.FirstOrDefault()?.DataPagamento.ToString("dd/MM/yyyy");
						documentoCobranca.OcorrenciaCobranca.DataOcorrencia = sucesso.Pix?.FirstOrDefault()?.DataPagamento.ToString("dd/MM/yyyy");
						documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";
						documentoCobranca.OcorrenciaCobranca.ValorPago = sucesso.Pix?.FirstOrDefault()?.Valor ?? 0;
						documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int)documentoCobranca.ModalidadeDeBoleto;
						documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;
						documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
						documentoCobranca.OcorrenciaCobranca.LinkUrlPix = documentoCobranca.LinkUrlPix;
						documentoCobranca.OcorrenciaCobranca.QrCodePix = documentoCobranca.QrCodePix;
						documentoCobranca.OcorrenciaCobranca.TxIdPix = documentoCobranca.TxIdPix;
						documentoCobranca.OcorrenciaCobranca.ValorCredito = sucesso.Pix?.FirstOrDefault()?.Valor ?? 0;
						documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
						documentoCobranca.OcorrenciaCobranca.HistoricoDiario = "Liquidação PIX " + documentoCobranca.TxIdPix;
					}
					break;
				case RetornoErroBancoDoBrasilPixV10 erro:
					// A 401 from the bank marks ErroToken; the token expiry is cleared so the next
					// call is forced to fetch a new one, then the query is repeated once the
					// communicator is refilled with the new token. A renewed token that is
					// rejected again is reported as an error.
					if(erro.ErroToken && !renovacaoTokenEmAndamento) // Erro de Autenticação, o token expirou
					{
						RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
						var errorToken = ObterEPreencherTokenSeNecessario();

						if (string.IsNullOrEmpty(errorToken))
						{
                            PreencherDadosParaComunicacao(documentoCobranca);
                            renovacaoTokenEmAndamento = true;
                            try
                            {
                                ConsultarPix(objCorpo, documentoCobranca);
                            }
                            finally
                            {
                                renovacaoTokenEmAndamento = false;
                            }
						}
						else
						{
							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
							documentoCobranca.ErrosRegistro.Add(errorToken);
						}
					}
					else if(erro.Erros.Any())
					{
						erro.Erros.ForEach((rm) =>
						{
							string erroMessage = rm.Codigo + " - " + rm.Mensagem;
							documentoCobranca.ErrosRegistro.Add(erroMessage);

							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
						});
					}
					else
					{
						string erroMessage = erro.codigo + " - " + erro.mensagem + "[" + erro.parametro + "]";
						documentoCobranca.ErrosRegistro.Add(erroMessage);

						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
					}
					break;
			}
		}

        /// <summary>
        /// Unknown or missing status strings map to NaoAlterar, so a new bank status never changes
        /// the document until it is added here.
        /// </summary>
        private StatusDeBoletoEnum ObterStatusRetornoPix(RetornoSucessoBancoDoBrasilPixV10 sucesso)
        {
            switch (sucesso.Status)
            {
                case "ATIVA": return StatusDeBoletoEnum.Confirmado;
                case "EM_PROCESSAMENTO": return StatusDeBoletoEnum.Confirmado;
                case "REMOVIDA_PELO_USUARIO_RECEBEDOR": return StatusDeBoletoEnum.Cancelado;
                case "REMOVIDA_PELO_PSP": return StatusDeBoletoEnum.Cancelado;
                case "CONCLUIDA": return StatusDeBoletoEnum.Baixado;
                case "DEVOLVIDO": return StatusDeBoletoEnum.Cancelado;
                case "NAO_REALIZADO": return StatusDeBoletoEnum.Cancelado;
                default: return StatusDeBoletoEnum.NaoAlterar;
            }
        }

        private object ConverteRetornoEmResposta(object retorno)
        {
            var restResult = (IRestResponse)retorno;
            RetornoErroBancoDoBrasilPixV10 retornoErro;
            // The HTTP status decides the result type. 200 and 201 deserialize as success; every
            // other code becomes an error whose codigo is overwritten with the numeric status,
            // e.g. a 403 always ends with codigo "403" whatever the body held. Only 401 also sets
            // ErroToken, which is what starts the renewal in the PreencherDados methods.
            switch ((int)restResult.StatusCode)
            {
                case (int)HttpStatusCode.OK:
                case (int)HttpStatusCode.Created:
                    return new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoSucessoBancoDoBrasilPixV10>(restResult);
                case (int)HttpStatusCode.BadRequest:
                case (int)HttpStatusCode.Forbidden:
                    retornoErro = ToRetornoErroBancoDoBrasilPixV10(restResult);
                    retornoErro.codigo = ((int)restResult.StatusCode).ToString();
                    return retornoErro;
                case (int)HttpStatusCode.Unauthorized:
                    retornoErro = ToRetornoErroBancoDoBrasilPixV10(restResult);
                    retornoErro.ErroToken = true;
                    retornoErro.codigo = ((int)restResult.StatusCode).ToString();
                    return retornoErro;
                default:
                    retornoErro = ToRetornoErroBancoDoBrasilPixV10(restResult);
                    retornoErro.codigo = ((int)restResult.StatusCode).ToString();
                    return retornoErro;
            }
        }

		protected override object TestarComunicacaoComunicacao()
		{
			// Clearing both values makes ObterEPreencherTokenSeNecessario ignore any cached token
			// and request a new one, so the test really reaches the token endpoint.
			RegistroOnlineCobranca.Token = string.Empty;
			RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;

			var erroToken = ObterEPreencherTokenSeNecessario();
			return string.IsNullOrEmpty(erroToken) ? "Teste de comunicação realizado com sucesso! Token Gerado:[" + RegistroOnlineCobranca.Token + "]" : erroToken;
		}

		private void RegistrarPix(object objCorpo, DocumentoCobranca documentoCobranca)
		{
            var comunicadorWebService = (RegistroOnlinePixBancoDoBrasilComunicadorV10)ComunicadorWebService;
			// Registration is a PUT to "cobqrcode/{TxIdPix}", so the bank sees the call as
			// create-or-replace for that identifier; the query uses "cob/{TxIdPix}" with the same
			// query string.
			var resource = $"cobqrcode/{documentoCobranca.TxIdPix}?{comunicadorWebService.KeyApi}={comunicadorWebService.AplicacaoId}";
			var retorno = ComunicadorWebService.ExecutarRequisicao(Method.PUT, objCorpo, resource);
            var content = ((IRestResponse)retorno)?.Content ?? string.Empty;

            documentoCobranca.JsonRetornoApi = content;
            var resposta = ConverteRetornoEmResposta(retorno);
			PreencherDadosDaResposta(objCorpo, documentoCobranca, resposta);
		}

		private void PreencherDadosDaResposta(object objCorpo, DocumentoCobranca documentoCobranca, object resposta)
		{
            // Errors whose code is in this list keep the bank's own message and leave the status
            // as NaoAlterar instead of Rejeitado.
            var codigosParaNaoAtualizarStatusBoleto = new List<string> { "4432632.1" };
			switch(resposta)
			{
				case RetornoSucessoBancoDoBrasilPixV10 sucesso:
					// The QR code text and location are copied onto the document so the boleto can
					// show the Pix payment options.
					documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
					documentoCobranca.QrCodePix = sucesso.TextoImagemQRcode;
					documentoCobranca.LinkUrlPix = sucesso.Location;
					break;
				case RetornoErroBancoDoBrasilPixV10 erro:
					// Same one-time token renewal as in the query path. If the new token cannot be
					// obtained, the document is marked Rejeitado rather than NaoAlterar.
					if(erro.ErroToken && !renovacaoTokenEmAndamento) // Erro de Autenticação, o token expirou
					{
						RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
						var errorToken = ObterEPreencherTokenSeNecessario();

						if(string.IsNullOrEmpty(errorToken))
						{
							PreencherDadosParaComunicacao(documentoCobranca);
							renovacaoTokenEmAndamento = true;
							try
							{
								RegistrarPix(objCorpo, documentoCobranca);
							}
							finally
							{
								renovacaoTokenEmAndamento = false;
							}
						}
						else
						{
							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
							documentoCobranca.ErrosRegistro.Add(errorToken);
						}
					}
					else if(erro.Erros.Any())
					{
						// Each listed error adds one message. The status is set on every pass, so
						// with mixed codes the last entry in the list decides between Rejeitado
						// and NaoAlterar.
						erro.Erros.ForEach((rm) =>
						{
							var codigoErro = TabelasRegistroOnlinePixBancoDoBrasilV10.ObterErroPorCodigo(rm.Codigo);
							// ObterErroPorCodigo returns a pair whose Key is null when the code is
							// not in the table; the raw code and bank message are then used
							// instead.
							string erroMessage = codigoErro.Key != null ? codigoErro.Key + " - " + codigoErro.Value : rm.Codigo + " - " + rm.Mensagem;

							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;

							if (codigosParaNaoAtualizarStatusBoleto.Contains(rm.Codigo))
							{
								erroMessage = rm.Codigo + " - " + rm.Mensagem;
								documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
							}

							documentoCobranca.ErrosRegistro.Add(erroMessage);
						});
					}
					else
					{
						var codigoErro = TabelasRegistroOnlinePixBancoDoBrasilV10.ObterErroPorCodigo(erro.codigo);
						string erroMessage = codigoErro.Key != null ? codigoErro.Key + " - " + codigoErro.Value : erro.codigo + " - " + erro.mensagem + "[" + erro.parametro + "]";

						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;

						if (codigosParaNaoAtualizarStatusBoleto.Contains(erro.codigo))
						{
							erroMessage = erro.codigo + " - " + erro.mensagem;
							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
						}

						documentoCobranca.ErrosRegistro.Add(erroMessage);
					}
					break;
			}
		}

		/// <summary>
		/// Must run after any token fetch and before each request, because
		/// ObterEPreencherTokenSeNecessario overwrites WsBaseUri and ChaveAutenticacao3 on the same
		/// communicator.
		/// </summary>
		private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
		{
			ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
			ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
			ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
			ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
			ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
			ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;
			ComunicadorWebService.Identificador = documentoCobranca.TxIdPix;
		}

		/// <summary>
		/// Returns null when a usable token exists or a new one was stored, and the error text
		/// otherwise. A token counts as valid while it is not empty and its expiry is still in the
		/// future.
		/// </summary>
		private string ObterEPreencherTokenSeNecessario()
		{
			if(!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) && RegistroOnlineCobranca.ValidadeToken > DateTime.Now) return null;

			// Sent in place of ChaveAutenticacao3 for the token request; the configured third key
			// is restored later by PreencherDadosParaComunicacao.
			var escope = "cob.read cob.write pix.read pix.write";
			ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
			ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
			ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
			ComunicadorWebService.ChaveAutenticacao3 = escope;
			ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;

			var retornoToken = ComunicadorWebService.ObterToken(null);

			// Any result that is not a token is cast to the error type, so the communicator must
			// return one of these two types.
			if(retornoToken.GetType() != typeof(TokenBancoDoBrasilPixV10))
			{
				var erro = (RetornoErroBancoDoBrasilPixV10)retornoToken;
				var codigoErro = TabelasRegistroOnlinePixBancoDoBrasilV10.ObterErroPorCodigo(erro.codigo);
				string erroMessage = codigoErro.Key != null ? codigoErro.Key + " - " + codigoErro.Value : erro.codigo + " - " + erro.mensagem + " [" + erro.parametro + "]";
				return erroMessage;
			}
			else
			{
				var token = (TokenBancoDoBrasilPixV10)retornoToken;
				// Stored ready for use as an authorization value, token type and access token
				// joined by a space. With expires_in 600, the token is treated as valid until ten
				// minutes after this line runs.
				RegistroOnlineCobranca.Token = token.token_type + " " + token.access_token;
				RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(token.expires_in);
			}

			return null;
		}

		private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
		{
			// Keys are added in a fixed order: calendario, txid, devedor, valor, chave, and
			// optionally solicitacaoPagador. The txid in the body is NossoNumero, while the
			// request path uses TxIdPix.
			JsonObject objCorpo = new JsonObject();

            PreencherCalendario(objCorpo, documentoCobranca);
            objCorpo.Add("txid", documentoCobranca.NossoNumero);
            PreencherPagador(objCorpo, documentoCobranca);
            PreencherValor(objCorpo, documentoCobranca);
			objCorpo.Add("chave", documentoCobranca.ChavePix);

			if(!string.IsNullOrEmpty(documentoCobranca.Demonstrativo))
			{
				// The free text is stripped of HTML, newlines become spaces, carriage returns are
				// dropped, and the result is cut to 140 characters. It is omitted completely when
				// Demonstrativo is null or empty.
				objCorpo.Add("solicitacaoPagador", documentoCobranca.Demonstrativo.RemoverTagHtml().Replace("\n"," ").Replace("\r","").RemovaQuebraDeLinha().MaxLength(140));
			}

			return objCorpo;
		}

		private void PreencherValor(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			// Rounded to two decimals and sent as a string with a dot separator, e.g. 10.5 becomes
			// "10.50" and 1234,567 becomes "1234.57", whatever the current culture's decimal comma.
			JsonObject objValor = new JsonObject() { { "original", Math.Round(documentoCobranca.ValorDocumento, 2).FormatarValor() } };
            objCorpo.Add("valor", objValor);
		}

		private void PreencherCalendario(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            // The expiry is fixed at 86400 for every charge and does not depend on the document's
            // dates.
            JsonObject objCalendario = new JsonObject() { { "expiracao", 86400 } };
			objCorpo.Add("calendario", objCalendario);
		}

        private void PreencherPagador(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            // Any registration type other than CPF is sent under the "cnpj" key.
            var tpoInscricao = documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.CPF ? "cpf" : "cnpj";

            // The name is uppercased, stripped of symbols and cut to 200 characters; a null name
            // is sent as null.
            JsonObject objDevedor = new JsonObject() { { tpoInscricao, ObterInscricaoPagador(documentoCobranca) }, { "nome", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().MaxLength(200) }, };
            objDevedor.Add("logradouro", ObterEnderecoSacado(documentoCobranca));
            objDevedor.Add("cidade", documentoCobranca.Sacado.Cidade.RemoverAcentos().NoSimbols().ToUpper());
            objDevedor.Add("cep", documentoCobranca.Sacado.Cep.NoSimbols());
            objDevedor.Add("uf", documentoCobranca.Sacado.Uf.NoSimbols().ToUpper());
            objCorpo.Add("devedor", objDevedor);
        }

        private string ObterEnderecoSacado(DocumentoCobranca documento)
		{
			// Joins type, street, number and complement, then trims, e.g. "Rua", "das Flores",
			// "10", "Apto 2" gives "Rua das Flores, 10 - Apto 2".
			var endereco = ($"{documento.Sacado.TipoDeEndereco.NoAccents()} {documento.Sacado.Endereco.NoAccents()}, {documento.Sacado.NumeroDoEndereco.NoAccents()} - {documento.Sacado.ComplementoDoEndereco.NoAccents()}").Trim();

			return endereco;
		}

		private static string ObterInscricaoPagador(DocumentoCobranca documentoCobranca)
		{
			// Only digits are kept for the bank, e.g. "123.456.789-09" becomes "12345678909".
			string inscricao = documentoCobranca.Sacado.CnpjCpf.NoSimbols();
			return inscricao;
		}

		/// <summary>
		/// Ignores the response because the documents inside RegistroOnlineCobranca were already
		/// updated during processing.
		/// </summary>
		protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta)
		{
		    return RegistroOnlineCobranca;
		}

		internal static RetornoErroBancoDoBrasilPixV10 ToRetornoErroBancoDoBrasilPixV10(IRestResponse restResponse)
		{
			var response = new RetornoErroBancoDoBrasilPixV10();
			// With no body, for example when the request failed before any HTTP answer, the status
			// code and RestSharp's transport error message fill the error instead of deserialized
			// fields.
			if(!string.IsNullOrEmpty(restResponse.Content))
			{
				response = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroBancoDoBrasilPixV10>(restResponse);
			}
			else
			{
				response.codigo = restResponse.StatusCode.To<int>().ToString();
				response.mensagem = restResponse.ErrorMessage;
			}

			return response;
		}
    }
}
