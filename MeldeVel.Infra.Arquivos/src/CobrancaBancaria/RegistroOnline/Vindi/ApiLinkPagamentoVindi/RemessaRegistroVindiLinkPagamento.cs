/*
 * Registers and queries payment links through a REST API, one collection document at a time, and
 * records the results on each document. In RegistroLink mode, a payer without IdCredenciamento is
 * first posted to "customers", and the returned id is stored. A bill body is then posted to
 * "bills", and its url and id are kept. In ConsultarLink mode, each document's stored id is
 * fetched from "bills/{id}". The bill status is mapped, and a paid card occurrence is filled in.
 * Before every request, the shared ComunicadorWebService gets URI, key and parameters copied from
 * RegistroOnlineCobranca. Every response passes through ConverteRetornoEmResposta, which picks a
 * success or error shape by HTTP status.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Vindi.ApiLinkPagamentoVindi.Retornos;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Vindi.ApiLinkPagamentoVindi
{
	public class RemessaRegistroVindiLinkPagamento : BaseRegistroOnlineCobranca
	{
		public RemessaRegistroVindiLinkPagamento()
		{
			// Every request goes through this communicator. Its connection settings are not set
			// here but just before each call, by PreencherDadosParaComunicacao.
			ComunicadorWebService = new RegistroOnlineVindiComunicadorLinkPagamento();
			RegistroOnlineCobrancaApi = new RegistroOnlineVindiApiLinkPagamento();
		}

		/// <summary>
		/// Returns a fixed message without contacting the service, so a communication test never
		/// reaches the network for this registration type.
		/// </summary>
		protected override object TestarComunicacaoComunicacao()
		{
			return "Erro: Teste de comunicação não implementado para esse banco!";
		}

		/// <summary>
		/// Both handled modes change the documents of RegistroOnlineCobranca in place and return
		/// that same collection. Any other ProcessoWebService value returns DocumentosDeCobranca
		/// without any request.
		/// </summary>
		protected internal override object ProcessarNoWebService()
		{

			if (ProcessoWebService == EnumTipoProcessoWebService.RegistroLink)
			{

				var documetos = RegistroOnlineCobranca.DocumentosDeCobranca;

				foreach (var documentoCobranca in documetos)
				{
					// The payer must be registered before the bill, because ObterJsonCorpoApi
					// sends IdCredenciamento as customer_id.
					if (string.IsNullOrEmpty(documentoCobranca.Sacado.IdCredenciamento))
					{
						var objCredenciarSacado = ObterJsonCorpoCredenciar(documentoCobranca);
						PreencherDadosParaComunicacao();
						CredenciarEstabelecimento(objCredenciarSacado, documentoCobranca);
						// After credentialing, if the document holds any error, the method returns
						// at once, so the remaining documents in the list are not sent in this
						// call.
						if (documentoCobranca.ErrosRegistro.Any()) return documetos;
					}

					var objCorpo = ObterJsonCorpoApi(documentoCobranca);
					// The body is kept on the document before sending, so it is available whether
					// the bill is accepted or rejected.
					documentoCobranca.JsonEnviadoNaApi = objCorpo?.ToString();
					PreencherDadosParaComunicacao();
					RegistrarBoleto(objCorpo, documentoCobranca);
				}

				return documetos;
			}

			if (ProcessoWebService == EnumTipoProcessoWebService.ConsultarLink)
			{
				var documetos = RegistroOnlineCobranca.DocumentosDeCobranca;
				foreach (var documentoCobranca in documetos)
				{
					// Settings are reapplied before each GET, as in the registration loop.
					PreencherDadosParaComunicacao();
					ConsultarBoletoLink(documentoCobranca);
				}

				return documetos;
			}

			return DocumentosDeCobranca;
		}

		/// <summary>
		/// Copies the endpoint, first authentication key and API parameters onto the shared
		/// communicator. The request methods rely on this having run just before them.
		/// </summary>
		private void PreencherDadosParaComunicacao()
		{
			ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
			ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
			ComunicadorWebService.ParametrosApi = RegistroOnlineCobranca.ParametrosApi;
		}

		/// <summary>
		/// The raw response content is stored on the document before it is interpreted. It becomes
		/// an empty string when the result is not an IRestResponse or has no content.
		/// </summary>
		private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
		{

			const string metodo = "bills";

			var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, metodo);
			var jsonRetorno = (retorno as IRestResponse)?.Content ?? string.Empty;
			documentoCobranca.JsonRetornoApi = jsonRetorno;

			PreencherDadosDaResposta(documentoCobranca, retorno, objCorpo);
		}
		
		/// <summary>
		/// Consultar Registro na Vindi
		/// </summary>
		/// <param name="documentoCobranca">Documento a ser consultado</param>
		private void ConsultarBoletoLink(DocumentoCobranca documentoCobranca)
		{
			// TxIdPix holds the bill id saved by PreencherDadosDaResposta, so an id of 123 gives
			// the path "bills/123". An empty object is passed as the GET body.
			var txIdPix = documentoCobranca.TxIdPix;
			var metodo = $"bills/{txIdPix}";
			var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, new object(), metodo);
			var jsonRetorno = (retorno as IRestResponse)?.Content ?? string.Empty;
			documentoCobranca.JsonRetornoApi = jsonRetorno;

			PreencherDadosDaRespostaConsulta(documentoCobranca, retorno);
		}

		/// <summary>
		/// Cadastrar sacado/cliente na Vindi
		/// </summary>
		/// <param name="objCorpo">Objeto com os dados do sacado para credenciamento</param>
		/// <param name="documentoCobranca">Documento que contém os dados do sacado</param>
		private void CredenciarEstabelecimento(object objCorpo, DocumentoCobranca documentoCobranca)
		{

			// Unlike RegistrarBoleto, this keeps no raw response content on the document; only the
			// parsed result is used.
			const string metodo = "customers";

			var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, metodo);

			PreencherDadosDaRespostaCredenciar(retorno, documentoCobranca, objCorpo);
		}

		/// <summary>
		/// On success, the first bill's url and id become LinkUrlPix and TxIdPix for later queries.
		/// On error, only the first error entry is formatted as "id - parameter - message", and the
		/// document becomes Rejeitado.
		/// </summary>
		private void PreencherDadosDaResposta(DocumentoCobranca documentoCobranca, object retorno, object objCorpo)
		{
			var resposta = ConverteRetornoEmResposta(retorno);

			switch (resposta)
			{
				case List<RetornoSucessoVindiLinkPagamento> sucesso:
					documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
					documentoCobranca.LinkUrlPix = sucesso.FirstOrDefault()?.bill.url;
					documentoCobranca.TxIdPix = sucesso.FirstOrDefault()?.bill.id;
					break;
				case RetornoErroVindiLinkPagamento erro:
					documentoCobranca.ErrosRegistro.Add($"{erro.errors.FirstOrDefault()?.id} - {erro.errors.FirstOrDefault()?.parameter} - {erro.errors.FirstOrDefault()?.message}");
					documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
					documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
					break;
			}
		}

		/// <summary>
		/// The status comes from ObterStatusRetorno. A canceled bill also gets an explanatory
		/// message. A paid bill fills OcorrenciaCobranca and its card details from the first bill
		/// and its first charge.
		/// </summary>
		private void PreencherDadosDaRespostaConsulta(DocumentoCobranca documentoCobranca, object retorno)
		{
			var resposta = ConverteRetornoEmResposta(retorno);
			switch (resposta)
			{
				case List<RetornoSucessoVindiLinkPagamento> sucesso:
				{
					documentoCobranca.StatusRegistro = ObterStatusRetorno(sucesso);
					if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado)
						documentoCobranca.ErrosRegistro.Add($"Link de Pagamento com Status: [{sucesso.FirstOrDefault()?.bill.status}]");
					if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.BaixaNoCartao)
					{
						// The parameter name is uppercased before comparing, so the stored name
						// matches regardless of case. The value is converted with To<int> further
						// down.
						var idCartao = RegistroOnlineCobranca.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == "ID DO METODO DE PAGAMENTO CARTAO")?.Valor;
						// Keeps the date part of paid_at: dots are removed, "T" becomes a space,
						// and the text before the first space is taken, so "yyyy-MM-ddThh:mm:ss"
						// yields "yyyy-MM-dd".
						var data = sucesso.FirstOrDefault()?.bill.charges.FirstOrDefault()?.paid_at.Replace(".", "").Replace("T", " ").Split(' ')[0];
						// Built from the same paid_at, so DataOcorrencia always equals
						// DataCredito.
						var vencimento = sucesso.FirstOrDefault()?.bill.charges.FirstOrDefault()?.paid_at.Replace(".", "").Replace("T", " ").Split(' ')[0];
						var dataValidadeCartao = sucesso.FirstOrDefault()?.bill.payment_profile.card_expiration.Replace(".", "").Replace("T", " ").Split(' ')[0];
						var amoutPaid = sucesso.FirstOrDefault().bill.charges.FirstOrDefault().last_transaction.amount;
						var amount = sucesso.FirstOrDefault().bill.amount;
						// Compares the bill amount with the amount actually charged. With amount
						// 100 and paid 95, abatimento is 5 and juros 0. With paid 102, juros is 2
						// and abatimento 0.
						var abatimento = amount > amoutPaid ? amount - amoutPaid : 0;
						var juros = amount < amoutPaid ? amoutPaid - amount : 0;
						documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";
						documentoCobranca.OcorrenciaCobranca.ValorCredito = amoutPaid;
						documentoCobranca.OcorrenciaCobranca.LinkUrlPix = sucesso.FirstOrDefault()?.bill.url ?? "";
						documentoCobranca.OcorrenciaCobranca.TxIdPix = sucesso.FirstOrDefault()?.bill.id ?? "";
						documentoCobranca.OcorrenciaCobranca.DataCredito = data.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy");
						documentoCobranca.OcorrenciaCobranca.DataOcorrencia = vencimento.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy");
						documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
						documentoCobranca.OcorrenciaCobranca.ValorJurosPago = juros;
						documentoCobranca.OcorrenciaCobranca.ValorDesconto = abatimento;
						documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int) documentoCobranca.ModalidadeDeBoleto;
						documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;
						documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
						documentoCobranca.OcorrenciaCobranca.Banco = RegistroOnlineCobranca.BancoCodigo;
						documentoCobranca.OcorrenciaCobranca.DataVencimentoTitulo = documentoCobranca.DataVencimento.ConverteDataParaString("dd/MM/yyy");
						documentoCobranca.OcorrenciaCobranca.EhCartao = true;
						// Existing link and id are kept; the bill's values are used only when the
						// document has none.
						if (string.IsNullOrEmpty(documentoCobranca.LinkUrlPix)) documentoCobranca.LinkUrlPix = sucesso.FirstOrDefault()?.bill.url;
						if (string.IsNullOrEmpty(documentoCobranca.TxIdPix)) documentoCobranca.TxIdPix = sucesso.FirstOrDefault()?.bill.id;
						// The receipt prefers the gateway transaction_id and falls back to
						// gateway_authorization. Either is cut to 20 characters.
						var transactionId = sucesso.FirstOrDefault()?.bill.charges.FirstOrDefault()?.last_transaction.gateway_response_fields.transaction_id != null
							? sucesso.FirstOrDefault()?.bill.charges.FirstOrDefault()?.last_transaction.gateway_response_fields.transaction_id.MaxLength(20)
							: sucesso.FirstOrDefault()?.bill.charges.FirstOrDefault()?.last_transaction.gateway_authorization.MaxLength(20);
						// card_expiration goes through the same date-part trimming, then is
						// reformatted as MM/yy.
						documentoCobranca.OcorrenciaCobranca.OcorrenciaCobrancaCartao.ValidadeCartao = dataValidadeCartao.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("MM/yy");
						documentoCobranca.OcorrenciaCobranca.OcorrenciaCobrancaCartao.NumeroDoCartao = sucesso.FirstOrDefault()?.bill.payment_profile.card_number_last_four;
						documentoCobranca.OcorrenciaCobranca.OcorrenciaCobrancaCartao.Comprovante = transactionId;
						documentoCobranca.OcorrenciaCobranca.OcorrenciaCobrancaCartao.ValorTotalTransacao = amount;
						documentoCobranca.OcorrenciaCobranca.OcorrenciaCobrancaCartao.Parcelas = sucesso.FirstOrDefault().bill.installments;
						documentoCobranca.OcorrenciaCobranca.OcorrenciaCobrancaCartao.IdMetodoPagamentoCartao = idCartao.To<int>();
						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.BaixaNoCartao;
						documentoCobranca.OcorrenciaCobranca.Pagamento = true;
						documentoCobranca.OcorrenciaCobranca.HistoricoDiario = $"Pagamento do Link [{sucesso.FirstOrDefault()?.bill.id}] Aprovado";
					}
					break;
				}
				// Every error entry becomes one message, and the status is set to NaoAlterar. If
				// the list is empty, a single message with blank parts (" -  - ") is still added.
				case RetornoErroVindiLinkPagamento erro:
				{
					if (erro.errors.Any())
					{
						erro.errors.ForEach(detalhe =>
						{
							var msg = $"{detalhe.id} - {detalhe.parameter} - {detalhe.message}";
							documentoCobranca.ErrosRegistro.Add(msg);
							documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
						});
					}
					else
					{
						var msg = $"{erro.errors.FirstOrDefault()?.id} - {erro.errors.FirstOrDefault()?.parameter} - {erro.errors.FirstOrDefault()?.message}";
						documentoCobranca.ErrosRegistro.Add(msg);
						documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
					}
					break;
				}
			}
		}

		/// <summary>
		/// On success, the new customer id is stored on the payer for use as customer_id in the
		/// bill body. On error, the body is kept, a message is added and the status is set to
		/// NaoAlterar. That added error makes ProcessarNoWebService return early.
		/// </summary>
		private void PreencherDadosDaRespostaCredenciar(object retorno, DocumentoCobranca documentoCobranca, object objCorpo)
		{
			var resposta = ConverteRetornoEmResposta(retorno, true);

			switch (resposta)
			{
				case RetornoSucessoCredenciarVindi sucesso:
					documentoCobranca.Sacado.IdCredenciamento = sucesso.customer.id;
					break;
				case RetornoErroVindiLinkPagamento erro:
					var msgErro = erro.errors.FirstOrDefault()?.message ?? "";
					documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
					documentoCobranca.ErrosRegistro.Add($"Erro: [{erro.errors.FirstOrDefault()?.id} - {erro.errors.FirstOrDefault()?.parameter} - {msgErro}] ao credenciar o estabelecimento");
					documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
					break;
			}
		}

		/// <summary>
		/// Only 200 and 201 count as success. These deserialize the customer shape when
		/// ehCredenciar is set, and otherwise a list of bill results. Every other code falls into
		/// the error branch, including the listed 400, 403, 404 and 422. That branch deserializes
		/// the body when there is content, and otherwise uses the transport ErrorMessage. The first
		/// error's id is then replaced by the numeric status, so 422 becomes "422".
		/// </summary>
		private object ConverteRetornoEmResposta(object retorno, bool ehCredenciar = false)
		{
			var resposta = (IRestResponse)retorno;
			switch (resposta.StatusCode)
			{
				case System.Net.HttpStatusCode.OK:
				case System.Net.HttpStatusCode.Created:
					if (ehCredenciar)
						return new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoSucessoCredenciarVindi>(resposta);
					return new RestSharp.Deserializers.JsonDeserializer().Deserialize<List<RetornoSucessoVindiLinkPagamento>>(resposta);
				case System.Net.HttpStatusCode.BadRequest:
				case System.Net.HttpStatusCode.Forbidden:
				case System.Net.HttpStatusCode.NotFound:
				case (System.Net.HttpStatusCode)422:
				default:
					var respostaDeErro = new RetornoErroVindiLinkPagamento();
					if (!string.IsNullOrEmpty(resposta.Content))
					{
						respostaDeErro = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroVindiLinkPagamento>(resposta);
					}
					else
					{
						respostaDeErro.errors.FirstOrDefault().message = resposta.ErrorMessage;
					}
					respostaDeErro.errors.FirstOrDefault().id = ((int)resposta.StatusCode).ToString();
					return respostaDeErro;
			}
		}

		/// <summary>
		/// Maps the first bill's status text: "paid" gives BaixaNoCartao, while "pending",
		/// "scheduled" and "review" give Confirmado. "canceled" gives Cancelado. Any other text, or
		/// an empty list, gives NaoAlterar.
		/// </summary>
		private StatusDeBoletoEnum ObterStatusRetorno(List<RetornoSucessoVindiLinkPagamento> sucesso)
		{
			switch (sucesso.FirstOrDefault()?.bill.status)
			{
				case "paid":
					return StatusDeBoletoEnum.BaixaNoCartao;
				case "pending":
				case "scheduled":
				case "review":
					return StatusDeBoletoEnum.Confirmado;
				case "canceled":
					return StatusDeBoletoEnum.Cancelado;
				default:
					return StatusDeBoletoEnum.NaoAlterar;
			}
		}
		
		/// <summary>
		/// The customer body carries the payer's name without accents, the CPF/CNPJ without symbols
		/// and a fresh GUID as code. Address and phone are added afterwards. Building it throws if
		/// the phone parameter is missing.
		/// </summary>
		public object ObterJsonCorpoCredenciar(DocumentoCobranca documentoCobranca)
		{
			var objCorpo = new JsonObject
			{
				{"name", documentoCobranca.Sacado?.Nome?.RemovaAcentos()},
				{"email", documentoCobranca.Sacado?.EnderecoDeEmail},
				{"registry_code", documentoCobranca.Sacado?.CnpjCpf?.RemovaSimbolos()},
				{"code", ObterCode()},
				{"notes", ""}
			};

			PreencherEnderecoCredenciar(objCorpo, documentoCobranca);
			PreencherTelefoneCredenciar(objCorpo);

			return objCorpo;
		}

		/// <summary>
		/// The street is cut to 50 characters, the CEP loses its symbols, and the country is always
		/// "BR".
		/// </summary>
		private void PreencherEnderecoCredenciar(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			var objEndereco = new JsonObject
			{
				{"street", documentoCobranca.Sacado?.Endereco?.MaxLength(50)},
				{"number", documentoCobranca.Sacado?.NumeroDoEndereco},
				{"additional_details", documentoCobranca.Sacado?.ComplementoDoEndereco},
				{"zipcode", documentoCobranca.Sacado?.Cep?.RemovaSimbolos()},
				{"neighborhood", documentoCobranca.Sacado?.BairroDoFavorecido},
				{"city", documentoCobranca.Sacado?.Cidade},
				{"state", documentoCobranca.Sacado?.Uf},
				{"country", "BR"},
			};

			objCorpo.Add("address", objEndereco);
		}

		private void PreencherTelefoneCredenciar(JsonObject objCorpo)
		{
			// The phone comes from the API parameters, not from the payer. A missing or blank
			// value throws, ending the whole run instead of marking one document.
			var telefoneCelular = RegistroOnlineCobranca.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == "TELEFONE CELULAR")?.Valor;

			if (string.IsNullOrEmpty(telefoneCelular))
				throw new Exception($"O parametro Api [{"TELEFONE CELULAR"}] não pode ser nulo ou em branco no {ProcessoWebService}");

			var telefone = new JsonObject
			{
				{"phone_type", "mobile"},
				{"number", telefoneCelular.RemovaSimbolos().RemovaEspacos()},
				{"extension", ""}
			};
			// Sent as a one-element list under "phones".
			var phones = new List<object>
			{
				telefone
			};

			objCorpo.Add("phones", phones);
		}

		/// <summary>
		/// The bill body combines the credentialed customer id, a fresh GUID code and the
		/// installment count as text. It then adds the payment method, the billing and due dates,
		/// one item and the payment conditions. It throws if a required API parameter is missing.
		/// </summary>
		private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
		{
			var objCorpo = new JsonObject
			{
				{"customer_id", documentoCobranca.Sacado.IdCredenciamento},
				{"code", ObterCode()},
				{"installments", documentoCobranca.ParcelamentoCartao.ToString()}
			};

			PreencherMetodoPagamento(objCorpo);
			objCorpo.Add("billing_at", documentoCobranca.DataGeracaoBoleto);
			objCorpo.Add("due_at", documentoCobranca.DataVencimento);
			PreencherItensDaFatura(objCorpo, documentoCobranca);
			PreencherJurosMultaDesconto(objCorpo, documentoCobranca);
			return objCorpo;
		}

		private void PreencherMetodoPagamento(JsonObject objCorpo)
		{
			// A required parameter; an absent or blank value throws.
			var metodo = RegistroOnlineCobranca.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == "METODO DE PAGAMENTO")?.Valor;

			if (string.IsNullOrEmpty(metodo))
				throw new Exception($"O parametro Api [{"METODO DE PAGAMENTO"}] não pode ser nulo ou em branco no {ProcessoWebService}");

			objCorpo.Add("payment_method_code", metodo);
		}

		private void PreencherItensDaFatura(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			// The product code is required. The bill always has exactly one item, whose amount is
			// the full ValorDocumento.
			var productId = RegistroOnlineCobranca.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == "CODIGO DO PRODUTO")?.Valor;
			if (string.IsNullOrEmpty(productId))
				throw new Exception($"O parametro Api [{"CODIGO DO PRODUTO"}] não pode ser nulo ou em branco no {ProcessoWebService}");

			var item = new JsonObject
			{
				{"product_id", productId},
				{"amount", documentoCobranca.ValorDocumento}
			};
			var itens = new List<object>
			{
				item
			};
			objCorpo.Add("bill_items", itens);
		}

		/// <summary>
		/// Only messages destined for BoletoERemessa or Remessa are considered, and only the first
		/// fine, first interest and first discount found are used. payment_condition is always
		/// added, even when it stays empty.
		/// </summary>
		private void PreencherJurosMultaDesconto(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
		{
			var payment_condition = new JsonObject();
			var destinos = new List<DestinoMensagenEnum>
			{
				DestinoMensagenEnum.BoletoERemessa,
				DestinoMensagenEnum.Remessa
			};

			var multa = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinos.Contains(x.DestinoEnum));
			string valorDaMulta;
			// A fine is sent only when its instruction code is 1. It is a fixed amount formatted
			// with "F2" in the invariant culture, so it always uses a decimal point.
			if (multa?.CodigoInstrucao?.To<int>() == 1)
				valorDaMulta = multa.Valor.FormatarValor();
			else
				valorDaMulta = string.Empty;
			if (!string.IsNullOrEmpty(valorDaMulta))
			{
				payment_condition.Add("penalty_fee_value", valorDaMulta);
				payment_condition.Add("penalty_fee_type", "amount");
			}

			// Interest follows the same rule as the fine: it is sent only with instruction code 1,
			// as a daily fixed amount. It starts after AplicarJurosAposDiaDoVencimento days.
			var juros = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinos.Contains(x.DestinoEnum));
			string valorDoJuros;
			if (juros?.CodigoInstrucao?.To<int>() == 1)
				valorDoJuros = juros.Valor.FormatarValor();
			else
				valorDoJuros = string.Empty;
			if (!string.IsNullOrEmpty(valorDoJuros))
			{
				payment_condition.Add("daily_fee_value", valorDoJuros);
				payment_condition.Add("daily_fee_type", "amount");
				payment_condition.Add("after_due_days", documentoCobranca.AplicarJurosAposDiaDoVencimento);
			}

			// Further discounts beyond the first are ignored. The first one is sent as a fixed
			// amount applied DiasAplicar days before the due date.
			var desconto = documentoCobranca.Mensagens.Where(x => destinos.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Desconto).ToList();

			var descontoUnico = desconto.FirstOrDefault();
			if (descontoUnico != null)
			{
				var payment_condition_discounts = new JsonObject
				{
					{"value", descontoUnico.Valor.FormatarValor()},
					{"value_type", "amount"},
					{"days_before_due", descontoUnico.DiasAplicar},
				};
				payment_condition.Add("payment_condition_discounts", payment_condition_discounts);
			}

			objCorpo.Add("payment_condition", payment_condition);
		}

		/// <summary>
		/// Each call yields a new GUID, so the customer and bill bodies get different codes, and a
		/// repeated run sends new ones.
		/// </summary>
		private string ObterCode()
		{
			return Guid.NewGuid().ToString();
		}

		/// <summary>
		/// Results were already written onto the documents during processing, so the registration
		/// object itself is returned unchanged.
		/// </summary>
		protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object respostaDoWebService)
		{
			return RegistroOnlineCobranca;
		}
	}
}
