/*
 * Sends and checks online payments through a bank's REST API: transfers and TEDs, boletos, and
 * DARF or GPS tributes without barcode. ProcessarNoWebService first makes sure a valid token
 * exists, then runs either the send methods or the query methods over the same list of
 * PagamentoOnline documents, editing each document in place with status, protocol, messages,
 * errors and raw JSON. Every request goes through the shared ComunicadorWebService, whose URI,
 * keys, token and parameters are reset from PagamentoOnline before each call, because the token
 * routine points it at the token endpoint. ConverteRetornoEmResposta turns each HTTP response into
 * a success or error object, and a 401 triggers one token renewal and a resend of that request.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10.Retorno;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10
{
    public class RemessaPagamentoOnlineCoraV10 : BasePagamentoOnline
    {
        /// <summary>
        /// Maps the API status strings to the texts stored in MensagemPagamento, with separate
        /// lookups for transfers and for boleto or tribute payments.
        /// </summary>
        private readonly TabelaOcorrenciaPagamentoOnlineCoraV10 _tebelaOcorrencia;
        public RemessaPagamentoOnlineCoraV10()
        {
            // The communicator is shared by every request below and is reconfigured before each
            // one, so it holds no lasting state of its own.
            ComunicadorWebService = new PagamentoOnlineCoraComunicadorV10();
            PagamentoOnlineApi = new PagamentoOnlineCoraApiV10();

            _tebelaOcorrencia = new TabelaOcorrenciaPagamentoOnlineCoraV10();
        }


        #region Protegidos
        /// <summary>
        /// Returns the same document list it received, changed in place. When the token cannot be
        /// obtained, no request is made and the token message is added to every document.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
					case EnumTipoProcessoWebService.RegistroPagamento:
                        
						//Obter token sempre que necessario
						var erroToken = ObterEPreencherTokenSeNecessario();
	                    if (!string.IsNullOrEmpty(erroToken))
	                    {
		                    PagamentoOnline.DocumentosPagamento
			                    .ForEach(d => d.ErrosPagamento.Add(erroToken));

							return PagamentoOnline.DocumentosPagamento;
	                    }

						var documentosPagamento = PagamentoOnline.DocumentosPagamento;	                    

	                    //Transferência e TED
	                    EnviarPagamentoTransferencia(documentosPagamento);

						//Boletos
					    EnviarPagamentoBoletos(documentosPagamento);
                        
						//Tributos sem código de barras
					    EnviarPagamentoTributoSemCodigoDeBarras(documentosPagamento);

	                    return documentosPagamento;
                        
                    case EnumTipoProcessoWebService.ConsultarPagamento:
                        
						//Obter token sempre que necessario
						var erroTokenConsulta = ObterEPreencherTokenSeNecessario();
						if (!string.IsNullOrEmpty(erroTokenConsulta))
						{
							PagamentoOnline.DocumentosPagamento
								.ForEach(d => d.ErrosPagamento.Add(erroTokenConsulta));

							return PagamentoOnline.DocumentosPagamento;
						}

						var documentosConsulta = PagamentoOnline.DocumentosPagamento;

						//Transferência - Consulta
						ConsultaTransferencias(documentosConsulta);

						//Boleto
					    ConsultaPagamentoBoletoBancario(documentosConsulta);


						return documentosConsulta;

					default:
                        // Any other process type is rejected with an exception instead of
                        // returning documents.
                        throw new Exception($"Processo [{ProcessoWebService.GetDescription()}] não implementado para o banco [{PagamentoOnlineApi.BancoCodigo}]!");
			}
        }

		#endregion

		#region Tributos

		/// <summary>
		/// Only PagamentoTributoSemCodigoDeBarras documents are taken, and of those only DARF
		/// normal and GPS forms are sent; a tribute with any other FormaDePagamentoBanco is not
		/// sent and gets no error here.
		/// </summary>
		private void EnviarPagamentoTributoSemCodigoDeBarras(List<DocumentoPagamento> docsPagamento)
	    {
			var tiposDocumentoTributoSemCodigoDeBarras = new List<EnumTipoPagamentoOnline>
		    {
			    EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras
		    };

			// Deferred query over the list; it is run again by each Any and by the DARF and GPS
			// filters.
			var documentoPagamentos = docsPagamento.Where(c => tiposDocumentoTributoSemCodigoDeBarras.Contains(c.TipoPagamento));

		    if (!documentoPagamentos.Any()) return;

			EnviarPagamentoDarfSemCodigoDeBarra(documentoPagamentos);
			EnviarPagamentoGpsSemCodigoDeBarra(documentoPagamentos);
		}

	    /// <summary>
	    /// Posts each GPS document to payments/gps with the contributor type in
	    /// identification_type.
	    /// </summary>
	    private void EnviarPagamentoGpsSemCodigoDeBarra(IEnumerable<DocumentoPagamento> documentosArrecadacao)
	    {

		    var tipoTributosSemCodigoDeBarras = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
		    {
			    EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps
		    };
		    
		    var documentoGps = documentosArrecadacao.Where(c => tipoTributosSemCodigoDeBarras.Contains(c.FormaDePagamentoBanco));
		    if (!documentoGps.Any()) return;

			//Boleto pode ser pago pela linha digitável ou atavés do key (code)
		    foreach (var documento in documentoGps)
		    {
			    // Resets URI, keys, token and parameters on the communicator before every
			    // document, since a previous request may have renewed the token.
			    this.PreencherDadosParaComunicacao();

			    // The outer code is the document key; PreecherDadosTributo adds the tribute itself
			    // under data.
			    var objCorpo = new JsonObject
			    {
				    {
					    "code", documento.ChaveDoBoleto.ToString()
				    }
			    };
				PreecherDadosTributo(objCorpo, documento);

			    var urlComplemento = ObterUrlComplementoPor(documento);
			    this.EnviarPagamento<RetornoSucessoTributoCoraApiV10>(objCorpo,
				    documento, urlComplemento);
		    }
	    }

		/// <summary>
		/// Posts each DARF normal document to payments/darf with type set to DARF.
		/// </summary>
		private void EnviarPagamentoDarfSemCodigoDeBarra(IEnumerable<DocumentoPagamento> documentosArrecadacao)
	    {
		    var tipoTributosSemCodigoDeBarras = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
		    {
			    EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal
		    };

		    var documentoDarf = documentosArrecadacao.Where(c => tipoTributosSemCodigoDeBarras.Contains(c.FormaDePagamentoBanco));
		    if (!documentoDarf.Any()) return;

		    //Boleto pode ser pago pela linha digitável ou atavés do key (code)
		    foreach (var documentoDarfSemCodigo in documentoDarf)
		    {
			    this.PreencherDadosParaComunicacao();

			    var objCorpo = new JsonObject
			    {
				    {
					    "code", documentoDarfSemCodigo.ChaveDoBoleto.ToString()
				    }
			    };
			    PreecherDadosTributo(objCorpo, documentoDarfSemCodigo);

				var urlComplemento = ObterUrlComplementoPor(documentoDarfSemCodigo);
				this.EnviarPagamento<RetornoSucessoTributoCoraApiV10>(objCorpo,
				    documentoDarfSemCodigo, urlComplemento);
		    }
	    }

	    /// <summary>
	    /// Builds the data object; the key of the tribute type field depends on the form: type for
	    /// DARF, identification_type for GPS. Dates go out as yyyy-MM-dd.
	    /// </summary>
	    private void PreecherDadosTributo(JsonObject objCorpo, DocumentoPagamento documentoTributo)
	    {
		    var objDadosTributos = new JsonObject
		    {
				{ "name", documentoTributo.Sacado.Nome},
				{ "code", documentoTributo.CodigoDaReceita},
				{ "identity", ObterInscricaoTributo(documentoTributo).RemovaSimbolos().RemovaEspacos()},
				{ ObterCampoTipoTributo(documentoTributo.FormaDePagamentoBanco), ObterTipoTributo(documentoTributo) },
				{ "reference_date", documentoTributo.DataReferencia.ConverteDataParaString("yyyy-MM-dd")},
				{ "due_date", documentoTributo.DataVencimento.ConverteDataParaString("yyyy-MM-dd")},
				{ "scheduled_at", documentoTributo.DataPagamento.ConverteDataParaString("yyyy-MM-dd")}
			};

		    PreencherValoresTributo(objDadosTributos, documentoTributo);

		    objCorpo.Add("data", objDadosTributos);
	    }

	    /// <summary>
	    /// Prefers the contributor inscription typed on the document and falls back to the CNPJ or
	    /// CPF of the Cendente.
	    /// </summary>
	    private string ObterInscricaoTributo(DocumentoPagamento documentoPagamento)
	    {
		    //A pessoa pode possuir varios tipos de inscrições no pix, com isso precisa salvar e ser preenchido essse campo
		    if (!string.IsNullOrEmpty(documentoPagamento.InscricaoContribuinte))
			    return documentoPagamento.InscricaoContribuinte.RemovaSimbolos().RemovaEspacos();

			return ObterInscricao(documentoPagamento.Cendente);
	    }

	    /// <summary>
	    /// Throws for any form other than DARF normal or GPS; callers only pass those two.
	    /// </summary>
	    private string ObterCampoTipoTributo(EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBanco)
	    {
		    switch (formaDePagamentoBanco)
		    {
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal:
					return "type";

			    case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
				    return "identification_type";
				default:
				    throw new Exception($"Não é permitido o pagamento para {formaDePagamentoBanco.GetDescription()}");
		    }
	    }

	    /// <summary>
	    /// All three amounts are sent as integer cents.
	    /// </summary>
	    private void PreencherValoresTributo(JsonObject objDadosTributos, DocumentoPagamento documentoTributo)
	    {
		    var amount = new JsonObject
		    {
				{ "main", FormataValor(documentoTributo.ValorPagamento)},
				{ "fine", FormataValor(documentoTributo.ValorDeMulta)},
				{ "interest", FormataValor(documentoTributo.ValorDeJuros)}
			};

		    objDadosTributos.Add("amount", amount);
	    }

	    /// <summary>
	    /// Formats with two decimals, then drops both group and decimal separators, which works
	    /// with either culture convention. Example: 1234.5 becomes 1,234.50 or 1.234,50, then
	    /// 123450. A value of 0 gives 000, which is 0.
	    /// </summary>
	    private int FormataValor(decimal valor)
		    => valor.ToString($"n{2}").Replace(".", "").Replace(",", "").To<int>();

	    private object ObterTipoTributo(DocumentoPagamento documentoPagamento)
	    {
		    switch (documentoPagamento.FormaDePagamentoBanco)
		    {
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal:
					return "DARF";

			    case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
				    return ObterTipoContribuinte(documentoPagamento);
				default:
				    throw new Exception($"Não é permitido o pagamento para {documentoPagamento.FormaDePagamentoBanco.GetDescription()}");
		    }
	    }

	    /// <summary>
	    /// TipoContribuinte is an int compared with the enum values; Nb gives NIT, PisPasep gives
	    /// PASEP, and any other value, including zero, gives PIS.
	    /// </summary>
	    private object ObterTipoContribuinte(DocumentoPagamento documentoPagamento)
	    {
		    switch (documentoPagamento.TipoContribuinte)
		    {
			    case (int)EnumTipoDeInscricaoGenerico.Nb:
				    return "NIT";

				case (int)EnumTipoDeInscricaoGenerico.PisPasep:
				    return "PASEP";

				default:
				    return "PIS";
		    }
	    }

	    /// <summary>
	    /// Returns darf or gps for the payments/ URL; any other form gives an empty string, leaving
	    /// the URL as payments/.
	    /// </summary>
	    private string ObterUrlComplementoTributoPor(DocumentoPagamento documentoTributo)
	    {
		    switch (documentoTributo.FormaDePagamentoBanco)
		    {
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal:
					return "darf";

			    case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
				    return "gps";
		    }

		    return string.Empty;
	    }

		#endregion

		#region Arrecadacao

	    /// <summary>
	    /// Takes arrecadação documents not yet Liquidado and throws when any exist; with none it
	    /// returns without a request.
	    /// </summary>
	    private void ConsultaPagamentoArrecedacao(List<DocumentoPagamento> docsConsulta)
	    {
		    var tiposDocumentoArrecadacao = new List<EnumTipoPagamentoOnline> {EnumTipoPagamentoOnline.PagamentoArrecadacao};
			var docsArrecadacao = docsConsulta.Where(c => tiposDocumentoArrecadacao.Contains(c.TipoPagamento) && c.SituacaoPagamento != SituacaoDaOcorrenciaEnum.Liquidado).ToList();
			if (!docsArrecadacao.Any()) return;

			throw new Exception($"Consulta não implementada para o tipo de pagamento {EnumTipoPagamentoOnline.PagamentoArrecadacao.GetDescription()}");

	    }

		#endregion

		#region Boleto

	    //Método para consultar boleto no banco, o cora tem metodos para consultar cada tipo separando por TAL ou TRIBUTO
	    private void ConsultaPagamentoBoletoBancario(List<DocumentoPagamento> docsConsulta)
	    {
		    #region Consulta Boleto
		    // Tributes without barcode are queried here too, since they are posted under
		    // payments/.
		    var tiposDocumentoBoleto = new List<EnumTipoPagamentoOnline> {EnumTipoPagamentoOnline.PagamentoBoleto, EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
		    var docsBoleto = docsConsulta.Where(c => tiposDocumentoBoleto.Contains(c.TipoPagamento) && c.SituacaoPagamento != SituacaoDaOcorrenciaEnum.Liquidado).ToList();
			if (!docsBoleto.Any()) return;
		    #endregion

			#region Parametros para Consulta

		    // One GET is made per status listed here; transactions with other statuses are not
		    // fetched.
		    var statusTransacoes = new List<string> { "APPROVED", "DENIED", "EXPIRED"};


		    // The query window runs from the day of the earliest created payment to the day of the
		    // latest. For example, documents created on the 3rd and the 9th query from the 3rd to
		    // the 9th. Documents without a creation date are left out of the window.
		    var primeira = docsBoleto.Min(c => c.DataCriacaoPagamento)?.FirstHour();
		    var ultima = docsBoleto.Max(c => c.DataCriacaoPagamento)?.FirstHour();
		    // Min and Max skip null dates, so primeira is null only when no document has a
		    // creation date, and then nothing is queried.
		    if (primeira == null) return;
		    var parametrosUrl = new Dictionary<string, object>
		    {
			    {"start", primeira.Value.ConverteDataParaString("yyyy-MM-dd")},
			    {"end", ultima.Value.ConverteDataParaString("yyyy-MM-dd")}
		    };
		    // Query parameters go through ParametrosApi in ObterTransacaoBanco, not in this path.
		    var complementoUrl = $"payments/";

		    #endregion
		    this.ConsultaTransacoesDoBanco<RetornoSucessoBoletoCoraApiV10>(docsBoleto, statusTransacoes, complementoUrl, parametrosUrl);
	    }

		/// <summary>
		/// Posts each boleto to payments with its key, the digitable line without symbols or
		/// spaces, and the scheduled date.
		/// </summary>
		private void EnviarPagamentoBoletos(List<DocumentoPagamento> docsPagamento)
	    {
		    var tiposDocumentBoleto = new List<EnumTipoPagamentoOnline> {EnumTipoPagamentoOnline.PagamentoBoleto};
			var documentoBoletos = docsPagamento.Where(c => tiposDocumentBoleto.Contains(c.TipoPagamento));

		    if (!documentoBoletos.Any()) return;

			//Boleto pode ser pago pela linha digitável ou atavés do key (code)
			foreach (var boleto in documentoBoletos)
		    {
			    this.PreencherDadosParaComunicacao();

			    var objCorpo = new JsonObject
			    {
				    { "code", boleto.ChaveDoBoleto},
				    { "digitable_line", boleto.LinhaDigitavel.RemovaSimbolos().RemovaEspacos() },
				    { "scheduled", boleto.DataPagamento.ToString("yyyy-MM-dd")}
			    };

			    var urlComplemento = ObterUrlComplementoPor(boleto);
			    this.EnviarPagamento<RetornoSucessoBoletoCoraApiV10>(objCorpo, boleto, urlComplemento);
		    }
	    }

		#endregion

		#region Transferência/TED

		/// <summary>
		/// Queries TEDs and transfers not yet Liquidado, using the same date window rule as
		/// boletos, against the third-party transfers path.
		/// </summary>
		private void ConsultaTransferencias(List<DocumentoPagamento> docsConsulta)
	    {
		    var tiposDocumentoTransferencia = new List<EnumTipoPagamentoOnline>
			    {EnumTipoPagamentoOnline.PagamentoTed, EnumTipoPagamentoOnline.PagamentoTransferencia};
		    var docsTransferenciaTed = docsConsulta
			    .Where(c => tiposDocumentoTransferencia.Contains(c.TipoPagamento)
			                && c.SituacaoPagamento != SituacaoDaOcorrenciaEnum.Liquidado)
			    .ToList();
		    if (!docsTransferenciaTed.Any()) return;

		    //Parametros para Consulta
		    var statusTransacoes = new List<string> { "COMPLETED", "CANCELED", "REFUNDED" };


		    var primeira = docsTransferenciaTed.Min(c => c.DataCriacaoPagamento)?.FirstHour();
		    var ultima = docsTransferenciaTed.Max(c => c.DataCriacaoPagamento)?.FirstHour();
		    if (primeira == null) return;
		    var parametrosUrl = new Dictionary<string, object>
		    {
			    { "start", primeira.Value.ConverteDataParaString("yyyy-MM-dd") },
			    { "end", ultima.Value.ConverteDataParaString("yyyy-MM-dd")}
		    };

		    var complementoUrl = $"transfer/third-party/transfers/";
		    this.PreencherDadosParaComunicacao(); //Foi necessário pois para alguns bancos o acesso e transferencia é separado
		    this.ConsultaTransacoesDoBanco<RetornoSucessoTransferenciaCoraApiV10>(docsTransferenciaTed, statusTransacoes, complementoUrl, parametrosUrl);
	    }

		/// <summary>
		/// Runs one GET per status and applies each result to the documents. A success is matched
		/// by protocol; an error is added to every document in the list, since a query failure
		/// cannot be tied to one payment.
		/// </summary>
		private void ConsultaTransacoesDoBanco<T>(List<DocumentoPagamento> documentoPagamentos, List<string> statusTransacoes, string urlComplementoBase, Dictionary<string, object> parametrosUrl = null)
		{
			foreach (var statusTransacao in statusTransacoes)
			{
				var retorno = this.ObterTransacaoBanco<T>(urlComplementoBase, statusTransacao, parametrosUrl);

				switch (retorno)
				{
					case RetornoSucessoBoletoCoraApiV10 sucessoBoleto:
						this.ValidarTrancacaoDoBancoBoleto(documentoPagamentos, sucessoBoleto);
						break;

					case RetornoSucessoTransferenciaCoraApiV10 sucessoTransferencia:
						this.ValidarTrancacaoDoBancoTransferencia(documentoPagamentos, sucessoTransferencia);
						break;

					// On a 401 the token expiry is cleared so the next call renews it, and only
					// the failed status is queried again. If the renewal fails, its message goes
					// to every document.
					case RetornoErroCoraApiV10 erro:
						//Assume erro de token se não identificar se é exatemente erro por falha no token
						if (erro.ErroToken)
						{
							//Obter token sempre que necessario

							PagamentoOnline.ValidadeToken = DateTime.MinValue;
							var mensageToken = ObterEPreencherTokenSeNecessario();
							if (string.IsNullOrEmpty(mensageToken))
							{
								PreencherDadosParaComunicacao();
								this.ConsultaTransacoesDoBanco<T>(documentoPagamentos,
									new List<string> { statusTransacao }, urlComplementoBase, parametrosUrl);
							}
							else
							{
								documentoPagamentos.ForEach(p =>
								{
									p.ErrosPagamento.Add(mensageToken);
								});
							}
						}
						else
						{
							// The same error can come back for each status, so a message already
							// present on a document is not added again.
							documentoPagamentos.ForEach(p =>
							{
								var mensagemDeErro = $"[{erro.code}]- {erro.message}";
								if(!p.ErrosPagamento.Contains(mensagemDeErro))
									p.ErrosPagamento.Add(mensagemDeErro);
							});
						}
						break;
				}
			}

		}

	    /// <summary>
	    /// Transactions with no document of the same protocol are ignored. Each matched document
	    /// stores the whole page JSON, not just its own item.
	    /// </summary>
	    private void ValidarTrancacaoDoBancoTransferencia(List<DocumentoPagamento> documentoPagamentos, RetornoSucessoTransferenciaCoraApiV10 sucessoTransferencia)
	    {
		    foreach (var transacaoTransferencia in sucessoTransferencia.content)
		    {
			    var documentoPagamento = documentoPagamentos
				    .FirstOrDefault(c =>
						c.ProtocoloPagamentoOnline == transacaoTransferencia.id);

			    if (documentoPagamento == null) continue;

			    documentoPagamento.JsonRetornoApi = sucessoTransferencia.JsonRetornoApi;
			    documentoPagamento.SituacaoPagamento = ObterSituacaoRetorno(transacaoTransferencia.status);
			    documentoPagamento.MensagemPagamento = _tebelaOcorrencia.ObterOcrrenciaTransfereciaPor(transacaoTransferencia.status).Value;
		    }
	    }

		/// <summary>
		/// Same matching as for transfers, using the payment occurrence table for the message.
		/// </summary>
		private void ValidarTrancacaoDoBancoBoleto(List<DocumentoPagamento> documentoPagamentos, RetornoSucessoBoletoCoraApiV10 sucessoBoleto)
	    {
		    foreach (var transacoesBoleto in sucessoBoleto.content)
		    {
			    var documentoPagamento = documentoPagamentos
				    .FirstOrDefault(c => 
						c.ProtocoloPagamentoOnline == transacoesBoleto.id);

			    if (documentoPagamento == null) continue;

			    documentoPagamento.JsonRetornoApi = sucessoBoleto.JsonRetornoApi;
			    documentoPagamento.SituacaoPagamento = ObterSituacaoRetorno(transacoesBoleto.status);
			    documentoPagamento.MensagemPagamento = _tebelaOcorrencia.ObterOcrrenciaPagamentoPor(transacoesBoleto.status).Value;
		    }
	    }

		/// <summary>
		/// Adds the status to the shared parameter dictionary, sends a GET with no body and returns
		/// the converted response. The raw body is copied into JsonRetornoApi by reflection when
		/// the response type has that property.
		/// </summary>
		private object ObterTransacaoBanco<T>(string complementoUrl, string status, Dictionary<string, object> parametros = null)
	    {

		    #region Preenche parametros

			// With no dictionary only the status is sent. An existing status key is kept as is, so
			// removing it at the end matters for the next status.
			if (parametros == null)
			    parametros = new Dictionary<string, object> { { "status", status} };
			else
			{
				if (!parametros.ContainsKey("status"))
					parametros.Add("status", status);
			}

		    // Must run before the request, since it also resets the communicator from
		    // PagamentoOnline.
		    PreencherParamentosApiCasoNecessario(parametros);

			#endregion

		    var retornoConsulta = ComunicadorWebService.ExecutarRequisicao(Method.GET, null, complementoUrl);
		    var jsonRetorno = ((IRestResponse)retornoConsulta)?.Content ?? string.Empty;

		    var resposta = this.ConverteRetornoEmResposta<T>(retornoConsulta);

		    var propriedadeJsonRetornoApi = resposta.GetType().GetProperty("JsonRetornoApi");
		    if (propriedadeJsonRetornoApi != null)
			    propriedadeJsonRetornoApi.SetValue(resposta, jsonRetorno);

			//Remove os parametros de conulstar para que o mesmo assuma seu próprio valor na tentativa de refazer a consulta caso token esteja expirado
			parametros.Remove("status");
		    return resposta;
	    }

	    /// <summary>
	    /// Resets the communicator first, which replaces ParametrosApi with the list from
	    /// PagamentoOnline or with an empty list.
	    /// </summary>
	    private void PreencherParamentosApiCasoNecessario(Dictionary<string, object> parametros)
	    {
		    if (parametros == null) return;

		    this.PreencherDadosParaComunicacao();
		    // When the communicator has no parameters, every dictionary entry is added as a name
		    // and text value.
		    if (!ComunicadorWebService.ParametrosApi.Any())
		    {
			    ComunicadorWebService.ParametrosApi.AddRange(
				    parametros
						.ToList()
						.Select(p => new ParametroApi()
					    {
						    Nome = p.Key,
						    Valor = p.Value.ToString()
					    }));
			    return;
		    }

		    // A key is kept when at least one current parameter has a different name. Current
		    // parameters with a kept name are removed before the new ones are added, so those
		    // names end up with the dictionary value.
		    var novoParametroParaAdionar = parametros
			    .ToList()
			    .Where(c => ComunicadorWebService.ParametrosApi.Exists(p => c.Key != p.Nome))
			    .Select(p => new ParametroApi()
			    {
				    Nome = p.Key,
				    Valor = p.Value.ToString()
			    }).ToList();

		    ComunicadorWebService.ParametrosApi.RemoveAll(p => novoParametroParaAdionar.Exists(n => n.Nome == p.Nome));

		    ComunicadorWebService.ParametrosApi.AddRange(novoParametroParaAdionar);
		}

	    /// <summary>
	    /// Posts each TED or transfer to transfers with the TecId as code, category PAYROLL, amount
	    /// in cents, scheduled date and the destination account.
	    /// </summary>
	    private void EnviarPagamentoTransferencia(List<DocumentoPagamento> docsPagamento)
	    {
		    var tiposDocumentoTransferencia = new List<EnumTipoPagamentoOnline>
			    {EnumTipoPagamentoOnline.PagamentoTed, EnumTipoPagamentoOnline.PagamentoTransferencia};
		    var documentoTransferencias = docsPagamento.Where(c => tiposDocumentoTransferencia.Contains(c.TipoPagamento));

		    if (!documentoTransferencias.Any()) return;

		    foreach (var docsTransferencias in documentoTransferencias)
		    {
			    this.PreencherDadosParaComunicacao();

			    var objCorpo = new JsonObject
			    {
				    {"code",docsTransferencias.TecId.ToString() },
				    {"category", "PAYROLL"}
			    };

			    this.PreencherValor(objCorpo, docsTransferencias);

			    objCorpo.Add("scheduled", docsTransferencias.DataPagamento.ToString("yyyy-MM-dd"));
			    
				this.PreencherDadosRecebedor(objCorpo, docsTransferencias);
			    

			    var urlComplemento = ObterUrlComplementoPor(docsTransferencias);
			    this.EnviarPagamento<RetornoSucessoTransferenciaCoraApiV10>(objCorpo, docsTransferencias, urlComplemento);
		    }
	    }

	    #endregion
	    
		#region Privados
		/// <summary>
		/// Posts the body, stores the sent and received JSON on the document, then applies the
		/// result. The JSON is stored before the result is applied, so a resend after a 401
		/// overwrites it with the later exchange.
		/// </summary>
		private void EnviarPagamento<T>(object objCorpo, DocumentoPagamento documentoPagamento, string complementoUrl)
		{
			var retornoEnvio = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, complementoUrl);
			var resposta = this.ConverteRetornoEmResposta<T>(retornoEnvio);

			var jsonRetorno = ((IRestResponse) retornoEnvio)?.Content ?? string.Empty;

			documentoPagamento.JsonEnviadoNaApi = objCorpo.ToString();
			documentoPagamento.JsonRetornoApi = jsonRetorno;
			
			this.PreencherDadosDaResposta<T>(objCorpo, documentoPagamento, resposta);
		}

		/// <summary>
		/// Destination account data comes from ContaCedente and the holder from Cendente.
		/// </summary>
		private void PreencherDadosRecebedor(JsonObject objCorpo, DocumentoPagamento documentoPagamento)
		{
			var objRecebedor = new JsonObject
			{
				{"bank_code", ObterCodigoBanco(documentoPagamento.ContaCedente)},
				{"account_type",ObterTipoDeConta(documentoPagamento.ContaCedente)},
				{"branch_number", ObterAgencia(documentoPagamento.ContaCedente)},
				{"account_number", ObterConta(documentoPagamento.ContaCedente)}
			};

			PreencherDadosTitulaConta(objRecebedor, documentoPagamento);

			objCorpo.Add("destination", objRecebedor);
		}

		private void PreencherDadosTitulaConta(JsonObject objRecebedor, DocumentoPagamento documentoPagamento)
		{
			var objTitular = new JsonObject
			{
				{ "name", documentoPagamento.Cendente.Nome}
			};

			PreencherDocumentoTitulaConta(objTitular, documentoPagamento.Cendente);

			objRecebedor.Add("holder", objTitular);
		}

		private void PreencherDocumentoTitulaConta(JsonObject objTitular, IEntidadeBancaria cendente)
		{
			var objDocumento = new JsonObject
			{
				{"identity", ObterInscricao(cendente)},
				{"type", ObterTipoInscricao(cendente)}
			};

			objTitular.Add("document", objDocumento);
		}

		/// <summary>
		/// CNPJ inscriptions are cleaned as CNPJ; any other type is cleaned as CPF.
		/// </summary>
		private string ObterInscricao(IEntidadeBancaria entidadeBancaria)
		{
			if (entidadeBancaria.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj)
				return entidadeBancaria.CnpjCpf.LimparCnpj().NoSimbols();

			return entidadeBancaria.CnpjCpf.LimparCpf().NoSimbols();
		}

		/// <summary>
		/// Any type other than CNPJ is sent as CPF.
		/// </summary>
		private string ObterTipoInscricao(IEntidadeBancaria entidadeBancaria)
		{
			if (entidadeBancaria.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj)
				return "CNPJ";

			return "CPF";
		}

		/// <summary>
		/// A number that already holds a hyphen is taken as carrying its digit and only loses its
		/// symbols. Otherwise the separate digit is appended: account 12345 with digit 6 gives
		/// 123456; with no digit, 12345 is sent unchanged.
		/// </summary>
		private string ObterConta(IIdentificacaoDaContaCorrente contaBancaria)
		{
			//Caso pessoa informa com digito, não fazer tratameno pois irar invalidar o valor
			var digitoDoCedente = contaBancaria.NumeroDaConta.Split('-');
			if (digitoDoCedente.Length > 1)
				return contaBancaria.NumeroDaConta.NoSimbols();

			return string.IsNullOrEmpty(contaBancaria.DigitoVerificadorDaConta)
				? contaBancaria.NumeroDaConta
				: $"{contaBancaria.NumeroDaConta}{contaBancaria.DigitoVerificadorDaConta}";
		}

		/// <summary>
		/// Same rule as the account: 1234 with digit 5 gives 12345, and 1234-5 only loses its
		/// symbols.
		/// </summary>
		private string ObterAgencia(IIdentificacaoDaContaCorrente contaBancaria)
		{
			//Caso pessoa informa com digito, não fazer tratameno pois irar invalidar o valor
			var digitoDaAgencia = contaBancaria.NumeroDaAgencia.Split('-');
			if (digitoDaAgencia.Length > 1)
				return contaBancaria.NumeroDaAgencia.NoSimbols();

			return string.IsNullOrEmpty(contaBancaria.DigitoVerificadorDaAgencia)
				? contaBancaria.NumeroDaAgencia
				: $"{contaBancaria.NumeroDaAgencia}{contaBancaria.DigitoVerificadorDaAgencia}";
		}

		/// <summary>
		/// Only ContaPoupanca gives SAVINGS; every other type, including unknown values, gives
		/// CHECKING.
		/// </summary>
		private string ObterTipoDeConta(IIdentificacaoDaContaCorrente contaBancaria)
		{
			switch (contaBancaria.TipoConta)
			{
				case TipoContaBancariaEnum.ContaCorrente:
					return "CHECKING";
                
				case TipoContaBancariaEnum.ContaPoupanca:
					return "SAVINGS";

				default:
					return "CHECKING";
            }
		}

		/// <summary>
		/// Status 200 and 201 deserialize into T. Every other status gives a RetornoErroCoraApiV10
		/// whose code is the numeric HTTP status.
		/// </summary>
		private object ConverteRetornoEmResposta<T>(object retorno)
		{
			var retornoComunicacao = (IRestResponse)retorno;
			switch ((int)retornoComunicacao.StatusCode)
			{
					case 200:
					case 201:
						var retornoSucesso = new RestSharp.Deserializers.JsonDeserializer().Deserialize<T>(retornoComunicacao);
						return retornoSucesso;
					case 400:
					case 403:
						var retornoErro = new RetornoErroCoraApiV10();
						// The body is parsed only if it looks like JSON; otherwise the RestSharp
						// error message is used.
						if (!string.IsNullOrEmpty(retornoComunicacao.Content) && retornoComunicacao.Content.Contains("{"))
						{
							retornoErro = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroCoraApiV10>(retornoComunicacao);
						}
						else
						{
							retornoErro.message = retornoComunicacao.ErrorMessage;
						}
								
						retornoErro.code = ((int)retornoComunicacao.StatusCode).ToString();
						return retornoErro;

					// Only 401 sets ErroToken, which is what makes callers renew the token and
					// retry.
					case 401:
						var retornoErroToken = new RetornoErroCoraApiV10();
						if (!string.IsNullOrEmpty(retornoComunicacao.Content) && retornoComunicacao.Content.Contains("{"))
						{
							retornoErroToken = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroCoraApiV10>(retornoComunicacao);
						}
						else
						{
							retornoErroToken.message = retornoComunicacao.ErrorMessage;
						}
						retornoErroToken.ErroToken = true;
						retornoErroToken.code = ((int)retornoComunicacao.StatusCode).ToString();
						return retornoErroToken;

					// Any other status, including an HTTP status of 0, is handled like 400.
					default:
						var retornoEXception = new RetornoErroCoraApiV10();
						if (!string.IsNullOrEmpty(retornoComunicacao.Content) && retornoComunicacao.Content.Contains("{"))
						{
							retornoEXception = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroCoraApiV10>(retornoComunicacao);
						}
						else
						{
							retornoEXception.message = retornoComunicacao.ErrorMessage;
						}
						retornoEXception.code = ((int)retornoComunicacao.StatusCode).ToString();
						return retornoEXception;
			}
		}

		/// <summary>
		/// Applies a send result to one document. The protocol and creation date set here are what
		/// the query methods later use to match transactions and to build the date window.
		/// </summary>
		private void PreencherDadosDaResposta<T>(object objCorpo, DocumentoPagamento documentoPagamento, object resposta, bool ehConsulta = false)
		{
			switch (resposta)
			{
				case RetornoSucessoTransferenciaCoraApiV10 sucessoTransferencia:
					documentoPagamento.SituacaoPagamento = ObterSituacaoRetorno(sucessoTransferencia.status);
					documentoPagamento.ProtocoloPagamentoOnline = sucessoTransferencia.id;
					// Only transfers copy a scheduled date from the response into DataPagamento.
					documentoPagamento.DataPagamento = sucessoTransferencia.scheduled;
					documentoPagamento.DataCriacaoPagamento = sucessoTransferencia.created_at;
					documentoPagamento.MensagemPagamento = _tebelaOcorrencia.ObterOcrrenciaTransfereciaPor(sucessoTransferencia.status).Value;
					
					break;

				case RetornoSucessoBoletoCoraApiV10 sucessoBoleto:
					documentoPagamento.SituacaoPagamento = ObterSituacaoRetorno(sucessoBoleto.status);
					documentoPagamento.ProtocoloPagamentoOnline = sucessoBoleto.id;
					documentoPagamento.DataCriacaoPagamento = sucessoBoleto.created_at;
					documentoPagamento.MensagemPagamento = _tebelaOcorrencia.ObterOcrrenciaPagamentoPor(sucessoBoleto.status).Value;
					break;

				case RetornoSucessoTributoCoraApiV10 sucessoTributo:
					documentoPagamento.SituacaoPagamento = ObterSituacaoRetorno(sucessoTributo.data.status);
					documentoPagamento.ProtocoloPagamentoOnline = sucessoTributo.data.id;
					documentoPagamento.DataCriacaoPagamento = sucessoTributo.data.created_at;
					documentoPagamento.MensagemPagamento = _tebelaOcorrencia.ObterOcrrenciaPagamentoPor(sucessoTributo.data.status).Value;
					break;

				// A token error renews the token and resends once through EnviarPagamento. If the
				// same request gets another 401, this path runs again.
				case RetornoErroCoraApiV10 retornoErro:
					//Caso seja erro de Token, refazer o processo
					if (retornoErro.ErroToken)
					{
						PagamentoOnline.ValidadeToken = DateTime.MinValue;
						var mensageToken = ObterEPreencherTokenSeNecessario();
						if (string.IsNullOrEmpty(mensageToken))
						{
							PreencherDadosParaComunicacao();
							this.EnviarPagamento<T>(objCorpo, documentoPagamento, ObterUrlComplementoPor(documentoPagamento));
						}
						else
						{
							documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
							documentoPagamento.ErrosPagamento.Add(mensageToken);
						}
					}
					else if(retornoErro.errors != null && retornoErro.errors.Any())
						{
						retornoErro.errors.ForEach(erro =>
						{
							var mensagemErro = $"[{erro.id}] - {erro.message}";
							documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
							documentoPagamento.ErrosPagamento.Add(mensagemErro);
						});
					}
					else
					{
						// Without detailed errors, the status code and message form a single
						// error.
						var mensagemErro = $"{retornoErro.code} - {retornoErro.message}";
						documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
						documentoPagamento.ErrosPagamento.Add(mensagemErro);
					}

					break;
			}
		}

		/// <summary>
		/// Returns the path under the base URI for each payment type; any other type throws.
		/// </summary>
		private string ObterUrlComplementoPor(DocumentoPagamento documentoPagamento)
		{
			switch (documentoPagamento.TipoPagamento)
			{
				case EnumTipoPagamentoOnline.PagamentoTransferencia:
				case EnumTipoPagamentoOnline.PagamentoTed:
					return "transfers";
					
				case EnumTipoPagamentoOnline.PagamentoBoleto:
					return "payments";
					
				case EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras:
					return $"payments/{ObterUrlComplementoTributoPor(documentoPagamento)}";
					
				default:
					throw new Exception($"Tipo {documentoPagamento.TipoPagamento.GetDescription()} de pagamento não permitido para esse layout");
			}
		}

		/// <summary>
		/// Unknown statuses, including DENIED, EXPIRED and null, fall to Rejeitado.
		/// </summary>
		private SituacaoDaOcorrenciaEnum ObterSituacaoRetorno(string statusPagamento)
		{
			switch (statusPagamento)
			{
				case "CREATED":
				case "INITIATED":
					return  SituacaoDaOcorrenciaEnum.Agendado;
					
				case "COMPLETED":
				case "APPROVED":
					return SituacaoDaOcorrenciaEnum.Liquidado;
					
				case "CANCELED":
					return SituacaoDaOcorrenciaEnum.Cancelado;
					
				case "REFUNDED":
					return SituacaoDaOcorrenciaEnum.Estorno;

				default:
					return SituacaoDaOcorrenciaEnum.Rejeitado;
			}
		}

		/// <summary>
		/// Points the communicator back to the registration URI and restores the credentials from
		/// PagamentoOnline. It must run after any token call, since
		/// ObterEPreencherTokenSeNecessario points the communicator at the token URI and may swap
		/// the third key for the refresh token.
		/// </summary>
		private void PreencherDadosParaComunicacao()
		{
			ComunicadorWebService.Token = PagamentoOnline.Token;
			ComunicadorWebService.WsBaseUri = PagamentoOnline.WsUriRegistro;
			ComunicadorWebService.ChaveAutenticacao1 = PagamentoOnline.ChaveAutenticacao1;
			ComunicadorWebService.ChaveAutenticacao2 = PagamentoOnline.ChaveAutenticacao2;
			ComunicadorWebService.ChaveAutenticacao3 = PagamentoOnline.ChaveAutenticacao3;
			ComunicadorWebService.ParametrosApi = PagamentoOnline.ParametrosApi ?? new List<IParametroApi>();

		}

		/// <summary>
		/// Keeps the part before the first hyphen, so 077-9 gives 077; a null bank code gives null.
		/// </summary>
		private string ObterCodigoBanco(IIdentificacaoDaContaCorrente contaBancaria)
			=> contaBancaria.CodigoDoBanco?.Split('-')[0];

		private void PreencherValor(JsonObject objCorpo, DocumentoPagamento documentoPagamento)
		{
			var amount = FormataValor(documentoPagamento.ValorPagamento);

			objCorpo.Add("amount", amount);
		}

		protected override object TestarComunicacaoComunicacao()
			=> throw new Exception("Teste de comunicação não implementado!");

		/// <summary>
		/// Verifica a validade do token e caso esteja inválido efetua a solicitação para gerar o novo token
		/// </summary>
		/// <returns>Caso ocorra falha retorno a mensagem</returns>
		private string ObterEPreencherTokenSeNecessario()
		{
			// A token is reused while it exists and its expiry is still in the future.
			if (!string.IsNullOrEmpty(PagamentoOnline.Token) && PagamentoOnline.ValidadeToken > DateTime.Now)
				return null;

			// When an old token exists this is always true at this point, so a refresh token
			// replaces the third key; with no token, the third key is sent.
			var ehRefreshToken = !string.IsNullOrEmpty(PagamentoOnline.Token) && PagamentoOnline.ValidadeToken <= DateTime.Now;

			//Obter novo token
			ComunicadorWebService.WsBaseUri = PagamentoOnline.WsUriToken;
			ComunicadorWebService.ChaveAutenticacao1 = PagamentoOnline.ChaveAutenticacao1;
			ComunicadorWebService.ChaveAutenticacao2 = PagamentoOnline.ChaveAutenticacao2;
			ComunicadorWebService.ChaveAutenticacao3 = ehRefreshToken 
				? PagamentoOnline.RefreshToken 
				: PagamentoOnline.ChaveAutenticacao3;
			ComunicadorWebService.Token = PagamentoOnline.Token;

			var retornoToken = ComunicadorWebService.ObterToken();
			var tituloTipo = retornoToken.GetType();
			// Any result other than TokenCoraApi is taken as an error and its text is returned.
			if (tituloTipo != typeof(TokenCoraApi))
				return retornoToken.ToString();
			
			var tokenCora = (TokenCoraApi) retornoToken;
			// Token type and access token are stored together, separated by a space, and sent as
			// is in later requests.
			PagamentoOnline.Token = $"{tokenCora.token_type} {tokenCora.access_token}";
			// Expiry is counted from now: expires_in 3600 gives one hour.
			PagamentoOnline.ValidadeToken = DateTime.Now.AddSeconds(tokenCora.expires_in);
			PagamentoOnline.RefreshToken = tokenCora.refresh_token;

			return null;
		}

		/// <summary>
		/// The document list was already updated in place during processing, so the same
		/// PagamentoOnline object is returned.
		/// </summary>
		protected override IPagamentoOnline ConverterRespostaRegistro(object respostaDoWebService) => PagamentoOnline;

		#endregion
	}
}
