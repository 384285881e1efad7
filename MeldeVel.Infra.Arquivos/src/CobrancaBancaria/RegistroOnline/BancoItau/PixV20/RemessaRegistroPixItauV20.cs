/*
 * Builds a JSON body for each charge document and sends it to a Pix due-date charge endpoint
 * ("cobv/{txid}"). It either registers the charge with PUT or queries it with GET, then writes
 * status, QR code, link, errors and payment data back onto the document. Both paths first get a
 * bearer token through ObterEPreencherTokenSeNecessario, which points the shared
 * ComunicadorWebService at the token URI, so PreencherDadosParaComunicacao must run before each
 * API call to point it back at the registration URI. ConverteRetornoEmResposta maps each HTTP
 * response to a success or error object. On a 401 the token is cleared and refreshed, and the same
 * call is repeated.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.PixV20.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.PixV20
{
	/// <summary>
	/// Registers and queries Pix due-date charges for every document in RegistroOnlineCobranca,
	/// reusing one communicator instance for token and API calls.
	/// </summary>
	public class RemessaRegistroPixItauV20 : BaseRegistroOnlineCobranca
	{
		/// <summary>
		/// Assigns the V20 communicator and API objects to the inherited properties that every
		/// request below goes through.
		/// </summary>
		public RemessaRegistroPixItauV20()
		{
			ComunicadorWebService = new RegistroOnlinePixItauComunicadorV20();
			RegistroOnlineCobrancaApi = new RegistroOnlinePixItauApiV20();
		}

		/// <summary>
		/// Gets the token once, before the branch on ProcessoWebService. If that fails, each
		/// document gets the same error text and no API request is made.
		/// </summary>
		protected internal override object ProcessarNoWebService()
		{
			var erroToken = ObterEPreencherTokenSeNecessario();
			if (ProcessoWebService == EnumTipoProcessoWebService.RegistroPixCobranca)
			{

				if (!string.IsNullOrEmpty(erroToken))
				{
					RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
					return RegistroOnlineCobranca.DocumentosDeCobranca;
				}

				var documentos = RegistroOnlineCobranca.DocumentosDeCobranca;
				foreach (var documentoCobranca in documentos)
				{
					// The request body is built before PreencherDadosParaComunicacao.
					// JsonEnviadoNaApi holds it for now, but a successful registration later
					// replaces it with the response content.
					var objCorpo = ObterJsonCorpoApi(documentoCobranca);
					documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
					PreencherDadosParaComunicacao(documentoCobranca);
					RegistrarPix(objCorpo, documentoCobranca);
				}

				return documentos;
			}

			if (ProcessoWebService == EnumTipoProcessoWebService.ConsultarPixCobranca)
			{
				if (!string.IsNullOrEmpty(erroToken))
				{
					RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
					return RegistroOnlineCobranca.DocumentosDeCobranca;
				}

				var documentos = RegistroOnlineCobranca.DocumentosDeCobranca;
				foreach (var documentoCobranca in documentos)
				{
					// The query builds and sends the same body as registration, but with GET, so
					// the server's current state is read back.
					var objCorpo = ObterJsonCorpoApi(documentoCobranca);
					documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
					PreencherDadosParaComunicacao(documentoCobranca);
					ConsultarPix(objCorpo, documentoCobranca);
				}

				return documentos;
			}
			// Any other process type returns the documents without contacting the service.
			return DocumentosDeCobranca;
		}

		/// <summary>
		/// GETs cobv/{txid}. It stores the raw content (empty when the response or its content is
		/// null) before interpreting it.
		/// </summary>
		private void ConsultarPix(object objCorpo, DocumentoCobranca documentoCobranca)
		{
			var apimethod = $"cobv/{documentoCobranca.TxIdPix}";
			var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, objCorpo, apimethod);
			var conteudoRetorno = ((IRestResponse)retorno)?.Content ?? string.Empty;
			documentoCobranca.JsonRetornoApi = conteudoRetorno;
			PreencherDadosDaRespostaConsulta(objCorpo, documentoCobranca, retorno);
		}

		/// <summary>
		/// Handles both the status query and the QR code query. With consultaQrCode set, a success
		/// only copies Emv and Pix_link. Errors here mark the document NaoAlterar, whereas
		/// registration errors mark it Rejeitado.
		/// </summary>
		private void PreencherDadosDaRespostaConsulta(object objCorpo, DocumentoCobranca documentoCobranca, object retorno, bool consultaQrCode = false)
		{
			var resposta = ConverteRetornoEmResposta(retorno);
			switch (resposta)
			{
				case RetornoSucessoItauPixV20 sucesso:
					if(consultaQrCode)
					{
						documentoCobranca.QrCodePix = sucesso.Emv;
						documentoCobranca.LinkUrlPix = sucesso.Pix_link;
						return;
					}
						
					// A Cancelado result also adds "PIX: " plus the raw status, so the reason
					// reaches ErrosRegistro.
					documentoCobranca.StatusRegistro = ObterStatusRetornoPix(sucesso);
					if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado)
						documentoCobranca.ErrosRegistro.Add("PIX: " + sucesso.Status);

					// A CONCLUIDA charge is recorded as a paid occurrence with code "00". Date and
					// amount come from the first Pix entry, so a payment of 150.00 sets both
					// ValorPago and ValorCredito to 150.00. If the Pix list is null or empty, the
					// dates are null and the values are 0.
					if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Baixado)
					{
						documentoCobranca.OcorrenciaCobranca.Banco = RegistroOnlineCobranca.BancoCodigo;
						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
						documentoCobranca.OcorrenciaCobranca.Pagamento = true;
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
						documentoCobranca.OcorrenciaCobranca.HistoricoDiario = $"Liquidação PIX {documentoCobranca.TxIdPix}";
					}
					return;

				case RetornoErroItauPixV20 erro:

					// A 401 clears the token, which forces a new fetch. If the fetch works, the
					// communicator is reconfigured and the same query runs again; if not, the
					// token error is recorded.
					if (erro.ErroToken)
					{
						RegistroOnlineCobranca.Token = null;
						var erroToken = ObterEPreencherTokenSeNecessario();

						if (string.IsNullOrEmpty(erroToken))
						{
							PreencherDadosParaComunicacao(documentoCobranca);

							// The retry goes back through ConsultarQrCodePix or ConsultarPix,
							// which calls this method again with a fresh response.
							if(consultaQrCode) ConsultarQrCodePix(objCorpo, documentoCobranca); else ConsultarPix(objCorpo, documentoCobranca);
							return;
						}

						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
						documentoCobranca.ErrosRegistro.Add(erroToken);
						documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
						return;
					}

					// Each structured error becomes "codigo - mensagem". The status and body
					// assignments repeat per item, so the values left are the same either way.
					if (erro.Erros.Any())
					{
						erro.Erros.ForEach(itemErro =>
						{
							var mensagem = $"{itemErro.Codigo} - {itemErro.Mensagem}";
							documentoCobranca.ErrosRegistro.Add(mensagem);
							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
							documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
						});
						return;
					}

					// Fallback when the body had no error list. A 403 with mensagem "x" and no
					// parametro yields "403 - x[]".
					if (true)
					{
						string mensagem = $"{erro.codigo} - {erro.mensagem}[{erro.parametro}]";
						documentoCobranca.ErrosRegistro.Add(mensagem);
						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
						documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
						return;
					}
			}
		}

		/// <summary>
		/// Maps the remote charge status to the boleto status enum. Any status not listed,
		/// including null, gives NaoAlterar.
		/// </summary>
		private StatusDeBoletoEnum ObterStatusRetornoPix(RetornoSucessoItauPixV20 sucesso)
		{
			switch (sucesso.Status)
			{
				case "ATIVA":
				case "EM_PROCESSAMENTO":
					return StatusDeBoletoEnum.Confirmado;
				case "CONCLUIDA":
					return StatusDeBoletoEnum.Baixado;
				case "REMOVIDA_PELO_USUARIO_RECEBEDOR":
				case "REMOVIDA_PELO_PSP":
				case "NAO_REALIZADO":
				case "DEVOLVIDO":
					return StatusDeBoletoEnum.Cancelado;
				default:
					return StatusDeBoletoEnum.NaoAlterar;
			}
		}

		/// <summary>
		/// Casts the raw result to IRestResponse. A 200 or 201 becomes a success object. Any other
		/// code becomes an error object, filled from the JSON body when present or from the
		/// transport ErrorMessage otherwise. Its codigo is then overwritten with the numeric
		/// status, e.g. 500 gives "500".
		/// </summary>
		private object ConverteRetornoEmResposta(object retorno)
		{
			var response = (IRestResponse)retorno;
			switch ((int)response.StatusCode)
			{
				case 200:
				case 201:
					return new JsonDeserializer().Deserialize<RetornoSucessoItauPixV20>(response);
				case 400:
				case 403:
					var erro = new RetornoErroItauPixV20();

					if (!string.IsNullOrEmpty(response.Content))
					{
						erro = new JsonDeserializer().Deserialize<RetornoErroItauPixV20>(response);
					}
					else
					{
						 erro.mensagem = response.ErrorMessage;
					}

					erro.codigo = ((int)response.StatusCode).ToString();
					return erro;
				case 401:
					erro = new RetornoErroItauPixV20();

					if (!string.IsNullOrEmpty(response.Content))
					{
						erro = new JsonDeserializer().Deserialize<RetornoErroItauPixV20>(response);
					}
					else
					{
						erro.mensagem = response.ErrorMessage;
					}

					// Only a 401 is flagged as a token error, which is what triggers the
					// refresh-and-retry paths.
					erro.ErroToken = true;
					erro.codigo = ((int)response.StatusCode).ToString();
					return erro;
				default:
					erro = new RetornoErroItauPixV20();

					if (!string.IsNullOrEmpty(response.Content))
					{
						erro = new JsonDeserializer().Deserialize<RetornoErroItauPixV20>(response);
					}
					else
					{
						erro.mensagem = response.ErrorMessage;
					}

					erro.codigo = ((int)response.StatusCode).ToString();
					return erro;
			}
		}

		/// <summary>
		/// Blanks the token and sets its validity to DateTime.MinValue, so the check in
		/// ObterEPreencherTokenSeNecessario fails and a real token request is made. Returns either
		/// a success message with the token or the error text.
		/// </summary>
		protected override object TestarComunicacaoComunicacao()
		{
			RegistroOnlineCobranca.Token = string.Empty;
			RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
			var resultadoToken = ObterEPreencherTokenSeNecessario();

			if (string.IsNullOrEmpty(resultadoToken))
				return $"Teste de comunicação realizado com sucesso! Token Gerado:[{RegistroOnlineCobranca.Token}]";

			return resultadoToken;
		}

		/// <summary>
		/// PUTs the body to cobv/{txid}. Both branches interpret the response the same way; a
		/// success is then followed by a QR code query, because the EMV text and link come from
		/// that separate endpoint.
		/// </summary>
		private void RegistrarPix(object objCorpo, DocumentoCobranca documentoCobranca)
		{
			var apimethod = $"cobv/{documentoCobranca.TxIdPix}";
			var retorno = ComunicadorWebService.ExecutarRequisicao(Method.PUT, objCorpo, apimethod);
			var conteudoRetorno = ((IRestResponse)retorno)?.Content ?? string.Empty;
			documentoCobranca.JsonRetornoApi = conteudoRetorno;

			var registro = ConverteRetornoEmResposta(retorno);
			switch (registro)
			{
				case RetornoSucessoItauPixV20 sucesso:
					PreencherDadosDaResposta(objCorpo, documentoCobranca, registro, retorno);
					ConsultarQrCodePix(objCorpo, documentoCobranca);
					break;
				default:
					PreencherDadosDaResposta(objCorpo, documentoCobranca, registro, retorno);
					break;
			}
		}

		/// <summary>
		/// GETs cobv/{txid}/qrcode and reads only Emv and Pix_link from it. JsonRetornoApi is not
		/// touched, so the registration response stays stored.
		/// </summary>
		private void ConsultarQrCodePix(object objCorpo, DocumentoCobranca documentoCobranca)
		{
			var apimethod = $"cobv/{documentoCobranca.TxIdPix}/qrcode";
			var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, objCorpo, apimethod);
			PreencherDadosDaRespostaConsulta(objCorpo, documentoCobranca, retorno, true);
		}

		/// <summary>
		/// Interprets a registration response. A success sets the mapped status, copies the QR text
		/// and Location only when they are non-empty, and replaces JsonEnviadoNaApi with the
		/// response content. Every error path marks the document Rejeitado.
		/// </summary>
		private void PreencherDadosDaResposta(object objCorpo, DocumentoCobranca documentoCobranca, object resposta, object retorno)
		{
			switch (resposta)
			{
				case RetornoSucessoItauPixV20 entidade:
					documentoCobranca.StatusRegistro = ObterStatusRetornoPix(entidade);
					if (!string.IsNullOrEmpty(entidade.TextoImagemQRcode)) documentoCobranca.QrCodePix = entidade.TextoImagemQRcode;
					if (!string.IsNullOrEmpty(entidade.Location)) documentoCobranca.LinkUrlPix = entidade.Location;
					var _retornoR = (IRestResponse)retorno;
					documentoCobranca.JsonEnviadoNaApi = _retornoR.Content;
					return;
				case RetornoErroItauPixV20 erro:

					// On a token error a new token is fetched and the whole registration (PUT and
					// QR query) runs again through RegistrarPix.
					if (erro.ErroToken)
					{
						RegistroOnlineCobranca.Token = null;
						var erroToken = ObterEPreencherTokenSeNecessario();

						if (string.IsNullOrEmpty(erroToken))
						{
							PreencherDadosParaComunicacao(documentoCobranca);
							RegistrarPix(objCorpo, documentoCobranca);
							return;
						}

						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
						documentoCobranca.ErrosRegistro.Add(erroToken);
						documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
						return;
					}

					if (erro.Erros.Any())
					{
						erro.Erros.ForEach(itemErro =>
						{
							var mensagem = $"{itemErro.Codigo} - {itemErro.Mensagem}";
							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
							documentoCobranca.ErrosRegistro.Add(mensagem);
							documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
						});
						return;
					}

					// Field validation failures are reported one message per violation, naming the
					// field, its value and the reason.
					if (erro.Violacoes.Any())
					{
						erro.Violacoes.ForEach(violacao =>
						{
							var mensagem = $"Nome do Campo: {violacao.propriedade}, Valor do Campo: {violacao.valor}, Mensagem :{violacao.razao}";
							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
							documentoCobranca.ErrosRegistro.Add(mensagem);
							documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
						});
						return;
					}

					// Last resort when the body had neither errors nor violations. It uses codigo,
					// mensagem and parametro as set by ConverteRetornoEmResposta.
					if (true)
					{
						string mensagem = $"{erro.codigo} - {erro.mensagem}[{erro.parametro}]";
						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
						documentoCobranca.ErrosRegistro.Add(mensagem);
						documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
						return;
					}
			}
		}

		/// <summary>
		/// Copies the current token, registration URI, keys, certificate and the document's txid
		/// into the communicator. This must follow every token fetch, because that fetch leaves
		/// WsBaseUri pointing at WsUriToken.
		/// </summary>
		private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
		{
			ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
			ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
			ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
			ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
			ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
			ComunicadorWebService.Certificado = (X509Certificate2)RegistroOnlineCobranca.Certificado;
			ComunicadorWebService.Identificador = documentoCobranca.TxIdPix;
		}

		/// <summary>
		/// Returns null when a non-empty token is still within its validity. Otherwise it requests
		/// a new one; any result that is not a TokenItauApi is treated as the error and returned as
		/// text.
		/// </summary>
		private string ObterEPreencherTokenSeNecessario()
		{
			if (!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) && RegistroOnlineCobranca.ValidadeToken > DateTime.Now)
				return null;

			ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
			ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
			ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
			ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
			ComunicadorWebService.Certificado = (X509Certificate2)RegistroOnlineCobranca.Certificado;
			var tokenResult = ComunicadorWebService.ObterToken(null);
			Type t = tokenResult.GetType();
			if (t != typeof(TokenItauApi))
				return tokenResult.ToString();

			var tokenApi = (TokenItauApi)tokenResult;
			// Stores the token as "type access_token", e.g. "Bearer abc". An expires_in of 300
			// makes it valid until 300 seconds from now.
			RegistroOnlineCobranca.Token = $"{tokenApi.token_type} {tokenApi.access_token}";
			RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(tokenApi.expires_in);
			return null;
		}

		/// <summary>
		/// Assembles the request body in the order calendario, devedor, recebedor, valor, chave,
		/// then the optional solicitacaoPagador.
		/// </summary>
		private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
		{
			var objCorpo = new JsonObject();
			PreencherCalendario(objCorpo, documentoCobranca);
			PreencherDevedor(objCorpo, documentoCobranca);
			PreencherRecebedor(objCorpo, documentoCobranca);
			PreencherValor(objCorpo, documentoCobranca);
			var chaveEnviar = documentoCobranca.ChavePix;

			// For TipoChavePix 1 or 3 the key is passed through NoSimbols before sending; other
			// key types go as stored.
			if (documentoCobranca.TipoChavePix == 1 || documentoCobranca.TipoChavePix == 3)
			{
				chaveEnviar = chaveEnviar.NoSimbols();
			}

			objCorpo.Add("chave", chaveEnviar);

			if (!string.IsNullOrEmpty(documentoCobranca.Demonstrativo))
			{
				// "\n" is replaced with a space and "\r" removed before the other cleanup, so
				// "A\r\nB" becomes "A B". The text is then uppercased and limited with
				// MaxLength(140).
				objCorpo.Add("solicitacaoPagador", documentoCobranca.Demonstrativo.RemoverTagHtml().Replace("\n"," ").Replace("\r","").NoSimbols().RemovaQuebraDeLinha().ToUpper().MaxLength(140));
			}

			return objCorpo;
		}

		/// <summary>
		/// "original" is the formatted document value. The discount, interest, fine and rebate
		/// sub-objects are added to the same valor object only when their data exists.
		/// </summary>
		private void PreencherValor(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			var valor = documentoCobranca.ValorDocumento.FormatarValor();
			var objValor = new JsonObject
			{
				{ "original", valor},
			};
			PreencherDescontos(objValor, documentoCobranca);
			PreencherInstrucaoJuros(objValor, documentoCobranca);
			PreencherInstrucaoMulta(objValor, documentoCobranca);
			PreencherAbatimento(objValor, documentoCobranca);
			objCorpo.Add("valor", objValor);
		}

		/// <summary>
		/// Uses only the first interest message. ValorPorDia sends modalidade 1 with the formatted
		/// Valor; any other code sends modalidade 3 with Percentual formatted by FormatarValor(5).
		/// </summary>
		private void PreencherInstrucaoJuros(JsonObject objValor, DocumentoCobranca documentoCobranca)
		{
			var mensagem = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros);
			if (mensagem == null)
				return;
			var objInstrucao = new JsonObject();
			var modalidade = mensagem.CodigoInstrucao.To<int>() == CobrancaBancaria.Enums.TipoJurosPorAtrasoEnum.ValorPorDia.To<int>() ? 1 : 3;
			var valorPerc = mensagem.CodigoInstrucao.To<int>() == CobrancaBancaria.Enums.TipoJurosPorAtrasoEnum.ValorPorDia.To<int>() ? mensagem.Valor.FormatarValor() : mensagem.Percentual.FormatarValor(5);
			objInstrucao.Add("valorPerc", valorPerc);
			objInstrucao.Add("modalidade", modalidade);
			objValor.Add("juros", objInstrucao);
		}
		/// <summary>
		/// Uses only the first fine message. Modalidade is the instruction code itself; ValorFixo
		/// sends Valor, any other code sends Percentual with FormatarValor(5).
		/// </summary>
		private void PreencherInstrucaoMulta(JsonObject objValor, DocumentoCobranca documentoCobranca)
		{
			var mensagem = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa);
			JsonObject objInstrucao = new JsonObject();
			if (mensagem == null)
				return;

			var valorPerc = mensagem.CodigoInstrucao.To<int>() == CobrancaBancaria.Enums.TipoMultaEnum.ValorFixo.To<int>() ? mensagem.Valor.FormatarValor() : mensagem.Percentual.FormatarValor(5);
			objInstrucao.Add("valorPerc", valorPerc);
			objInstrucao.Add("modalidade", mensagem.CodigoInstrucao.To<int>());
			objValor.Add("multa", objInstrucao);
		}
		/// <summary>
		/// Considers discount messages aimed at BoletoERemessa or Remessa with Codigo above 1. The
		/// first message's instruction decides the shape for all of them.
		/// </summary>
		private void PreencherDescontos(JsonObject objValor, DocumentoCobranca documentoCobranca)
		{
			var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
			var mensagens = documentoCobranca.Mensagens.Where(x => destinoMensagenm.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > decimal.One).ToList();
			if (!mensagens.Any())
				return;
			var msg = mensagens.FirstOrDefault();
			JsonObject objDesconto;
			JsonArray lstDescontos;
			// Per-day discounts send a single object from the first message only, and any further
			// messages are not sent.
			if (msg?.CodigoInstrucao.To<int>() == MeldeVel.Infra.Arquivos.Bancos.TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
			{
				var valorPerc = msg.Valor.FormatarValor();
				var desconto = new JsonObject
				{
					{ "valorPerc", valorPerc},
					{ "modalidade", MeldeVel.Infra.Arquivos.Bancos.TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>()},
				};
				objValor.Add("desconto", desconto);
			}
			else
			{
				// Otherwise modalidade 1 with one {data, valorPerc} item per message, so two
				// discount messages produce a two-item descontoDataFixa array.
				objDesconto = new JsonObject
				{
					{ "modalidade", 1},
				};

				lstDescontos = new JsonArray();
				foreach (var desconto in mensagens)
				{
					var valorPerc = desconto.Valor.FormatarValor();
					var item = new JsonObject
					{
						{ "data", desconto.Data.ToString("yyyy-MM-dd")},
						{ "valorPerc", valorPerc},
					};
					lstDescontos.Add(item);
				}

				objDesconto.Add("descontoDataFixa", lstDescontos);
				objValor.Add("desconto", objDesconto);
			}

		}
		/// <summary>
		/// A rebate of zero or less is left out entirely. A positive one is sent as a fixed value
		/// with modalidade 1.
		/// </summary>
		private void PreencherAbatimento(JsonObject objValor, DocumentoCobranca documentoCobranca)
		{
			if (documentoCobranca.ValorAbatimento <= decimal.Zero)
				return;

			var valorPerc = documentoCobranca.ValorAbatimento.FormatarValor();
			var objAbatimento = new JsonObject
			{
				{ "valorPerc", valorPerc},
				{ "modalidade", 1},
			};
			objValor.Add("abatimento", objAbatimento);
		}

		/// <summary>
		/// The due date is formatted as yyyy-MM-dd, and DiaLimitePagamento is sent as the allowed
		/// period after it.
		/// </summary>
		private void PreencherCalendario(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			var objCalendario = new JsonObject
			{
				{ "dataDeVencimento", documentoCobranca.DataVencimento.ToString("yyyy-MM-dd")},
				{ "validadeAposVencimento", documentoCobranca.DiaLimitePagamento},
			};
			objCorpo.Add("calendario", objCalendario);
		}
		/// <summary>
		/// The key is "cpf" for a CPF and "cnpj" for any other inscription type. A null name gives
		/// a null "nome", while the debtor's address is not length-limited.
		/// </summary>
		private void PreencherDevedor(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			var campo = documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.CPF
				? "cpf"
				: "cnpj";
			var objDevedor = new JsonObject
			{
				{ campo, ObterInscricaoPagador(documentoCobranca)},
				{ "nome", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().MaxLength(200)},
				{ "logradouro", ObterEnderecoSacado(documentoCobranca).ToUpper()},
				{ "cidade", documentoCobranca.Sacado.Cidade.RemoverAcentos().NoSimbols().ToUpper()},
				{ "cep", documentoCobranca.Sacado.Cep.NoSimbols()},
				{ "uf", documentoCobranca.Sacado.Uf.NoSimbols().ToUpper()},
			};
			objCorpo.Add("devedor", objDevedor);
		}
		/// <summary>
		/// Built the same way as the debtor, except that the address is also limited to 200
		/// characters.
		/// </summary>
		private void PreencherRecebedor(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			var campo = documentoCobranca.Cedente.TipoDeInscricao ==MeldeVel.Infra.Arquivos.Bancos.EnumTipoDeInscricaoGenerico.CPF
				? "cpf"
				: "cnpj";
			var objBeneficiario = new JsonObject
			{
				{ campo, ObterInscricaoReccebedor(documentoCobranca)},
				{ "nome", documentoCobranca.Cedente.Nome?.ToUpper().NoSimbols().MaxLength(200)},
				{ "logradouro", ObterEnderecoCedente(documentoCobranca).ToUpper().MaxLength(200)},
				{ "cidade", documentoCobranca.Cedente.Cidade.RemoverAcentos().NoSimbols().ToUpper()},
				{ "cep", documentoCobranca.Cedente.Cep.NoSimbols()},
				{ "uf", documentoCobranca.Cedente.Uf.NoSimbols().ToUpper()},
			};
			objCorpo.Add("recebedor", objBeneficiario);
		}

		/// <summary>
		/// Joins address type, street, number and complement as "type street, number - complement".
		/// Each part has accents and symbols removed, and the result is trimmed.
		/// </summary>
		private string ObterEnderecoSacado(DocumentoCobranca documento) => $"{documento.Sacado.TipoDeEndereco.NoAccents().NoSimbols()} {documento.Sacado.Endereco.NoAccents().NoSimbols()}, {documento.Sacado.NumeroDoEndereco.NoAccents().NoSimbols()} - {documento.Sacado.ComplementoDoEndereco.NoAccents().NoSimbols()}".Trim();


		private string ObterEnderecoCedente(DocumentoCobranca documento) => $"{documento.Cedente.TipoDeEndereco.NoAccents().NoSimbols()} {documento.Cedente.Endereco.NoAccents().NoSimbols()}, {documento.Cedente.NumeroDoEndereco.NoAccents().NoSimbols()} - {documento.Cedente.ComplementoDoEndereco.NoAccents().NoSimbols()}".Trim();


		/// <summary>
		/// Sends the CPF/CNPJ after NoSimbols, so its formatting characters do not reach the API.
		/// </summary>
		private static string ObterInscricaoPagador(DocumentoCobranca documentoCobranca) => $"{documentoCobranca.Sacado.CnpjCpf.NoSimbols()}";


		private static string ObterInscricaoReccebedor(DocumentoCobranca documentoCobranca) => $"{documentoCobranca.Cedente.CnpjCpf.NoSimbols()}";


		/// <summary>
		/// Ignores resposta and returns the same RegistroOnlineCobranca instance whose documents
		/// were updated in place.
		/// </summary>
		protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta) => RegistroOnlineCobranca;
	}
}
