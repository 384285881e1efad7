/*
 * Registers and queries Pix charges with a due date (the "cobv" path) on the bank's web API,
 * handling one charge document at a time. ProcessarNoWebService picks the process and makes sure
 * an access token exists. For each document it then builds a JSON body, copies the shared
 * registration settings onto the communicator, and sends a PUT to register or a GET to query. Each
 * response is turned into a success or error object by its HTTP status and written back onto the
 * document's status, Pix fields and error list. The token and its expiry live on
 * RegistroOnlineCobranca and are reused across documents, and an HTTP 401 clears the token,
 * fetches a new one and retries the same document.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV23.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV23
{
	public class RemessaRegistroPixBancoDoBrasilV23: BaseRegistroOnlineCobranca
	{
		/// <summary>
		/// Assigned as ChaveAutenticacao3 both when a token is requested and before each charge
		/// request.
		/// </summary>
		private const string ScopeToken = "cob.write cob.read cobv.write cobv.read lotecobv.write lotecobv.read pix.write pix.read webhook.read webhook.write payloadlocation.write payloadlocation.read";

		/// <summary>
		/// ConsultarPix and RegistrarPix cast ComunicadorWebService to the concrete communicator
		/// created here, so assigning a communicator of another type would make those casts throw.
		/// </summary>
		public RemessaRegistroPixBancoDoBrasilV23()
		{
			ComunicadorWebService = new RegistroOnlinePixBancoDoBrasilComunicadorV23();
			RegistroOnlineCobrancaApi = new RegistroOnlinePixBancoDoBrasilApiV23();
		}

		/// <summary>
		/// Runs each document in RegistroOnlineCobranca.DocumentosDeCobranca through registration
		/// or query and returns that same list, changed in place; any other process type throws.
		/// </summary>
		protected internal override object ProcessarNoWebService()
		{
			switch (ProcessoWebService)
			{
				case EnumTipoProcessoWebService.RegistroPixCobranca:
					// A token failure is added to every document's error list and the list is
					// returned before any request is sent; on success the token is cached and
					// reused for every document in the loop.
					string erroToken = ObterEPreencherTokenSeNecessario();

					if (!string.IsNullOrEmpty(erroToken))
					{
						this.RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
						return this.RegistroOnlineCobranca.DocumentosDeCobranca;
					}

					List<DocumentoCobranca> documentosP = this.RegistroOnlineCobranca.DocumentosDeCobranca;
					foreach (DocumentoCobranca documentoCobranca in documentosP)
					{
						var dadosApi = ObterJsonCorpoApi(documentoCobranca);
						// The body is stored on the document before sending, so it is kept even
						// when the call fails.
						documentoCobranca.JsonEnviadoNaApi = dadosApi?.ToString();

						// Must run after the token step, because ObterEPreencherTokenSeNecessario
						// points WsBaseUri at the token URI; this call points it back at the
						// registration URI and loads the current token, otherwise the charge would
						// go to the token address.
						PreencherDadosParaComunicacao(documentoCobranca);
						RegistrarPix(dadosApi, documentoCobranca);
					}

					return documentosP;

				case EnumTipoProcessoWebService.ConsultarPixCobranca:
                    string erroTokenConsultar = ObterEPreencherTokenSeNecessario();

                    if (!string.IsNullOrEmpty(erroTokenConsultar))
                    {
                        this.RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroTokenConsultar));
                        return this.RegistroOnlineCobranca.DocumentosDeCobranca;
                    }
					
                    List<DocumentoCobranca> documentosC = this.RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (DocumentoCobranca documentoCobranca in documentosC)
                    {
                        var dadosApi = ObterJsonCorpoApi(documentoCobranca);
                        PreencherDadosParaComunicacao(documentoCobranca);
                        ConsultarPix(dadosApi, documentoCobranca);
                    }

                    return documentosC;
                default:
					// The message names the unsupported process through its enum description.
					throw new Exception("Erro: [" + EnumExtention.GetDescription(ProcessoWebService) + "] não implementada para esse banco!");
			}
		}
		
		/// <summary>
		/// Queries by the document's TxIdPix, so a TxIdPix of "abc" gives the path
		/// "cobv/abc?{KeyApi}={AplicacaoId}". The raw response content, or an empty string when
		/// there is no response, is saved on the document before it is parsed.
		/// </summary>
		private void ConsultarPix(object objCorpo, DocumentoCobranca documentoCobranca)
		{
			RegistroOnlinePixBancoDoBrasilComunicadorV23 comunicador = (RegistroOnlinePixBancoDoBrasilComunicadorV23)ComunicadorWebService;
			string servico = $"cobv/{documentoCobranca.TxIdPix}" + $"?{comunicador.KeyApi}={comunicador.AplicacaoId}";

			object retorno = this.ComunicadorWebService.ExecutarRequisicao(Method.GET, objCorpo, servico);
			string jsonRetornoApi = ((IRestResponse)retorno)?.Content ?? string.Empty;
			documentoCobranca.JsonRetornoApi = jsonRetornoApi;

			PreencherDadosDaRespostaConsulta(objCorpo, documentoCobranca, retorno);
		}

		/// <summary>
		/// Format "N" gives 32 hex digits with no hyphens, and NoSimbols is applied on top.
		/// RegistrarPix uses the result as the txid of a new charge.
		/// </summary>
		public string ObterNovoGuid()
		{
			return Guid.NewGuid().ToString("N").NoSimbols();
		}

		/// <summary>
		/// Success sets the status from ObterStatusRetornoPix. Cancelled states also add "PIX:
		/// &lt;status&gt;" to the errors, and Baixado (bank status CONCLUIDA) fills
		/// OcorrenciaCobranca as a payment occurrence that copies the document's identifiers and
		/// Pix data.
		/// </summary>
		private void PreencherDadosDaRespostaConsulta(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
		{
			//CAPTURA O STATUS CODE
			object resposta = ConverteRetornoEmResposta(retorno);

			switch (resposta)
			{
				case RetornoSucessoBancoDoBrasilPixV23 sucesso:
					documentoCobranca.StatusRegistro = ObterStatusRetornoPix(sucesso);
					if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado)
					{
						documentoCobranca.ErrosRegistro.Add("PIX: " + sucesso.status);
					}

					
					if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Baixado)
					{
						documentoCobranca.OcorrenciaCobranca.Banco = this.RegistroOnlineCobranca.BancoCodigo;
						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
						documentoCobranca.OcorrenciaCobranca.Pagamento = true;
						// Both dates come from the first Pix entry's horario as dd/MM/yyyy and
						// stay null when the response has no pix list.
						documentoCobranca.OcorrenciaCobranca.DataCredito =
							sucesso.pix?.ToArray().FirstOrDefault()?.horario.ToString("dd/MM/yyyy");
						documentoCobranca.OcorrenciaCobranca.DataOcorrencia =
							sucesso.pix?.ToArray().FirstOrDefault()?.horario.ToString("dd/MM/yyyy");
						documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";
						// The paid value and the credited value both come from valor.original, and
						// both fall back to 0 when valor is missing.
						documentoCobranca.OcorrenciaCobranca.ValorPago = sucesso.valor?.original ?? 0;
						documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int)documentoCobranca.ModalidadeDeBoleto;
						documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;
						documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
						documentoCobranca.OcorrenciaCobranca.LinkUrlPix = documentoCobranca.LinkUrlPix;
						documentoCobranca.OcorrenciaCobranca.QrCodePix = documentoCobranca.QrCodePix;
						documentoCobranca.OcorrenciaCobranca.TxIdPix = documentoCobranca.TxIdPix;
						documentoCobranca.OcorrenciaCobranca.ValorCredito = sucesso.valor?.original ?? 0;
						documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
						documentoCobranca.OcorrenciaCobranca.HistoricoDiario = "Liquidação realizada pelo retorno do PIX " + documentoCobranca.TxIdPix;
					}
					
					// ATIVA, CONCLUIDA, REMOVIDA_PELO_USUARIO_RECEBEDOR, REMOVIDA_PELO_PSP, EM_PROCESSAMENTO, DEVOLVIDO, NAO_REALIZADO
					break;
				case RetornoErroBancoDoBrasilPixV23 retornoErro:
					// On 401 the cached token is cleared so a new one is fetched, and the same
					// query is sent again. This repeats for as long as the bank answers 401 and
					// token fetches succeed. If the fetch fails, the status becomes NaoAlterar.
					if (retornoErro.ErroToken)
					{
						this.RegistroOnlineCobranca.Token = string.Empty;
						var erroToken = ObterEPreencherTokenSeNecessario();
						if (string.IsNullOrEmpty(erroToken))
						{
							PreencherDadosParaComunicacao(documentoCobranca);
							ConsultarPix(objCorpo, documentoCobranca);
						}
						else
						{
							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
							documentoCobranca.ErrosRegistro.Add(erroToken);
						}
					}
					else if (retornoErro != null)
					{
						string erro = $"{retornoErro.status} - {retornoErro.detail}";
						documentoCobranca.ErrosRegistro.Add(erro);
						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
					}

					break;
			}
		}

		/// <summary>
		/// ATIVA and EM_PROCESSAMENTO map to Confirmado and CONCLUIDA maps to Baixado. The four
		/// removal, refund and not-completed states map to Cancelado, and any other value,
		/// including null, maps to NaoAlterar.
		/// </summary>
		private StatusDeBoletoEnum ObterStatusRetornoPix(RetornoSucessoBancoDoBrasilPixV23 sucesso)
		{
			string status = sucesso.status;

			switch (status)
			{
				case "ATIVA":
					return StatusDeBoletoEnum.Confirmado;
                case "EM_PROCESSAMENTO":
					return StatusDeBoletoEnum.Confirmado;
				case "CONCLUIDA":
					return StatusDeBoletoEnum.Baixado;
				case "DEVOLVIDO":
				case "REMOVIDA_PELO_USUARIO_RECEBEDOR":
				case "REMOVIDA_PELO_PSP":
				case "NAO_REALIZADO":
					return StatusDeBoletoEnum.Cancelado;
				default:
					return StatusDeBoletoEnum.NaoAlterar;
			}
		}

		/// <summary>
		/// Statuses 200 and 201 deserialize the success object; every other status yields an error
		/// object. Only 401 sets ErroToken, which is what triggers the token refresh and retry in
		/// the callers.
		/// </summary>
		private object ConverteRetornoEmResposta(object retorno)
		{
			IRestResponse restResponse = (IRestResponse)(retorno);

			switch (restResponse.StatusCode)
			{
				case System.Net.HttpStatusCode.OK:
				case System.Net.HttpStatusCode.Created:
					// The body may arrive as a quoted, escaped JSON string, which is unescaped
					// once before the object is read.
					string json = restResponse.Content.StartsWith("\"") ? JsonConvert.DeserializeObject<string>(restResponse.Content) : restResponse.Content;
					return JsonConvert.DeserializeObject<RetornoSucessoBancoDoBrasilPixV23>(json);
				case System.Net.HttpStatusCode.BadRequest:
					var resultadoErro2 = ObterRetornoErro(restResponse);
					// Replaces any status read from the body with the numeric HTTP code, for
					// example "400".
					resultadoErro2.status = ((int)restResponse.StatusCode).ToString();
					return resultadoErro2;
				case System.Net.HttpStatusCode.Unauthorized:
					var resultadoErro1 = ObterRetornoErro(restResponse);
					resultadoErro1.ErroToken = true;
					resultadoErro1.status = ((int)restResponse.StatusCode).ToString();
					return resultadoErro1;
				case System.Net.HttpStatusCode.Forbidden:
					var resultadoErro3 = ObterRetornoErro(restResponse);
					resultadoErro3.status = ((int)restResponse.StatusCode).ToString();
					return resultadoErro3;
				default:
					var resultadoErroPadrao = ObterRetornoErro(restResponse);
					resultadoErroPadrao.status = ((int)restResponse.StatusCode).ToString();
					return resultadoErroPadrao;
			}
		}

		/// <summary>
		/// Clearing the token and setting its expiry to MinValue forces a fresh token request; the
		/// method returns a success message that includes the token, or the error text.
		/// </summary>
		protected override object TestarComunicacaoComunicacao()
		{
			this.RegistroOnlineCobranca.Token = string.Empty;
			this.RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;

			var erro = ObterEPreencherTokenSeNecessario();

			return string.IsNullOrEmpty(erro) ? $"Teste de comunicação realizado com sucesso! Token Gerado:[{this.RegistroOnlineCobranca.Token}]" : erro;
		}

		/// <summary>
		/// Each call generates a new txid. Because a 401 retry calls RegistrarPix again, the
		/// retried PUT goes to a different "cobv/{guid}" path than the first attempt.
		/// </summary>
		private void RegistrarPix(object objCorpo, DocumentoCobranca documentoCobranca)
		{
			string guid = ObterNovoGuid();

			//CAPTURA O RESPONSE BODY
			RegistroOnlinePixBancoDoBrasilComunicadorV23 comunicador = (RegistroOnlinePixBancoDoBrasilComunicadorV23)ComunicadorWebService;
			string servico = $"cobv/{guid}" + $"?{comunicador.KeyApi}={comunicador.AplicacaoId}";

			//REQUISICAO

			object retorno = this.ComunicadorWebService.ExecutarRequisicao(Method.PUT, objCorpo, servico);
			string jsonRetornoApi = ((IRestResponse)retorno)?.Content ?? string.Empty;
			documentoCobranca.JsonRetornoApi = jsonRetornoApi;

			//CAPTURA O STATUS CODE
			object resposta = ConverteRetornoEmResposta(retorno);
			
			PreencherDadosDaResposta(objCorpo, documentoCobranca, resposta);
		}

		/// <summary>
		/// Success marks the document Confirmado, stores pixCopiaECola as both QrCodePix and
		/// LinkUrlPix, and keeps the bank's txid in TxIdPix, which is the value ConsultarPix later
		/// queries by.
		/// </summary>
		private void PreencherDadosDaResposta(object objCorpo, DocumentoCobranca documentoCobranca, object resposta)
		{
			switch (resposta)
			{
				case RetornoSucessoBancoDoBrasilPixV23 sucesso:
					documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
					documentoCobranca.QrCodePix = sucesso.pixCopiaECola;
					documentoCobranca.LinkUrlPix = sucesso.pixCopiaECola;
					documentoCobranca.TxIdPix = sucesso.txid;

					break;
				case RetornoErroBancoDoBrasilPixV23 retornoErro:
					if (retornoErro.ErroToken)
					{
						this.RegistroOnlineCobranca.Token = string.Empty;
						var erroToken = ObterEPreencherTokenSeNecessario();
						if (string.IsNullOrEmpty(erroToken))
						{
							PreencherDadosParaComunicacao(documentoCobranca);
							RegistrarPix(objCorpo, documentoCobranca);
						}
						else
						{
							// A failed token refresh during registration marks the document
							// Rejeitado, whereas the query path uses NaoAlterar.
							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
							documentoCobranca.ErrosRegistro.Add(erroToken);
						}
					}
					else if (retornoErro != null)
					{
						string erro = $"{retornoErro.status} - {retornoErro.detail}";
						documentoCobranca.ErrosRegistro.Add(erro);
						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
					}

					break;
			}
		}

		/// <summary>
		/// Loads the shared communicator with the registration URI, current token, credentials and
		/// certificate. Identificador is set to the document's TxIdPix, and a null ParametrosApi is
		/// replaced by an empty list.
		/// </summary>
		private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
		{
			ComunicadorWebService.Token = this.RegistroOnlineCobranca.Token;
			ComunicadorWebService.WsBaseUri = this.RegistroOnlineCobranca.WsUriRegistro;
			ComunicadorWebService.ChaveAutenticacao1 = this.RegistroOnlineCobranca.ChaveAutenticacao1;
			ComunicadorWebService.ChaveAutenticacao2 = this.RegistroOnlineCobranca.ChaveAutenticacao2;
			ComunicadorWebService.ChaveAutenticacao3 = ScopeToken;
			ComunicadorWebService.TipoDeAmbiente = this.RegistroOnlineCobranca.TipoDeAmbiente;
			ComunicadorWebService.Identificador = documentoCobranca.TxIdPix;
			ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)this.RegistroOnlineCobranca.Certificado;
			ComunicadorWebService.ParametrosApi = this.RegistroOnlineCobranca.ParametrosApi ?? new List<IParametroApi>();
		}

		/// <summary>
		/// Returns null when the cached token is non-empty and its expiry is later than now, or
		/// when a new token was obtained; otherwise it returns "status - detail". A new token is
		/// stored as "token_type access_token", and its expiry is now plus expires_in seconds, so
		/// 600 gives ten minutes.
		/// </summary>
		private string ObterEPreencherTokenSeNecessario()
		{
			if (!string.IsNullOrEmpty(this.RegistroOnlineCobranca.Token) && this.RegistroOnlineCobranca.ValidadeToken > DateTime.Now) return null;

			ComunicadorWebService.WsBaseUri = this.RegistroOnlineCobranca.WsUriToken;
			ComunicadorWebService.ChaveAutenticacao1 = this.RegistroOnlineCobranca.ChaveAutenticacao1;
			ComunicadorWebService.ChaveAutenticacao2 = this.RegistroOnlineCobranca.ChaveAutenticacao2;
			ComunicadorWebService.ChaveAutenticacao3 = ScopeToken;
			ComunicadorWebService.TipoDeAmbiente = this.RegistroOnlineCobranca.TipoDeAmbiente;
			ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)this.RegistroOnlineCobranca.Certificado;
			ComunicadorWebService.ParametrosApi = this.RegistroOnlineCobranca.ParametrosApi ?? new List<IParametroApi>();
			
			object retorno = this.ComunicadorWebService.ObterToken(null);
			
			// Any result that is not a TokenBancoDoBrasilPixV23 is cast to the error type.
			if (retorno.GetType() != typeof(TokenBancoDoBrasilPixV23))
			{
				var retornoerro = (RetornoErroBancoDoBrasilPixV23)retorno;
				string erro = $"{retornoerro.status} - {retornoerro.detail}";
				return erro;
			}
			
			var token = (TokenBancoDoBrasilPixV23)retorno;
			this.RegistroOnlineCobranca.Token = $"{token.token_type} {token.access_token}";
			this.RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(token.expires_in);
			return null;
		}

		/// <summary>
		/// The body holds calendario, devedor, valor and chave, plus solicitacaoPagador only when
		/// Demonstrativo is not null or empty.
		/// </summary>
		private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
		{
			SimpleJson.JsonObject obj = new SimpleJson.JsonObject();

			PreencherCalendario(obj, documentoCobranca);
			PreencherPagador(obj, documentoCobranca);
			PreencherValor(obj, documentoCobranca);
			
			obj.Add("chave", documentoCobranca.ChavePix);

			if (!string.IsNullOrEmpty(documentoCobranca.Demonstrativo))
			{
				// HTML tags are removed, line breaks are flattened to spaces, and the text is cut
				// to at most 140 characters.
				obj.Add("solicitacaoPagador", documentoCobranca.Demonstrativo.RemoverTagHtml().Replace("\n", " ").Replace("\r", "").RemovaQuebraDeLinha().MaxLength(140));
			}

			return obj;
		}

		private void PreencherValor(SimpleJson.JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			string valor = FormatarValor(documentoCobranca.ValorDocumento);

			//valor
			var objValores = new SimpleJson.JsonObject { { "original", valor } };
			
			objCorpo.Add("valor", objValores);
		}

		/// <summary>
		/// Fixed-point text in invariant culture, so 1234.5m with two decimals gives "1234.50" with
		/// a dot on any machine culture.
		/// </summary>
		private static string FormatarValor(decimal valorPerc, int decimais = 2)
		{
			return valorPerc.ToString($"F{decimais}", System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Sends the due date as yyyy-MM-dd and DiaLimitePagamento unchanged as
		/// validadeAposVencimento.
		/// </summary>
		private void PreencherCalendario(SimpleJson.JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			//valor
			var objCalendario = new SimpleJson.JsonObject
			{
				{"dataDeVencimento", documentoCobranca.DataVencimento.ToString("yyyy-MM-dd")},
				{"validadeAposVencimento", documentoCobranca.DiaLimitePagamento}
			};

			objCorpo.Add("calendario", objCalendario);
		}

		private void PreencherPagador(SimpleJson.JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			//sacado
			string tipoinscricao = documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf
				? "cpf"
				: "cnpj";

			// The name is uppercased, stripped of symbols and cut to 200 characters, and stays
			// null when Sacado.Nome is null; the city has its accents removed, and the city and
			// state are uppercased.
			var objDevedor = new SimpleJson.JsonObject
			{
				{tipoinscricao, ObterInscricaoPagador(documentoCobranca)},
				{"nome", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().MaxLength(200)},
				{"logradouro", ObterEnderecoSacado(documentoCobranca)},
				{"cidade", MeldeVel.Infra.Tipos.Extensoes.StringExtentions.NoSimbols(MeldeVel.Infra.Tipos.Extensoes.StringExtentions.RemoverAcentos(documentoCobranca.Sacado.Cidade)).ToUpper()},
				{"cep", MeldeVel.Infra.Tipos.Extensoes.StringExtentions.NoSimbols(documentoCobranca.Sacado.Cep)},
				{"uf", MeldeVel.Infra.Tipos.Extensoes.StringExtentions.NoSimbols(documentoCobranca.Sacado.Uf).ToUpper()}
			};

			objCorpo.Add("devedor", objDevedor);
		}

		/// <summary>
		/// Joins type, street, number and complement as "type street, number - complement" and
		/// trims the ends, so "Rua", "Brasil", "10", "Casa" gives "Rua Brasil, 10 - Casa".
		/// </summary>
		private string ObterEnderecoSacado(DocumentoCobranca documento)
		{
			return (documento.Sacado.TipoDeEndereco.NoAccents() + " " +
			        documento.Sacado.Endereco.NoAccents() + ", " +
			        documento.Sacado.NumeroDoEndereco.NoAccents() + " - " +
			        documento.Sacado.ComplementoDoEndereco.NoAccents()).Trim();
		}

		private static string ObterInscricaoPagador(DocumentoCobranca documentoCobranca)
		{
			return documentoCobranca.Sacado.CnpjCpf.NoSimbols();
		}

		/// <summary>
		/// Ignores resposta and returns the shared RegistroOnlineCobranca, whose documents already
		/// carry the results.
		/// </summary>
		protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta)
		{
			return this.RegistroOnlineCobranca;
		}

		/// <summary>
		/// A body containing "{" has its surrounding quotes and all backslashes removed before it
		/// is deserialized. Otherwise detail comes from ErrorMessage and status from the enum name,
		/// such as "Forbidden", which ConverteRetornoEmResposta then replaces with the numeric
		/// code.
		/// </summary>
		internal static RetornoErroBancoDoBrasilPixV23 ObterRetornoErro(IRestResponse restResponse)
		{
			var retorno = new RetornoErroBancoDoBrasilPixV23();
			if (!string.IsNullOrEmpty(restResponse.Content) && restResponse.Content.Contains("{"))
			{
				string json = restResponse.Content.TrimStart('"').TrimEnd('"').Replace(@"\", "");
				retorno = JsonConvert.DeserializeObject<RetornoErroBancoDoBrasilPixV23>(json);
			}
			else
			{
				retorno.detail = restResponse.ErrorMessage;
				retorno.status = restResponse.StatusCode.ToString();
			}

			return retorno;
		}
	}
}
