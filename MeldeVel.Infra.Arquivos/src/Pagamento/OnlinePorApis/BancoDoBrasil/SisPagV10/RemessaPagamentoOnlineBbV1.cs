/*
 * Sends payment batches to the Banco do Brasil payment API and queries the status of payments
 * already sent, writing the results back onto each DocumentoPagamento of PagamentoOnline.
 * ProcessarNoWebService first makes sure a bearer token is valid and that every document's payment
 * type is supported. For a send, it splits the documents by payment type and posts one JSON batch
 * per group; each accepted entry gets a protocol, the Agendado status and, for inclusions, a
 * release call. For a query, it issues one GET per document using its protocol. A 401 reply clears
 * the token's validity, fetches a new token and repeats the same request; token failures and API
 * errors end up as text in ErrosPagamento.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10
{
	using MeldeVel.Infra.Tipos;
	using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using RestSharp;
	using MeldeVel.Infra.Tipos.Extensoes;
	using Newtonsoft.Json;
	using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
	using MeldeVel.Infra.Arquivos.Bancos;
	using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.Enumeadores;
	using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;
	using MeldeVel.Infra.Arquivos.Pagamento.Enums;
	
	
	/// <summary>
	/// Objeto que lida com a comunicação com web service do banco do brasil para remessa de registro da nomeação de movmentações do Sispag.
	/// </summary>
	public class RemessaPagamentoOnlineBbV1 : BasePagamentoOnline
	{
		/// <summary>
		/// Name of the property that ConverteRetornoEmResposta looks up by reflection on a success
		/// type; when that property exists, it receives the cleaned JSON text of the reply.
		/// </summary>
		private const string PropriedadeJsonRetornoConsulta = "JsonRetorno";
		
		/// <summary>
		/// Occurrence table that turns the API's estadoPagamento text into a
		/// SituacaoDaOcorrenciaEnum value and into a code/description pair for messages.
		/// </summary>
		private readonly TabelaOcorrenciasPagamentoOnlineBbV10 _tabelaOcorrenciaPagamento;
		
		/// <summary>
		/// Construtor do tipo <c>RemessaPagamentoOnlineBbV1</c>.
		/// </summary>
		public RemessaPagamentoOnlineBbV1()
		{
			// The communicator and API objects set here are the ones every request and token call
			// in this class goes through.
			ComunicadorWebService = new PagamentoOnlineBbComunicadorV1();
			PagamentoOnlineApi = new PagamentoOnlineBbApiV1();
			// Created once per instance and shared by all the query-filling methods.
			_tabelaOcorrenciaPagamento = new TabelaOcorrenciasPagamentoOnlineBbV10();
		}
		
		/// <summary>
		/// Método responsavel por comunicar com o webservice para registrar ou consultar pagamentos.
		/// </summary>
		/// <returns>A lista de documentos de pagamento processados.</returns>
		protected internal override object ProcessarNoWebService()
		{
			// Only the two register processes and the two query processes are handled; any other
			// process reaches the default branch and throws.
			switch (ProcessoWebService)
			{
				// Both register processes take the same path; the Pix documents are picked out
				// later by EnviarLoteTransferenciaPix, based on TipoPagamento.
				case EnumTipoProcessoWebService.RegistroPagamento:
				case EnumTipoProcessoWebService.RegistroPixPagamento:
				{
					// A non-empty return value is an error message from the token request; null
					// means a usable token is now in PagamentoOnline.Token.
					var erroToken = ObterEPreencherTokenSeNecessario();
					if (!string.IsNullOrEmpty(erroToken))
					{
						// When the token cannot be obtained, every document gets the same error
						// and no batch is sent.
						PagamentoOnline.DocumentosPagamento.ForEach(d => d.ErrosPagamento.Add(erroToken));
						return PagamentoOnline.DocumentosPagamento;
					}
					
					// Needed here because ObterEPreencherTokenSeNecessario may have pointed
					// WsBaseUri at the token endpoint; this switches the communicator back to the
					// registration URI with the current token.
					PreencherDadosParaComunicacao();
					
					var docsPagamento = PagamentoOnline.DocumentosPagamento;
					
					// Throws before any batch is posted, so one unsupported type stops the whole
					// run rather than only its own documents.
					ValidaFormaDePagamento(docsPagamento);
					
					// Each EnviarLote method filters its own documents from the same list and
					// returns at once when there are none, so at most six POSTs are made, in this
					// order.
					EnviarLoteTransferencia(docsPagamento);
					
					EnviarLoteTransferenciaPix(docsPagamento);
					
					EnviarLoteBoletos(docsPagamento);
					
					EnviarLoteGuiasComCodigoDeBarras(docsPagamento);
					
					EnviarLoteDarfNormal(docsPagamento);
					
					EnviarLoteGps(docsPagamento);
					
					// The same list instance is returned, now with protocols, status, JSON and
					// errors filled in by the batch methods.
					return docsPagamento;
				}
				case EnumTipoProcessoWebService.ConsultarPagamento:
				case EnumTipoProcessoWebService.ConsultarPixPagamento:
				{
					// Same token check as the register path, so queries also stop early and mark
					// every document when no token is available.
					var erroToken = ObterEPreencherTokenSeNecessario();
					if (!string.IsNullOrEmpty(erroToken))
					{
						PagamentoOnline.DocumentosPagamento.ForEach(d => d.ErrosPagamento.Add(erroToken));
						return PagamentoOnline.DocumentosPagamento;
					}
					
					// Unlike the register path, communication data is not filled here; each
					// Consulta method refills it before every single GET.
					var docsConsulta = PagamentoOnline.DocumentosPagamento;
					
					ValidaFormaDePagamento(docsConsulta);
					
					// Each Consulta method sends one GET per matching document; transfers already
					// marked Liquidado are skipped.
					ConsultaTransferencias(docsConsulta);
					
					ConsultaTransferenciasPix(docsConsulta);
					
					ConsultaBoletos(docsConsulta);
					
					ConsultaGuiasComCodigoDeBarras(docsConsulta);
					
					ConsultaDarfNormal(docsConsulta);
					
					ConsultaGps(docsConsulta);
					
					return docsConsulta;
				}
				default:
					// Any other process value ends in an exception whose message includes the
					// process description and the bank code.
					throw new Exception("Processo [" + ProcessoWebService.GetDescription() + "] não implementado para o banco [" + PagamentoOnlineApi.BancoCodigo + "]!");
			}
		}
		
		/// <summary>
		/// Throws when any document has a TipoPagamento outside the supported list; the message
		/// lists each unsupported type description once, because of the GroupBy on the description.
		/// </summary>
		private void ValidaFormaDePagamento(List<DocumentoPagamento> docsPagamento)
		{
			var tipoPagamentosImplementados = new List<EnumTipoPagamentoOnline>
			{
				EnumTipoPagamentoOnline.PagamentoTed,
				EnumTipoPagamentoOnline.PagamentoTransferencia,
				EnumTipoPagamentoOnline.TransferenciaPix,
				EnumTipoPagamentoOnline.PagamentoBoleto,
				EnumTipoPagamentoOnline.PagamentoArrecadacao,
				EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras,
				EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras
			};
			
			// Grouping by description and keeping only the keys removes duplicates; for example,
			// three unsupported documents of the same type give one name in the message.
			var tiposDoDocumentoNaoImplementados = docsPagamento
				.Where(c => !tipoPagamentosImplementados.Contains(c.TipoPagamento))
				.GroupBy(x => x.TipoPagamento.GetDescription())
				.Select(x => x.Key).ToList();
			
			// An empty list, or a list with only supported types, passes without any effect.
			if (tiposDoDocumentoNaoImplementados.Any())
			{
				throw new Exception("Tipo de pagamento [" + string.Join(",", tiposDoDocumentoNaoImplementados) + "] não implementado para o processo [" + ProcessoWebService.GetDescription() + "] nesse banco");
			}
		}
		
		#region GPS
		
		/// <summary>
		/// Queries each GPS tax document (tax without barcode whose bank form is TributoGps) one at
		/// a time, by its protocol.
		/// </summary>
		private void ConsultaGps(List<DocumentoPagamento> docsConsulta)
		{
			var tipoPagamentoGps = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
			
			// The same TipoPagamento is shared by GPS and DARF, so FormaDePagamentoBanco is what
			// keeps the two query paths apart.
			var docsPagamentoGps = docsConsulta.Where(c => tipoPagamentoGps.Contains(c.TipoPagamento) && c.FormaDePagamentoBanco == EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps).ToList();
			if (!docsPagamentoGps.Any())
				return;
			
			foreach (var doc in docsPagamentoGps)
			{
				// Refilled on every iteration because a token refresh during the previous
				// document's query leaves the communicator pointed at the token URI.
				PreencherDadosParaComunicacao();
				
				// ObterUrlComplementoPor returns "gps" for these documents, so the GET goes to
				// "gps/" followed by the stored protocol.
				var urlComplemento = ObterUrlComplementoPor(doc) + '/' + doc.ProtocoloPagamentoOnline;
				var resposta = ConsultaPagamento<RetornoConsultaSucessoPagBbDarfNormalV10>(urlComplemento);
				PrenecherDadosRespostaConsulta<RetornoConsultaSucessoPagBbDarfNormalV10>(resposta, urlComplemento, doc);
			}
		}
		
		/// <summary>
		/// Posts all GPS documents in a single batch to "lotes-gps"; the request number and the
		/// debit account are taken from the first document only.
		/// </summary>
		private void EnviarLoteGps(List<DocumentoPagamento> docsPagamento)
		{
			var tipoPagamentoGps = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
			
			var docsPagamentoGps = docsPagamento.Where(c => tipoPagamentoGps.Contains(c.TipoPagamento) && c.FormaDePagamentoBanco == EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps).ToList();
			if (!docsPagamentoGps.Any())
				return;
			
			// Any() has already been checked above, so the first document always exists here.
			var primeroDoc = docsPagamentoGps.FirstOrDefault() ?? new DocumentoPagamento();
			
			// The whole batch is identified by the first document's SequencialPagamentoOnline.
			var objCorpo = new JsonObject { ["numeroRequisicao"] = primeroDoc.SequencialPagamentoOnline };
			
			// GPS is not a transfer type, so this writes the contract and debit account under the
			// codigoContrato/numero... field names.
			PreencherDadosDaContaSacado(objCorpo, primeroDoc);
			
			PreencherDadosGps(objCorpo, docsPagamentoGps);
			
			var urlComplemento = "lotes-gps";
			EnviarPagamentos<RetornoSucessoPagBbGpsV10>(objCorpo, docsPagamentoGps, urlComplemento);
		}
		
		/// <summary>
		/// Builds one "lancamentos" entry per GPS document; the reply is later matched back to
		/// documents by codigoSeuDocumento, which is the document's SeuNumero.
		/// </summary>
		private void PreencherDadosGps(JsonObject objCorpo, List<DocumentoPagamento> documentosGps)
		{
			var lancamentos = new List<JsonObject>();
			
			foreach (var documentoPagamento in documentosGps)
			{
				var lancamento = new JsonObject();
				
				// ObterDataFormatada removes leading zeros, so a payment on day 5 is sent as a
				// number string starting with "5" instead of "05".
				lancamento.Add("dataPagamento", ObterDataFormatada(documentoPagamento.DataPagamento));
				lancamento.Add("valorPagamento", documentoPagamento.ValorPagamento.FormatarValor(2));
				lancamento.Add("numeroDocumentoDebito", documentoPagamento.ChaveDoBoleto);
				lancamento.Add("codigoSeuDocumento", documentoPagamento.SeuNumero);
				lancamento.Add("codigoReceitaTributoGuiaPrevidenciaSocial", documentoPagamento.CodigoDaReceita.RemovaSimbolos());
				// The competence uses the "MMyyyy" format with leading zeros removed; for example,
				// month 3 is sent as "3" followed by the four-digit year.
				lancamento.Add("mesAnoCompetenciaGuiaPrevidenciaSocialo", ObterDataFormatada(documentoPagamento.DataReferencia, "MMyyyy"));
				// Uses the document's own contributor type, or the payee's CPF/CNPJ type when
				// TipoContribuinte is -1 or -2.
				lancamento.Add("codigoTipoContribuinteGuiaPrevidenciaSocial", ObterTipoInscricaoContribuinte(documentoPagamento));
				lancamento.Add("numeroIdentificacaoContribuinteGuiaPrevidenciaSocial", ObterInscricaoContribuite(documentoPagamento));
				// Sends the integer value of the bank payment form as the tax identifier code.
				lancamento.Add("codigoIdentificadorTributoGuiaPrevidenciaSocial", documentoPagamento.FormaDePagamentoBanco.To<int>());
				// The expected amount is the principal minus the other-entity amount; for example,
				// 1000.00 principal and 150.00 other entity gives 850.00.
				lancamento.Add("valorPrevistoInstNacSeguridadeSocialGuiaPrevidenciaSocial", (documentoPagamento.ValorPrincipal - documentoPagamento.ValorOutraEntidade).FormatarValor(2));
				lancamento.Add("valorOutroEntradaGuiaPrevidenciaSocial", documentoPagamento.ValorOutraEntidade.FormatarValor(2));
				lancamento.Add("valorAtualizacaoMonetarioGuiaPrevidenciaSocial", documentoPagamento.ValorDeJuros.FormatarValor(2));
				
				lancamentos.Add(lancamento);
			}
			
			// The entries go into the body after the header fields that were already added.
			objCorpo.Add("lancamentos", lancamentos);
		}
		
		#endregion
		
		#region Darf
		
		/// <summary>
		/// Queries DARF documents (tax without barcode whose form is TributoDarfNormal) one GET at
		/// a time, under "darf-preto/" plus the protocol.
		/// </summary>
		private void ConsultaDarfNormal(List<DocumentoPagamento> docsConsulta)
		{
			var tipoPagamentoGuiasCodigoDeBarras = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
			
			var docsPagamentoGuias = docsConsulta.Where(c => tipoPagamentoGuiasCodigoDeBarras.Contains(c.TipoPagamento) && c.FormaDePagamentoBanco == EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal).ToList();
			if (!docsPagamentoGuias.Any())
				return;
			
			foreach (var doc in docsPagamentoGuias)
			{
				// Refilled on every iteration so that a token refreshed during a previous query is
				// used and the registration URI is restored.
				PreencherDadosParaComunicacao();
				
				var urlComplemento = ObterUrlComplementoPor(doc) + '/' + doc.ProtocoloPagamentoOnline;
				var resposta = ConsultaPagamento<RetornoConsultaSucessoPagBbDarfNormalV10>(urlComplemento);
				PrenecherDadosRespostaConsulta<RetornoConsultaSucessoPagBbDarfNormalV10>(resposta, urlComplemento, doc);
			}
		}
		
		/// <summary>
		/// Posts all DARF documents in one batch to "lotes-darf-normal-preto"; the first document
		/// supplies the request number and the debit account.
		/// </summary>
		private void EnviarLoteDarfNormal(List<DocumentoPagamento> docsPagamento)
		{
			var tipoPagamentoDarfNormal = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras };
			
			var docsPagamentoDarfNormal = docsPagamento.Where(c => tipoPagamentoDarfNormal.Contains(c.TipoPagamento) && c.FormaDePagamentoBanco == EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal).ToList();
			if (!docsPagamentoDarfNormal.Any())
				return;
			
			var primeroDoc = docsPagamentoDarfNormal.FirstOrDefault() ?? new DocumentoPagamento();
			
			// This batch sends the first document's sequence under the key "id", where the other
			// lots use "numeroRequisicao".
			var objCorpo = new JsonObject { ["id"] = primeroDoc.SequencialPagamentoOnline };
			
			PreencherDadosDaContaSacado(objCorpo, primeroDoc);
			
			PreencherDadosDarfNormal(objCorpo, docsPagamentoDarfNormal);
			
			var urlComplemento = "lotes-darf-normal-preto";
			EnviarPagamentos<RetornoSucessoPagBbDarfNormalV10>(objCorpo, docsPagamentoDarfNormal, urlComplemento);
		}
		
		/// <summary>
		/// Builds one DARF entry per document; the reply's codigoSeuDocumento is matched to
		/// SeuNumero.
		/// </summary>
		private void PreencherDadosDarfNormal(JsonObject objCorpo, List<DocumentoPagamento> documentosDarfNormal)
		{
			var lancamentos = new List<JsonObject>();
			
			foreach (var documentoPagamento in documentosDarfNormal)
			{
				var lancamento = new JsonObject();
				
				lancamento.Add("codigoSeuDocumento", documentoPagamento.SeuNumero);
				lancamento.Add("dataPagamento", ObterDataFormatada(documentoPagamento.DataPagamento));
				lancamento.Add("valorPagamento", documentoPagamento.ValorPagamento.FormatarValor(2));
				// ChaveDoBoleto is sent both as the debit document number and, further down, as
				// numeroReferencia.
				lancamento.Add("numeroDocumentoDebito", documentoPagamento.ChaveDoBoleto);
				lancamento.Add("codigoReceitaTributo", documentoPagamento.CodigoDaReceita.RemovaSimbolos());
				lancamento.Add("codigoTipoContribuinte", ObterTipoInscricaoContribuinte(documentoPagamento));
				lancamento.Add("numeroIdentificacaoContribuinte", ObterInscricaoContribuite(documentoPagamento));
				lancamento.Add("codigoIdentificadorTributo", documentoPagamento.FormaDePagamentoBanco.To<int>());
				lancamento.Add("dataApuracao", ObterDataFormatada(documentoPagamento.DataReferencia));
				lancamento.Add("numeroReferencia", documentoPagamento.ChaveDoBoleto);
				// valorPrincipal is filled from ValorPagamento, so principal and payment amount
				// carry the same value.
				lancamento.Add("valorPrincipal", documentoPagamento.ValorPagamento.FormatarValor(2));
				lancamento.Add("valorMulta", documentoPagamento.ValorDeMulta.FormatarValor(2));
				lancamento.Add("valorJuroEncargo", documentoPagamento.ValorDeJuros.FormatarValor(2));
				lancamento.Add("dataVencimento", ObterDataFormatada(documentoPagamento.DataVencimento));
				
				lancamentos.Add(lancamento);
			}
			
			objCorpo.Add("lancamentos", lancamentos);
		}
		
		/// <summary>
		/// Uses the document's own contributor registration with symbols and spaces removed when it
		/// is present; otherwise falls back to the payee's CPF/CNPJ, cleaned by ObterInscricao.
		/// </summary>
		private object ObterInscricaoContribuite(DocumentoPagamento documentoPagamento)
		{
			return !string.IsNullOrEmpty(documentoPagamento.InscricaoContribuinte)
				? ExtensoesDeString.RemovaEspacos(ExtensoesDeString.RemovaSimbolos(documentoPagamento.InscricaoContribuinte))
				: ObterInscricao(documentoPagamento.Cendente);
		}

		private int ObterTipoInscricaoContribuinte(DocumentoPagamento documentoPagamento)
		{
			// -1 and -2 mean no explicit contributor type; in those cases the payee's CPF or CNPJ
			// decides the code. Any other value is cast to EnumTipoDeInscricaoGenerico and mapped.
			return documentoPagamento.TipoContribuinte is -1 or -2 ? ObterInscricaoPadraoCedente(documentoPagamento.Cendente) : ObterTipoInscricaoContribuite(documentoPagamento);
		}
		
		/// <summary>
		/// Only CNPJ and CPF payees can be mapped; any other registration type throws.
		/// </summary>
		private int ObterInscricaoPadraoCedente(IEntidadeBancaria cendente)
		{
			switch (cendente.TipoDeInscricao)
			{
				case EnumTipoDeInscricaoGenerico.Cnpj: return TiposDeContribuintePagamentoOnlineBbEnum.CNPJ.To<int>();
				case EnumTipoDeInscricaoGenerico.Cpf: return TiposDeContribuintePagamentoOnlineBbEnum.CPF.To<int>();
				default: throw new Exception("Tipo de contribuite [" + cendente.TipoDeInscricao.GetDescription() + "] invalido!");
			}
		}
		
		private int ObterTipoInscricaoContribuite(DocumentoPagamento documentoPagamento)
		{
			// A plain cast, so TipoContribuinte must hold a numeric value of
			// EnumTipoDeInscricaoGenerico for one of the cases below to match.
			var tipoContribuinte = (EnumTipoDeInscricaoGenerico)documentoPagamento.TipoContribuinte;
			switch (tipoContribuinte)
			{
				case EnumTipoDeInscricaoGenerico.Cnpj: return TiposDeContribuintePagamentoOnlineBbEnum.CNPJ.To<int>();
				case EnumTipoDeInscricaoGenerico.Cpf: return TiposDeContribuintePagamentoOnlineBbEnum.CPF.To<int>();
				case EnumTipoDeInscricaoGenerico.Cei: return TiposDeContribuintePagamentoOnlineBbEnum.CEI.To<int>();
				case EnumTipoDeInscricaoGenerico.NTitulo: return TiposDeContribuintePagamentoOnlineBbEnum.NT.To<int>();
				case EnumTipoDeInscricaoGenerico.Nb: return TiposDeContribuintePagamentoOnlineBbEnum.NB.To<int>();
				case EnumTipoDeInscricaoGenerico.PisPasep: return TiposDeContribuintePagamentoOnlineBbEnum.NITPISPASEP.To<int>();
				case EnumTipoDeInscricaoGenerico.Debcad: return TiposDeContribuintePagamentoOnlineBbEnum.DEBCAD.To<int>();
				case EnumTipoDeInscricaoGenerico.Referencia: return TiposDeContribuintePagamentoOnlineBbEnum.REFERENCIA.To<int>();
				// Types outside these eight (CNPJ, CPF, CEI, NT, NB, PIS/PASEP, DEBCAD, reference)
				// throw with the type description.
				default: throw new Exception("Tipo de contribuite [" + tipoContribuinte.GetDescription() + "] invalido!");
			}
		}
		#endregion
		
		#region Guia com código de barras
		
		/// <summary>
		/// Queries each collection-guide (PagamentoArrecadacao) document by protocol under
		/// "guias-codigo-barras/".
		/// </summary>
		private void ConsultaGuiasComCodigoDeBarras(List<DocumentoPagamento> docsConsulta)
		{
			var tipoPagamentoGuiasCodigoDeBarras = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoArrecadacao };
			
			var docsPagamentoGuias = docsConsulta.Where(c => tipoPagamentoGuiasCodigoDeBarras.Contains(c.TipoPagamento)).ToList();
			if (!docsPagamentoGuias.Any())
				return;
			
			foreach (var doc in docsPagamentoGuias)
			{
				// Refilled per document, for the same token and URI reasons as in the other query
				// loops.
				PreencherDadosParaComunicacao();
				
				var urlComplemento = ObterUrlComplementoPor(doc) + '/' + doc.ProtocoloPagamentoOnline;
				var resposta = ConsultaPagamento<RetornoConsultaSucessoPagBbBoletoV10>(urlComplemento);
				PrenecherDadosRespostaConsulta<RetornoConsultaSucessoPagBbGuiasCodigoDeBarrasV10>(resposta, urlComplemento, doc);
			}
		}
		
		/// <summary>
		/// Posts all collection guides in one batch to "lotes-guias-codigo-barras"; the request
		/// number and the debit account come from the first document.
		/// </summary>
		private void EnviarLoteGuiasComCodigoDeBarras(List<DocumentoPagamento> docsPagamento)
		{
			var tipoPagamentoArrecadacao = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoArrecadacao };
			
			var docsPagamentoArrecadacao = docsPagamento.Where(c => tipoPagamentoArrecadacao.Contains(c.TipoPagamento)).ToList();
			if (!docsPagamentoArrecadacao.Any())
				return;
			
			var primeroDoc = docsPagamentoArrecadacao.FirstOrDefault() ?? new DocumentoPagamento();
			
			var objCorpo = new JsonObject { ["numeroRequisicao"] = primeroDoc.SequencialPagamentoOnline };
			
			PreencherDadosDaContaSacado(objCorpo, primeroDoc);
			
			PreencherDadosGuiasComCodigoDeBarras(objCorpo, docsPagamentoArrecadacao);
			
			var urlComplemento = "lotes-guias-codigo-barras";
			EnviarPagamentos<RetornoSucessoPagBbGuiasCodigoDeBarrasV10>(objCorpo, docsPagamentoArrecadacao, urlComplemento);
		}
		
		/// <summary>
		/// Each guide entry sends only its SeuNumero, digit-only barcode, date, amount and debit
		/// document number.
		/// </summary>
		private void PreencherDadosGuiasComCodigoDeBarras(JsonObject objCorpo, List<DocumentoPagamento> documentosArrecadacao)
		{
			var lancamentos = new List<JsonObject>();
			
			foreach (var documentoPagamento in documentosArrecadacao)
			{
				var lancamento = new JsonObject();
				
				lancamento.Add("codigoSeuDocumento", documentoPagamento.SeuNumero);
				// SomenteNumeros keeps only the digits of the barcode, so a formatted line is sent
				// as a plain digit string.
				lancamento.Add("codigoBarras", documentoPagamento.CodigoDeBarras.SomenteNumeros());
				lancamento.Add("dataPagamento", ObterDataFormatada(documentoPagamento.DataPagamento));
				lancamento.Add("valorPagamento", documentoPagamento.ValorPagamento.FormatarValor(2));
				lancamento.Add("numeroDocumentoDebito", documentoPagamento.ChaveDoBoleto);
				lancamentos.Add(lancamento);
			}
			
			objCorpo.Add("lancamentos", lancamentos);
		}
		
		#endregion
		
		#region Boleto
		
		/// <summary>
		/// Queries each boleto document by protocol under "boletos/".
		/// </summary>
		private void ConsultaBoletos(List<DocumentoPagamento> docsConsulta)
		{
			var tipoPagamentoBoletos = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoBoleto };
			
			var docsPagamentoBoletos = docsConsulta.Where(c => tipoPagamentoBoletos.Contains(c.TipoPagamento)).ToList();
			if (!docsPagamentoBoletos.Any())
				return;
			
			foreach (var doc in docsPagamentoBoletos)
			{
				// Refilled per document so that a token obtained while handling the previous
				// boleto takes effect.
				PreencherDadosParaComunicacao();
				
				var urlComplemento = ObterUrlComplementoPor(doc) + '/' + doc.ProtocoloPagamentoOnline;
				var resposta = ConsultaPagamento<RetornoConsultaSucessoPagBbBoletoV10>(urlComplemento);
				PrenecherDadosRespostaConsulta<RetornoConsultaSucessoPagBbBoletoV10>(resposta, urlComplemento, doc);
			}
		}
		
		/// <summary>
		/// Posts all boletos in one batch to "lotes-boletos", with the header taken from the first
		/// document.
		/// </summary>
		private void EnviarLoteBoletos(List<DocumentoPagamento> docsPagamento)
		{
			var tipoPagamentoBoletos = new List<EnumTipoPagamentoOnline> { EnumTipoPagamentoOnline.PagamentoBoleto };
			
			var docsPagamentoBoletos = docsPagamento.Where(c => tipoPagamentoBoletos.Contains(c.TipoPagamento)).ToList();
			if (!docsPagamentoBoletos.Any())
				return;
			
			var primeroDoc = docsPagamentoBoletos.FirstOrDefault() ?? new DocumentoPagamento();
			
			var objCorpo = new JsonObject { ["numeroRequisicao"] = primeroDoc.SequencialPagamentoOnline };
			
			PreencherDadosDaContaSacado(objCorpo, primeroDoc);
			
			PreencherDadosBoletos(objCorpo, docsPagamentoBoletos);
			
			var urlComplemento = "lotes-boletos";
			EnviarPagamentos<RetornoSucessoPagBbBoletoV10>(objCorpo, docsPagamentoBoletos, urlComplemento);
		}
		
		/// <summary>
		/// Builds one entry per boleto with the payer and beneficiary registrations; the reply is
		/// matched back through codigoSeuDocumento.
		/// </summary>
		private void PreencherDadosBoletos(JsonObject objCorpo, List<DocumentoPagamento> documentosBoleto)
		{
			var lancamentos = new List<JsonObject>();
			
			foreach (var documentoPagamento in documentosBoleto)
			{
				var lancamento = new JsonObject();
				
				// In this entry SeuNumero goes to numeroDocumentoDebito and ChaveDoBoleto goes to
				// codigoSeuDocumento, the reverse of the other lots' use of these two fields.
				lancamento.Add("numeroDocumentoDebito", documentoPagamento.SeuNumero);
				lancamento.Add("numeroCodigoBarras", documentoPagamento.CodigoDeBarras);
				lancamento.Add("dataPagamento", ObterDataFormatada(documentoPagamento.DataPagamento));
				lancamento.Add("valorPagamento", documentoPagamento.ValorPagamento.FormatarValor(2));
				lancamento.Add("codigoSeuDocumento", documentoPagamento.ChaveDoBoleto);
				lancamento.Add("codigoNossoDocumento", documentoPagamento.NossoNumero.RemovaSimbolos());
				// valorNominal repeats ValorPagamento.
				lancamento.Add("valorNominal", documentoPagamento.ValorPagamento.FormatarValor(2));
				lancamento.Add("valorDesconto", documentoPagamento.ValorDesconto.FormatarValor(2));
				lancamento.Add("valorMoraMulta", documentoPagamento.ValorDeMulta.FormatarValor(2));
				// Only CPF and CNPJ have a specific code; any other registration type is sent as
				// NaoDefinido.
				lancamento.Add("codigoTipoPagador", ObterTipoInscricao(documentoPagamento.Sacado.TipoDeInscricao));
				lancamento.Add("documentoPagador", ObterInscricao(documentoPagamento.Sacado));
				lancamento.Add("codigoTipoBeneficiario", ObterTipoInscricao(documentoPagamento.Cendente.TipoDeInscricao));
				lancamento.Add("documentoBeneficiario", ObterInscricao(documentoPagamento.Cendente));
				
				lancamentos.Add(lancamento);
			}
			
			objCorpo.Add("lancamentos", lancamentos);
		}
		
		/// <summary>
		/// Maps the generic registration type to the bank's payer-type code; unmatched types fall
		/// through the switch to NaoDefinido instead of throwing.
		/// </summary>
		private int ObterTipoInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
		{
			switch (tipoDeInscricao)
			{
				case EnumTipoDeInscricaoGenerico.Cpf: return TipoInscicaoPagadorPagamentoOnlineBbEnum.CPF.To<int>();
				case EnumTipoDeInscricaoGenerico.Cnpj: return TipoInscicaoPagadorPagamentoOnlineBbEnum.CNPJ.To<int>();
			}
			
			return TipoInscicaoPagadorPagamentoOnlineBbEnum.NaoDefinido.To<int>();
		}
		
		#endregion
		
		#region Transferências
		
		/// <summary>
		/// Formats the date with the given pattern (day-month-year by default) and removes every
		/// leading zero; for example, day 5 gives text that starts "05" and is returned starting
		/// "5".
		/// </summary>
		private object ObterDataFormatada(DateTime data, string formato = "ddMMyyyy")
		{
			var dataFormatada = data.ConverteDataParaString(formato);
			return dataFormatada.TrimStart('0');
		}
		
		/// <summary>
		/// Queries TED and internal transfers one by one, skipping documents already marked
		/// Liquidado so that finished payments are not asked for again.
		/// </summary>
		private void ConsultaTransferencias(List<DocumentoPagamento> docsConsulta)
		{
			var tiposDocumentoTransferencia = new List<EnumTipoPagamentoOnline>
			{
				EnumTipoPagamentoOnline.PagamentoTed,
				EnumTipoPagamentoOnline.PagamentoTransferencia
			};
			
			var docsTransferencias = docsConsulta.Where(c => tiposDocumentoTransferencia.Contains(c.TipoPagamento) && c.SituacaoPagamento != SituacaoDaOcorrenciaEnum.Liquidado).ToList();
			if (!docsTransferencias.Any())
				return;
			
			foreach (var doc in docsTransferencias)
			{
				// Refilled per document because a 401 handled for the previous transfer refreshes
				// the token through the token URI.
				PreencherDadosParaComunicacao();
				
				var urlComplemento = ObterUrlComplementoPor(doc) + '/' + doc.ProtocoloPagamentoOnline;
				var resposta = ConsultaPagamento<RetornoConsultaSucessoPagBbTransferenciaV10>(urlComplemento);
				PrenecherDadosRespostaConsulta<RetornoConsultaSucessoPagBbTransferenciaV10>(resposta, urlComplemento, doc);
			}
		}
		
		/// <summary>
		/// Queries Pix transfers that are not yet Liquidado, one GET each under "pix/".
		/// </summary>
		private void ConsultaTransferenciasPix(List<DocumentoPagamento> docsConsulta)
		{
			var tiposDocumentoTransferencia = new List<EnumTipoPagamentoOnline>
			{
				EnumTipoPagamentoOnline.TransferenciaPix
			};
			
			var docsTransferencias = docsConsulta.Where(c => tiposDocumentoTransferencia.Contains(c.TipoPagamento) && c.SituacaoPagamento != SituacaoDaOcorrenciaEnum.Liquidado).ToList();
			if (!docsTransferencias.Any())
				return;
			
			foreach (var doc in docsTransferencias)
			{
				PreencherDadosParaComunicacao();
				
				// The protocol goes through NoSimbols here; a null protocol leaves only "pix/" as
				// the path.
				var urlComplemento = ObterUrlComplementoPor(doc) + '/' + doc.ProtocoloPagamentoOnline?.NoSimbols();
				var resposta = ConsultaPagamento<RetornoConsultaSucessoPagBbTransferenciaV10>(urlComplemento);
				PrenecherDadosRespostaConsulta<RetornoConsultaSucessoPagBbTransferenciaV10>(resposta, urlComplemento, doc);
			}
		}
		
		/// <summary>
		/// Dispatches a query reply by its runtime type to the matching fill method. T is passed on
		/// only so that a retry after a token refresh deserializes into the same type as the first
		/// attempt.
		/// </summary>
		private void PrenecherDadosRespostaConsulta<T>(object resposta, string urlComplemento, DocumentoPagamento documentoPagamento)
		{
			if (resposta is RetornoConsultaSucessoPagBbTransferenciaV10 sucessoConsultaTransferencia)
			{
				PreencherDadosConsultaTransferencia(sucessoConsultaTransferencia, documentoPagamento);
			}
			else if (resposta is RetornoConsultaSucessoPagBbBoletoV10 sucessoConsultaBoleto)
			{
				PreencherDadosConsultaBoleto(sucessoConsultaBoleto, documentoPagamento);
			}
			else if (resposta is RetornoConsultaSucessoPagBbGuiasCodigoDeBarrasV10 sucessoConsultaGuiasCodigoDeBarras)
			{
				PreencherDadosConsultaGuiasCodigoDeBarras(sucessoConsultaGuiasCodigoDeBarras, documentoPagamento);
			}
			else if (resposta is RetornoConsultaSucessoPagBbDarfNormalV10 sucessoDarfNormal)
			{
				PreencherDadosConsultaDarfNormal(sucessoDarfNormal, documentoPagamento);
			}
			else if (resposta is RetornoConsultaSucessoPagBbGpsV10 sucessoConsultaGps)
			{
				PreencherDadosConsultaGps(sucessoConsultaGps, documentoPagamento);
			}
			else if (resposta is RetornoErroSisPagBbV10 erroConsulta)
			{
				// ErroToken is set only by ConverteRetornoEmResposta for HTTP 401.
				if (erroConsulta.ErroToken)
				{
					// Setting the validity to MinValue forces ObterEPreencherTokenSeNecessario to
					// request a new token even though a token string is still stored.
					PagamentoOnline.ValidadeToken = DateTime.MinValue;
					var mensagemToken = ObterEPreencherTokenSeNecessario();
					if (string.IsNullOrEmpty(mensagemToken))
					{
						PreencherDadosParaComunicacao();
						// After a successful refresh, the communication data is refilled and the
						// same GET is repeated; its result goes through this method again.
						resposta = ConsultaPagamento<T>(urlComplemento);
						PrenecherDadosRespostaConsulta<T>(resposta, urlComplemento, documentoPagamento);
					}
					else
					{
						// When the refresh itself fails, the original 401 error details are
						// recorded rather than the token error message.
						if (erroConsulta.Erros.Any())
						{
							erroConsulta.Erros.ForEach(erro =>
							                   {
							                   	// Each error item becomes "codigo - mensagem
							                   	// [ocorrencia:x] [versão:y]"; JsonRetornoApi is
							                   	// overwritten with the same raw error JSON on each
							                   	// pass.
							                   	var erroComDescricao = erro.codigo + " - " + erro.mensagem + " [ocorrencia:" + erro.ocorrencia + "] [versão:" + erro.versao + "]";
							                   	documentoPagamento.ErrosPagamento.Add(erroComDescricao);
							                   	documentoPagamento.JsonRetornoApi = erroConsulta.JsonRetorno;
							                   });
						}
						else
						{
							var erroComDescricao = erroConsulta.codigo + " - " + erroConsulta.message;
							documentoPagamento.ErrosPagamento.Add(erroComDescricao);
							documentoPagamento.JsonRetornoApi = erroConsulta.JsonRetorno;
						}
					}
				}
				else if (erroConsulta.Erros.Any())
				{
					erroConsulta.Erros.ForEach(erro =>
					                   {
					                   	var erroComDescricao = erro.codigo + " - " + erro.mensagem + " [ocorrencia:" + erro.ocorrencia + "] [versão:" + erro.versao + "]";
					                   	documentoPagamento.ErrosPagamento.Add(erroComDescricao);
					                   	documentoPagamento.JsonRetornoApi = erroConsulta.JsonRetorno;
					                   });
				}
				else
				{
					
					// Without an error list, the top-level codigo (the HTTP status set by
					// ConverteRetornoEmResposta) and the message are used, for example "400 -
					// texto".
					var erroComDescricao = erroConsulta.codigo + " - " + erroConsulta.message;
					documentoPagamento.ErrosPagamento.Add(erroComDescricao);
					documentoPagamento.JsonRetornoApi = erroConsulta.JsonRetorno;
				}
			}
		}
		
		/// <summary>
		/// Fills a GPS query result: the status comes from the occurrence table, and rejection
		/// reasons are added only when that status is Rejeitado.
		/// </summary>
		private void PreencherDadosConsultaGps(RetornoConsultaSucessoPagBbGpsV10 sucessoConsultaGps, DocumentoPagamento documentoPagamento)
		{
			documentoPagamento.SituacaoPagamento = ObterSituacaoDePagamento(sucessoConsultaGps.estadoPagamento);
			
			var mensagemResposta = _tabelaOcorrenciaPagamento.ObterOcorrenciaPor(sucessoConsultaGps.estadoPagamento);
			
			if (documentoPagamento.SituacaoPagamento == SituacaoDaOcorrenciaEnum.Rejeitado)
			{
				sucessoConsultaGps.listaDevolucao.ForEach(d =>
				                              	{
				                              		// Only the description from the error table is added
				                              		// here, without its code.
				                              		var mensagemErro = TabelaErroPagamentoOlineBbV1.ObterErroPorCodigo(d.codigoMotivo).Value;
				                              		documentoPagamento.ErrosPagamento.Add(mensagemErro);
				                              	});
				
				// When a rejection comes with no return reasons, the occurrence message of the
				// state itself is added as the error, provided the table knows that state.
				if (!sucessoConsultaGps.listaDevolucao.Any() && mensagemResposta.Value != null)
				{
					var erroComDescricao = ("[" + mensagemResposta.Key + "] - " + mensagemResposta.Value);
					documentoPagamento.ErrosPagamento.Add(erroComDescricao);
				}
			}
			
			documentoPagamento.JsonRetornoApi = sucessoConsultaGps.JsonRetorno;
			// MensagemPagamento becomes "[key] - description" for known states; unknown states,
			// whose table value is null, leave it empty.
			documentoPagamento.MensagemPagamento = mensagemResposta.Value != null ? "[" + mensagemResposta.Key + "] - " + mensagemResposta.Value : string.Empty;
		}
		
		/// <summary>
		/// Same filling rules as the GPS method, applied to a DARF query reply.
		/// </summary>
		private void PreencherDadosConsultaDarfNormal(RetornoConsultaSucessoPagBbDarfNormalV10 sucessoConsultaDarfNormal, DocumentoPagamento documentoPagamento)
		{
			documentoPagamento.SituacaoPagamento = ObterSituacaoDePagamento(sucessoConsultaDarfNormal.estadoPagamento);
			
			var mensagemResposta = _tabelaOcorrenciaPagamento.ObterOcorrenciaPor(sucessoConsultaDarfNormal.estadoPagamento);
			
			if (documentoPagamento.SituacaoPagamento == SituacaoDaOcorrenciaEnum.Rejeitado)
			{
				sucessoConsultaDarfNormal.listaDevolucao.ForEach(d =>
				                              	{
				                              		// Adds only the description found for each return
				                              		// reason code.
				                              		var mensagemErro = TabelaErroPagamentoOlineBbV1.ObterErroPorCodigo(d.codigoMotivo).Value;
				                              		documentoPagamento.ErrosPagamento.Add(mensagemErro);
				                              	});
				
				if (!sucessoConsultaDarfNormal.listaDevolucao.Any() && mensagemResposta.Value != null)
				{
					var erroComDescricao = ("[" + mensagemResposta.Key + "] - " + mensagemResposta.Value);
					documentoPagamento.ErrosPagamento.Add(erroComDescricao);
				}
			}
			
			documentoPagamento.JsonRetornoApi = sucessoConsultaDarfNormal.JsonRetorno;
			documentoPagamento.MensagemPagamento = mensagemResposta.Value != null ? "[" + mensagemResposta.Key + "] - " + mensagemResposta.Value : string.Empty;
		}
		
		/// <summary>
		/// Same filling rules applied to a barcode-guide query reply.
		/// </summary>
		private void PreencherDadosConsultaGuiasCodigoDeBarras(RetornoConsultaSucessoPagBbGuiasCodigoDeBarrasV10 sucessoConsultaGuiasCodigoDeBarras, DocumentoPagamento documentoPagamento)
		{
			documentoPagamento.SituacaoPagamento = ObterSituacaoDePagamento(sucessoConsultaGuiasCodigoDeBarras.estadoPagamento);
			
			var mensagemResposta = _tabelaOcorrenciaPagamento.ObterOcorrenciaPor(sucessoConsultaGuiasCodigoDeBarras.estadoPagamento);
			
			if (documentoPagamento.SituacaoPagamento == SituacaoDaOcorrenciaEnum.Rejeitado)
			{
				sucessoConsultaGuiasCodigoDeBarras.listaDevolucao.ForEach(d =>
				                              	{
				                              		var mensagemErro = TabelaErroPagamentoOlineBbV1.ObterErroPorCodigo(d.codigoMotivo).Value;
				                              		documentoPagamento.ErrosPagamento.Add(mensagemErro);
				                              	});
				
				if (!sucessoConsultaGuiasCodigoDeBarras.listaDevolucao.Any() && mensagemResposta.Value != null)
				{
					var erroComDescricao = ("[" + mensagemResposta.Key + "] - " + mensagemResposta.Value);
					documentoPagamento.ErrosPagamento.Add(erroComDescricao);
				}
			}
			
			documentoPagamento.JsonRetornoApi = sucessoConsultaGuiasCodigoDeBarras.JsonRetorno;
			documentoPagamento.MensagemPagamento = mensagemResposta.Value != null ? "[" + mensagemResposta.Key + "] - " + mensagemResposta.Value : string.Empty;
		}
		
		/// <summary>
		/// Same filling rules applied to a boleto query reply.
		/// </summary>
		private void PreencherDadosConsultaBoleto(RetornoConsultaSucessoPagBbBoletoV10 sucessoConsultaBoleto, DocumentoPagamento documentoPagamento)
		{
			documentoPagamento.SituacaoPagamento = ObterSituacaoDePagamento(sucessoConsultaBoleto.estadoPagamento);
			
			var mensagemResposta = _tabelaOcorrenciaPagamento.ObterOcorrenciaPor(sucessoConsultaBoleto.estadoPagamento);
			
			if (documentoPagamento.SituacaoPagamento == SituacaoDaOcorrenciaEnum.Rejeitado)
			{
				sucessoConsultaBoleto.listaDevolucao.ForEach(d =>
				                              	{
				                              		var mensagemErro = TabelaErroPagamentoOlineBbV1.ObterErroPorCodigo(d.codigoMotivo).Value;
				                              		documentoPagamento.ErrosPagamento.Add(mensagemErro);
				                              	});
				
				if (!sucessoConsultaBoleto.listaDevolucao.Any() && mensagemResposta.Value != null)
				{
					var erroComDescricao = ("[" + mensagemResposta.Key + "] - " + mensagemResposta.Value);
					documentoPagamento.ErrosPagamento.Add(erroComDescricao);
				}
			}
			
			documentoPagamento.JsonRetornoApi = sucessoConsultaBoleto.JsonRetorno;
			documentoPagamento.MensagemPagamento = mensagemResposta.Value != null ? "[" + mensagemResposta.Key + "] - " + mensagemResposta.Value : string.Empty;
		}
		
		/// <summary>
		/// Transfer version of the query fill; here each return reason is written as "[code] -
		/// description", where the other types write only the description.
		/// </summary>
		private void PreencherDadosConsultaTransferencia(RetornoConsultaSucessoPagBbTransferenciaV10 sucessoConsultaTransferencia, DocumentoPagamento documentoPagamento)
		{
			documentoPagamento.SituacaoPagamento = ObterSituacaoDePagamento(sucessoConsultaTransferencia.estadoPagamento);
			
			var mensagemResposta = _tabelaOcorrenciaPagamento.ObterOcorrenciaPor(sucessoConsultaTransferencia.estadoPagamento);
			
			if (documentoPagamento.SituacaoPagamento == SituacaoDaOcorrenciaEnum.Rejeitado)
			{
				sucessoConsultaTransferencia.listaDevolucao.ForEach(d =>
				                              	{
				                              		var mensagemErro = TabelaErroPagamentoOlineBbV1.ObterErroPorCodigo(d.codigoMotivo);
				                              		var erroComDescricao = "[" + mensagemErro.Key + "] - " + mensagemErro.Value;
				                              		documentoPagamento.ErrosPagamento.Add(erroComDescricao);
				                              	});
				
				if (!sucessoConsultaTransferencia.listaDevolucao.Any() && mensagemResposta.Value != null)
				{
					var erroComDescricao = ("[" + mensagemResposta.Key + "] - " + mensagemResposta.Value);
					documentoPagamento.ErrosPagamento.Add(erroComDescricao);
				}
			}
			
			documentoPagamento.JsonRetornoApi = sucessoConsultaTransferencia.JsonRetorno;
			documentoPagamento.MensagemPagamento = mensagemResposta.Value != null ? "[" + mensagemResposta.Key + "] - " + mensagemResposta.Value : string.Empty;
		}
		
		/// <summary>
		/// The table's value is cast straight to SituacaoDaOcorrenciaEnum, so the table must hold
		/// an entry for the given estadoPagamento for .Value to yield a status.
		/// </summary>
		private SituacaoDaOcorrenciaEnum ObterSituacaoDePagamento(string estadoPagamento)
		{
			return (SituacaoDaOcorrenciaEnum)_tabelaOcorrenciaPagamento.ObterSituacaoDasOcorrenciaPor(estadoPagamento).Value;
		}
		
		/// <summary>
		/// Método responsavel por consultar a situação de um pagamento no webservice
		/// </summary>
		private object ConsultaPagamento<T>(string urlComplemento)
		{
			// GET without a body; the URL complement is appended by the communicator to the
			// WsBaseUri set beforehand.
			var respostaWs = (ComunicadorWebService as IProcessoOnlineComunicador).ExecutarRequisicao(Method.GET, null, urlComplemento);
			return ConverteRetornoEmResposta<T>(respostaWs);
		}
		
		/// <summary>
		/// Maps a payment type to its query path; TED and internal transfers share
		/// "transferencias", and tax types are split further by FormaDePagamentoBanco.
		/// </summary>
		private string ObterUrlComplementoPor(DocumentoPagamento documentoPagamento)
		{
			switch (documentoPagamento.TipoPagamento)
			{
				case EnumTipoPagamentoOnline.PagamentoTransferencia:
				case EnumTipoPagamentoOnline.PagamentoTed:
					return "transferencias";
				case EnumTipoPagamentoOnline.TransferenciaPix:
					return "pix";
				case EnumTipoPagamentoOnline.PagamentoBoleto:
					return "boletos";
				case EnumTipoPagamentoOnline.PagamentoArrecadacao:
					return ObterUrlComplementoPagamentoArrecadacao(documentoPagamento);
				case EnumTipoPagamentoOnline.PagamentoTributoSemCodigoDeBarras:
					return ObterUrlComplementoTributosSemCodigoDeBarras(documentoPagamento);
				default:
					// Reached only for types that ValidaFormaDePagamento would already have
					// rejected.
					throw new Exception("Tipo " + documentoPagamento.TipoPagamento.GetDescription() + " de pagamento não compatível para o layout");
			}
		}
		
		private string ObterUrlComplementoPagamentoArrecadacao(DocumentoPagamento documentoPagamento)
		{
			// Every bank form currently maps to the same path.
			switch (documentoPagamento.FormaDePagamentoBanco)
			{
				default:
					return "guias-codigo-barras";
			}
		}
		
		/// <summary>
		/// Only GPS and DARF forms have a path; any other form of tax without barcode throws.
		/// </summary>
		private string ObterUrlComplementoTributosSemCodigoDeBarras(DocumentoPagamento documentoPagamento)
		{
			switch (documentoPagamento.FormaDePagamentoBanco)
			{
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
					return "gps";
				case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal:
					return "darf-preto";
				default: throw new Exception("Forma [" + documentoPagamento.FormaDePagamentoBanco.GetDescription() + "] de pagamento não implementada para layout");
			}
		}
		
		/// <summary>
		/// Posts TED and internal transfers in one batch to "lotes-transferencias"; the first
		/// document supplies the request number, the debit account and tipoPagamento.
		/// </summary>
		private void EnviarLoteTransferencia(List<DocumentoPagamento> docsPagamento)
		{
			var tipoPagamentoTransferencia = new List<EnumTipoPagamentoOnline>
			{
				EnumTipoPagamentoOnline.PagamentoTed,
				EnumTipoPagamentoOnline.PagamentoTransferencia
			};
			
			var docsPagamentoTransferencia = docsPagamento.Where(c => tipoPagamentoTransferencia.Contains(c.TipoPagamento)).ToList();
			
			if (!docsPagamentoTransferencia.Any())
				return;
			
			var primeroDoc = docsPagamentoTransferencia.FirstOrDefault() ?? new DocumentoPagamento();
			
			var objCorpo = new JsonObject { ["numeroRequisicao"] = primeroDoc.SequencialPagamentoOnline };
			// Adds the transfer-style debit account fields plus tipoPagamento, which is derived
			// from the first document's FinalidadeDocTed.
			PreencherDadosContaDebito(objCorpo, primeroDoc);
			
			PreencherDadosTransferencias(objCorpo, docsPagamentoTransferencia);
			
			var urlComplemento = "lotes-transferencias";
			EnviarPagamentos<RetornoSucessoPagBbTransferenciaV10>(objCorpo, docsPagamentoTransferencia, urlComplemento);
		}
		
		/// <summary>
		/// Posts Pix transfers as a separate batch to "lotes-transferencias-pix", with the same
		/// header layout as the TED batch.
		/// </summary>
		private void EnviarLoteTransferenciaPix(List<DocumentoPagamento> docsPagamento)
		{
			var tipoPagamentoTransferencia = new List<EnumTipoPagamentoOnline>
			{
				EnumTipoPagamentoOnline.TransferenciaPix
			};
			
			var docsPagamentoTransferencia = docsPagamento.Where(c => tipoPagamentoTransferencia.Contains(c.TipoPagamento)).ToList();
			
			if (!docsPagamentoTransferencia.Any())
				return;
			
			var primeroDoc = docsPagamentoTransferencia.FirstOrDefault() ?? new DocumentoPagamento();
			
			var objCorpo = new JsonObject { ["numeroRequisicao"] = primeroDoc.SequencialPagamentoOnline };
			PreencherDadosContaDebito(objCorpo, primeroDoc);
			
			PreencherDadosTransferenciasPix(objCorpo, docsPagamentoTransferencia);
			
			var urlComplemento = "lotes-transferencias-pix";
			EnviarPagamentos<RetornoSucessoPagBbTransferenciaV10>(objCorpo, docsPagamentoTransferencia, urlComplemento);
		}
		
		#endregion
		
		#region Liberar Pagamento
		
		/// <summary>
		/// Only documents whose remittance instruction is an inclusion are released; other
		/// instructions get no release call.
		/// </summary>
		private void LiberarPagamentoCasoNecessario(DocumentoPagamento documento)
		{
			if (documento.InstrucaoMovimentoRemessa != EnumCodigosDoMovimentoGenerico.InclusaoDePagamento)
				return;
			
			var urlComplemento = "liberar-pagamentos";
			// "S" is always sent as the float indicator.
			var indicadorFloat = "S";
			
			// The release uses this document's own SequencialPagamentoOnline, which for the first
			// document of a lot is the batch request number that was sent.
			var objCorpo = new JsonObject { ["numeroRequisicao"] = documento.SequencialPagamentoOnline, ["indicadorFloat"] = indicadorFloat };
			EnviarLiberacaoPagamento<RetornoSucessoPagBbLiberarPagamento>(objCorpo, urlComplemento, documento);
		}
		
		/// <summary>
		/// Posts the release; a success reply leaves the document unchanged, while errors are
		/// appended to that document's ErrosPagamento.
		/// </summary>
		private void EnviarLiberacaoPagamento<T>(JsonObject objCorpo, string urlComplemento, DocumentoPagamento documentoPagamento)
		{
			var respostaWs = (ComunicadorWebService as IProcessoOnlineComunicador).ExecutarRequisicao(Method.POST, objCorpo, urlComplemento);
			
			var resposta = ConverteRetornoEmResposta<T>(respostaWs);
			if (resposta is RetornoSucessoPagBbLiberarPagamento)
				return;
			
			if (resposta is RetornoErroSisPagBbV10 erroRetorno)
			{
				if (erroRetorno.ErroToken)
				{
					// Same 401 handling as the batch send: expire the token, refresh it and repeat
					// this same release request with refreshed communication data.
					PagamentoOnline.ValidadeToken = DateTime.MinValue;
					var erroToken = ObterEPreencherTokenSeNecessario();
					if (string.IsNullOrEmpty(erroToken))
					{
						PreencherDadosParaComunicacao();
						EnviarLiberacaoPagamento<T>(objCorpo, urlComplemento, documentoPagamento);
					}
					else
					{
						documentoPagamento.ErrosPagamento.Add(erroToken);
					}
				}
				else if (erroRetorno.Erros != null && erroRetorno.Erros.Any())
				{
					erroRetorno.Erros.ForEach(erro =>
					                  {
					                  	// Errors with their own code become "[codigo:ocorrencia] -
					                  	// mensagem"; without one, the top-level HTTP code takes
					                  	// its place.
					                  	var erroComDescricao = !string.IsNullOrEmpty(erro.codigo)
					                  		? "[" + erro.codigo + ":" + erro.ocorrencia + "] - " + erro.mensagem
					                  		: "[" + erroRetorno.codigo + "] - " + erro.mensagem;
					                  	documentoPagamento.ErrosPagamento.Add(erroComDescricao);
					                  });
				}
				else
				{
					var erroComDescricao = erroRetorno.codigo + " - " + erroRetorno.message;
					documentoPagamento.ErrosPagamento.Add(erroComDescricao);
				}
			}
		}
		
		#endregion
		
		/// <summary>
		/// Posts one batch and applies the reply to all of its documents. Successes are dispatched
		/// by reply type to per-type fill methods, and errors are copied onto every document in the
		/// batch.
		/// </summary>
		private void EnviarPagamentos<T>(JsonObject objCorpo, List<DocumentoPagamento> documentoPagamentos, string complementoUrl)
		{
			var respostaWs = (ComunicadorWebService as IProcessoOnlineComunicador).ExecutarRequisicao(Method.POST, objCorpo, complementoUrl);
			// The raw body is read before conversion so that it is stored even when the reply
			// cannot be mapped to a known success or error type.
			var jsonRetorno = (respostaWs as IRestResponse)?.Content ?? string.Empty;
			var resposta = ConverteRetornoEmResposta<T>(respostaWs);
			
			// Every document in the batch receives the same sent and received JSON, since the API
			// answers for the batch as a whole.
			documentoPagamentos.ForEach(d =>
			                    {
			                    	d.JsonEnviadoNaApi = objCorpo.ToString();
			                    	d.JsonRetornoApi = jsonRetorno;
			                    });
			
			if (resposta is RetornoSucessoPagBbTransferenciaV10 sucessoTransferencia)
			{
				PreencherDadosDaRespostaTrensferencia(documentoPagamentos, sucessoTransferencia);
			}
			else if (resposta is RetornoSucessoPagBbBoletoV10 sucessoBoleto)
			{
				PreencherDadosDaRespostaBoleto(documentoPagamentos, sucessoBoleto);
			}
			else if (resposta is RetornoSucessoPagBbGuiasCodigoDeBarrasV10 sucessoGuiasCodigoDeBarras)
			{
				PreencherDadosDaRespostaGuiasCodigoDeBrras(documentoPagamentos, sucessoGuiasCodigoDeBarras);
			}
			else if (resposta is RetornoSucessoPagBbDarfNormalV10 sucessoDarfNormal)
			{
				PreencherDadosDaRespostaDarfNormal(documentoPagamentos, sucessoDarfNormal);
			}
			else if (resposta is RetornoSucessoPagBbGpsV10 sucessoGps)
			{
				PreencherDadosDaRespostaGps(documentoPagamentos, sucessoGps);
			}
			else if (resposta is RetornoErroSisPagBbV10 erroRetorno)
			{
				if (erroRetorno.ErroToken)
				{
					// Forces a new token, and on success repeats the identical batch; the
					// recursive call overwrites the JSON stored on each document.
					PagamentoOnline.ValidadeToken = DateTime.MinValue;
					var mensagemToken = ObterEPreencherTokenSeNecessario();
					if (string.IsNullOrEmpty(mensagemToken))
					{
						PreencherDadosParaComunicacao();
						EnviarPagamentos<T>(objCorpo, documentoPagamentos, complementoUrl);
					}
					else
					{
						// If the token cannot be refreshed, the token error goes to every document
						// of the batch.
						documentoPagamentos.ForEach(c => c.ErrosPagamento.Add(mensagemToken));
					}
				}
				else if (erroRetorno.Erros != null && erroRetorno.Erros.Any())
				{
					erroRetorno.Erros.ForEach(erro =>
					                  {
					                  	// An error with its own code becomes, for example, "400 -
					                  	// [X- msg: Ocorrencia:Y]"; one without a code becomes
					                  	// "[400 - msg]". Each text is added to all documents.
					                  	var erroComDescricao = !string.IsNullOrEmpty(erro.codigo)
					                  		? erroRetorno.codigo + " - [" + erro.codigo + "- " + erro.mensagem + ": Ocorrencia:" + erro.ocorrencia + "]"
					                  		: "[" + erroRetorno.codigo + " - " + erro.mensagem + "]";
					                  	documentoPagamentos.ForEach(c => c.ErrosPagamento.Add(erroComDescricao));
					                  });
				}
				else
				{
					var erroComDescricao = erroRetorno.codigo + " - " + erroRetorno.message;
					documentoPagamentos.ForEach(c => c.ErrosPagamento.Add(erroComDescricao));
				}
			}
		}
		
		/// <summary>
		/// Applies a GPS batch reply entry by entry: each entry is matched to a document by
		/// SeuNumero, and entries without a matching document are ignored.
		/// </summary>
		private void PreencherDadosDaRespostaGps(List<DocumentoPagamento> documentoPagamentos, RetornoSucessoPagBbGpsV10 sucessoGps)
		{
			foreach (var lancamento in sucessoGps.lancamentos)
			{
				var documento = documentoPagamentos.FirstOrDefault(c => c.SeuNumero == lancamento.codigoSeuDocumento);
				if (documento == null)
					continue;
				
				// Any error code on the entry rejects the document; otherwise it takes the
				// returned payment identifier as its protocol and becomes Agendado.
				if (lancamento.erros.Any())
				{
					lancamento.erros.ForEach(codigo =>
					                         {
					                         	var erroTemporario = TabelaErroPagamentoOlineBbV1.ObterErroPorCodigo(codigo);
					                         	var erroBbComDescricao = erroTemporario.Key + "-" + erroTemporario.Value;
					                         	documento.ErrosPagamento.Add(erroBbComDescricao);
					                         });
					
					documento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
				}
				else
				{
					documento.ProtocoloPagamentoOnline = lancamento.codigoIdentificadorPagamento;
					documento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Agendado;
					
					// Released right after being accepted, which puts one extra POST per accepted
					// inclusion inside this loop.
					LiberarPagamentoCasoNecessario(documento);
				}
			}
		}
		
		/// <summary>
		/// Same matching and status rules as GPS, applied to the DARF batch reply.
		/// </summary>
		private void PreencherDadosDaRespostaDarfNormal(List<DocumentoPagamento> documentoPagamentos, RetornoSucessoPagBbDarfNormalV10 sucessoDarfNormal)
		{
			foreach (var lancamento in sucessoDarfNormal.lancamentos)
			{
				var documento = documentoPagamentos.FirstOrDefault(c => c.SeuNumero == lancamento.codigoSeuDocumento);
				if (documento == null)
					continue;
				
				if (lancamento.erros.Any())
				{
					lancamento.erros.ForEach(codigo =>
					                         {
					                         	var erroTemporario = TabelaErroPagamentoOlineBbV1.ObterErroPorCodigo(codigo);
					                         	var erroBbComDescricao = erroTemporario.Key + "-" + erroTemporario.Value;
					                         	documento.ErrosPagamento.Add(erroBbComDescricao);
					                         	// Set inside the loop, once per error code, to the
					                         	// same Rejeitado value.
					                         	documento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
					                         });
				}
				else
				{
					documento.ProtocoloPagamentoOnline = lancamento.codigoIdentificadorPagamento;
					documento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Agendado;
					
					LiberarPagamentoCasoNecessario(documento);
				}
			}
		}
		
		/// <summary>
		/// Same matching and status rules applied to the barcode-guide batch reply.
		/// </summary>
		private void PreencherDadosDaRespostaGuiasCodigoDeBrras(List<DocumentoPagamento> documentoPagamentos, RetornoSucessoPagBbGuiasCodigoDeBarrasV10 sucessoGuiasCodigoDeBarras)
		{
			foreach (var lancamento in sucessoGuiasCodigoDeBarras.lancamentos)
			{
				var documento = documentoPagamentos.FirstOrDefault(c => c.SeuNumero == lancamento.codigoSeuDocumento);
				if (documento == null)
					continue;
				
				if (lancamento.erros.Any())
				{
					lancamento.erros.ForEach(codigo =>
					                         {
					                         	var erroTemporario = TabelaErroPagamentoOlineBbV1.ObterErroPorCodigo(codigo);
					                         	var erroBbComDescricao = erroTemporario.Key + "-" + erroTemporario.Value;
					                         	documento.ErrosPagamento.Add(erroBbComDescricao);
					                         });
					
					documento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
				}
				else
				{
					documento.ProtocoloPagamentoOnline = lancamento.codigoIdentificadorPagamento;
					documento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Agendado;
					
					LiberarPagamentoCasoNecessario(documento);
				}
			}
		}
		
		/// <summary>
		/// Same matching and status rules applied to the boleto batch reply; the codigoSeuDocumento
		/// being matched here holds what was sent as the entry's ChaveDoBoleto field, compared with
		/// SeuNumero.
		/// </summary>
		private void PreencherDadosDaRespostaBoleto(List<DocumentoPagamento> documentosBoletos, RetornoSucessoPagBbBoletoV10 sucessoBoleto)
		{
			foreach (var lancamento in sucessoBoleto.lancamentos)
			{
				var documento = documentosBoletos.FirstOrDefault(c => c.SeuNumero == lancamento.codigoSeuDocumento);
				if (documento == null)
					continue;
				
				if (lancamento.erros.Any())
				{
					lancamento.erros.ForEach(codigo =>
					                         {
					                         	var erroTemporario = TabelaErroPagamentoOlineBbV1.ObterErroPorCodigo(codigo);
					                         	var erroBbComDescricao = erroTemporario.Key + "-" + erroTemporario.Value;
					                         	documento.ErrosPagamento.Add(erroBbComDescricao);
					                         });
					
					documento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
				}
				else
				{
					documento.ProtocoloPagamentoOnline = lancamento.codigoIdentificadorPagamento;
					documento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Agendado;
					
					LiberarPagamentoCasoNecessario(documento);
				}
			}
		}
		
		/// <summary>
		/// Applies the transfer batch reply, which covers both TED and Pix lots; each transfer is
		/// matched through documentoDebito, which was sent as SeuNumero.
		/// </summary>
		private void PreencherDadosDaRespostaTrensferencia(List<DocumentoPagamento> documentoTransferencias, RetornoSucessoPagBbTransferenciaV10 transferenciaResposta)
		{
			foreach (var transferencia in transferenciaResposta.transferencias)
			{
				// documentoDebito is turned into a string before the comparison, so it must render
				// exactly like SeuNumero (for example, with no leading zeros lost).
				var documento = documentoTransferencias.FirstOrDefault(c => c.SeuNumero == transferencia.documentoDebito.ToString());
				if (documento == null)
					continue;
				
				if (transferencia.erros.Any())
				{
					transferencia.erros.ForEach(codigo =>
					                            {
					                            	var erroTemporario = TabelaErroPagamentoOlineBbV1.ObterErroPorCodigo(codigo);
					                            	var erroBbComDescricao = erroTemporario.Key + "-" + erroTemporario.Value;
					                            	documento.ErrosPagamento.Add(erroBbComDescricao);
					                            });
					
					documento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
				}
				else
				{
					// Uses identificadorTransferencia as the protocol, falling back to
					// identificadorPagamento when the first is empty.
					documento.ProtocoloPagamentoOnline = string.IsNullOrEmpty(transferencia.identificadorTransferencia) ? transferencia.identificadorPagamento : transferencia.identificadorTransferencia;
					documento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Agendado;
					
					LiberarPagamentoCasoNecessario(documento);
				}
			}
		}
		
		/// <summary>
		/// Builds "listaTransferencias" and adds a purpose code only for transfers between
		/// different banks: "10" for TED to another holder and 1 for DOC/TED.
		/// </summary>
		private void PreencherDadosTransferencias(JsonObject objCorpo, IEnumerable<DocumentoPagamento> documentoTransferencias)
		{
			var transferencias = new List<object>();
			
			foreach (var documentoPagamento in documentoTransferencias)
			{
				var jsonTransferencia = ObterTransferencias(documentoPagamento);
				// EhTransferenciaMesmoBanco compares the full bank code strings of the credited
				// and debited accounts.
				if (!EhTransferenciaMesmoBanco(documentoPagamento) && documentoPagamento.FormaDePagamentoBanco == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade)
					jsonTransferencia.Add("codigoFinalidadeTED", ObterFinalidade(documentoPagamento));
				if (!EhTransferenciaMesmoBanco(documentoPagamento) && documentoPagamento.FormaDePagamentoBanco == EnumFormaDePagamentoBancoPadraoConsolidado.DocTed)
					jsonTransferencia.Add("codigoFinalidadeDOC", ObterFinalidadeDoc(documentoPagamento));
				
				
				transferencias.Add(jsonTransferencia);
			}
			
			objCorpo.Add("listaTransferencias", transferencias);
		}
		
		/// <summary>
		/// Builds the Pix transfer list with one entry per document, each shaped by
		/// ObterTransferenciasPix.
		/// </summary>
		private void PreencherDadosTransferenciasPix(JsonObject objCorpo, IEnumerable<DocumentoPagamento> documentoTransferenciasPix)
		{
			var transferencias = new List<object>();
			
			foreach (var documentoPagamento in documentoTransferenciasPix)
			{
				var jsonTransferencia = ObterTransferenciasPix(documentoPagamento);
				transferencias.Add(jsonTransferencia);
			}
			
			objCorpo.Add("listaTransferencias", transferencias);
		}
		
		/// <summary>
		/// Returns 1 for every document; the argument is not read.
		/// </summary>
		private int ObterFinalidadeDoc(DocumentoPagamento docTransferencia)
		{
			return 1;
		}
		
		/// <summary>
		/// Both accounts must have the same CodigoDoBanco text, digit suffix included, to count as
		/// the same bank.
		/// </summary>
		private bool EhTransferenciaMesmoBanco(DocumentoPagamento docTransferencia)
		{
			return docTransferencia.ContaCedente.CodigoDoBanco == docTransferencia.ContaSacado.CodigoDoBanco;
		}
		
		/// <summary>
		/// Builds one TED or internal transfer entry for the payee account (ContaCedente),
		/// identifying the bank by ISPB when known and by COMPE code otherwise.
		/// </summary>
		private JsonObject ObterTransferencias(DocumentoPagamento docTransferencia)
		{
			var jsonTransferencia = new JsonObject();
			
			var contaCreditoParaPagamento = docTransferencia.ContaCedente;
			
			var isPbg = ObterBancoIspb(contaCreditoParaPagamento);
			
			// The ISPB lookup uses the bank code before the hyphen; when no ISPB is found, the
			// COMPE code is sent instead, for example "001" from "001-9".
			if (isPbg != null)
				jsonTransferencia.Add("numeroISPB", isPbg);
			else
				jsonTransferencia.Add("numeroCOMPE", docTransferencia.ContaCedente.CodigoDoBanco?.Split('-')[0]);
			
			// Agency and account numbers are sent without their hyphen suffix; the account's check
			// digit is sent separately.
			jsonTransferencia.Add("agenciaCredito", contaCreditoParaPagamento.NumeroDaAgencia.Split('-')[0]);
			jsonTransferencia.Add("contaCorrenteCredito", contaCreditoParaPagamento.NumeroDaConta.Split('-')[0]);
			jsonTransferencia.Add("digitoVerificadorContaCorrente", ObterDigitoDaConta(contaCreditoParaPagamento));
			// The key is "cnpjBeneficiario" for CNPJ payees and "cpfBeneficiario" for every other
			// type.
			jsonTransferencia.Add(ObterTipoBeneficiario(docTransferencia.Cendente), ObterInscricao(docTransferencia.Cendente));
			jsonTransferencia.Add("dataTransferencia", ObterDataFormatada(docTransferencia.DataPagamento));
			jsonTransferencia.Add("valorTransferencia", ObterValor(docTransferencia));
			jsonTransferencia.Add("documentoDebito", docTransferencia.SeuNumero);
			
			return jsonTransferencia;
		}
		
		/// <summary>
		/// Builds one Pix entry: a key-based entry when the payee account has a Pix key, and an
		/// entry with bank data (ISPB/COMPE, agency, account, type) when it has none.
		/// </summary>
		private JsonObject ObterTransferenciasPix(DocumentoPagamento docTransferencia)
		{
			var jsonTransferencia = new JsonObject();
			
			var contaCreditoParaPagamento = docTransferencia.ContaCedente;
			
			jsonTransferencia.Add("data", ObterDataFormatada(docTransferencia.DataPagamento));
			jsonTransferencia.Add("valor", ObterValor(docTransferencia));
			jsonTransferencia.Add("documentoDebito", docTransferencia.SeuNumero);
			// formaIdentificacao is the key type's number, or the bank-data number when there is
			// no usable key.
			jsonTransferencia.Add("formaIdentificacao", ObterFormaIniciacao(docTransferencia));
			
			if (!string.IsNullOrEmpty(docTransferencia.ContaCedente.ChavePix))
			{
				// A key type not listed here (or Nenhum) adds no key field, even though a key
				// string is present.
				switch (docTransferencia.ContaCedente.TipoChavePix)
				{
					case TipoChavePixEnum.ChaveTelefone:
						// NoSimbols followed by removing "+" is meant to leave only digits,
						// including any country prefix.
						var dddTelefone = docTransferencia.ContaCedente.ChavePix?.NoSimbols().Replace("+", "");
						
						string dddTelefoneTratamento;
						string telefoneTratamento;
						// Thirteen digits are read as two-digit country code, two-digit area code
						// and nine-digit number; for example, 55 + 11 + nine digits gives
						// dddTelefone "11".
						if (dddTelefone is { Length: 13 })
						{
							dddTelefoneTratamento = dddTelefone.PadLeft(13, '0').Substring(2, 2);
							telefoneTratamento = dddTelefone.PadLeft(13, '0').Substring(4, 9);
							
							jsonTransferencia.Add("dddTelefone", dddTelefoneTratamento);
							jsonTransferencia.Add("telefone", telefoneTratamento);
						}
						else
						{
							// Otherwise the value is left-padded to 11 characters and split into
							// area code and number; for example, the 10 digits "1133334444" become
							// "01133334444", giving "01" and "133334444". A null key yields "00"
							// and nine zeros.
							dddTelefoneTratamento = (dddTelefone ?? "0").PadLeft(11, '0').Substring(0, 2);
							telefoneTratamento = (dddTelefone ?? "0").PadLeft(11, '0').Substring(2, 9);
							
							jsonTransferencia.Add("dddTelefone", dddTelefoneTratamento);
							jsonTransferencia.Add("telefone", telefoneTratamento);
						}
						
						break;
					case TipoChavePixEnum.ChaveEmail:
						jsonTransferencia.Add("email", docTransferencia.ContaCedente.ChavePix?.Trim());
						break;
					case TipoChavePixEnum.ChaveCpfCnpj:
						// Eleven characters or fewer after cleaning count as a CPF; anything
						// longer is sent as a CNPJ.
						var tipoDocumentoCpfCnpj = docTransferencia.ContaCedente.ChavePix?.NoSimbols()?.Trim().Length <= 11 ? "cpf" : "cnpj";
						jsonTransferencia.Add(tipoDocumentoCpfCnpj, docTransferencia.ContaCedente.ChavePix?.NoSimbols()?.Trim());
						break;
					case TipoChavePixEnum.ChaveAleatoria:
						jsonTransferencia.Add("identificacaoAleatoria", docTransferencia.ContaCedente.ChavePix?.Trim());
						break;
				}
			}
			else
			{
				var isPbg = ObterBancoIspb(contaCreditoParaPagamento);
				
				if (isPbg != null)
					jsonTransferencia.Add("numeroISPB", isPbg);
				else
					jsonTransferencia.Add("numeroCOMPE", docTransferencia.ContaCedente.CodigoDoBanco?.Split('-')[0]);
				
				// Without a key, cpf or cnpj is chosen from the payee's registration type and not
				// from the digit count.
				var tipoDocumentoCpfCnpj = docTransferencia.Cendente.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf ? "cpf" : "cnpj";
				jsonTransferencia.Add("tipoConta", docTransferencia.ContaCedente.TipoConta);
				jsonTransferencia.Add("agencia", contaCreditoParaPagamento.NumeroDaAgencia.Split('-')[0]);
				jsonTransferencia.Add("conta", contaCreditoParaPagamento.NumeroDaConta.Split('-')[0]);
				jsonTransferencia.Add("digitoVerificadorConta", ObterDigitoDaConta(contaCreditoParaPagamento));
				jsonTransferencia.Add(tipoDocumentoCpfCnpj, ObterInscricao(docTransferencia.Cendente));
			}
			
			return jsonTransferencia;
		}
		
		/// <summary>
		/// Returns the key type's integer as text when a key type is set and the key is not blank;
		/// otherwise returns the number of ChaveDadosBancarios.
		/// </summary>
		private string ObterFormaIniciacao(DocumentoPagamento docTransferencia)
		{
			if (docTransferencia.ContaCedente.TipoChavePix != TipoChavePixEnum.Nenhum && !string.IsNullOrEmpty(docTransferencia.ContaCedente.ChavePix?.Trim()))
			{
				return docTransferencia.ContaCedente.TipoChavePix.To<int>().ToString("N0");
			}
			else
				return TipoChavePixEnum.ChaveDadosBancarios.To<int>().ToString("N0");
		}
		
		private string ObterTipoBeneficiario(IEntidadeBancaria entidadeBancaria)
		{
			return entidadeBancaria.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? "cnpjBeneficiario" : "cpfBeneficiario";
		}
		
		/// <summary>
		/// Transfer and Pix headers include the debit account plus tipoPagamento; the other lots
		/// call PreencherDadosDaContaSacado directly and send no tipoPagamento.
		/// </summary>
		private void PreencherDadosContaDebito(JsonObject objCorpo, DocumentoPagamento documento)
		{
			PreencherDadosDaContaSacado(objCorpo, documento);
			objCorpo.Add("tipoPagamento", ObterTipoDePgamento(documento));
		}
		
		/// <summary>
		/// Writes the contract and debit account (ContaSacado), with field names that differ
		/// between transfer-type lots and the rest.
		/// </summary>
		private void PreencherDadosDaContaSacado(JsonObject objCorpo, DocumentoPagamento documento)
		{
			var contaCorrenteDebito = documento.ContaSacado;
			
			if (EhPagamentoTransferencia(documento))
			{
				// The contract number has symbols and spaces removed before it is sent.
				objCorpo.Add("numeroContratoPagamento", documento.NumeroConvenio.RemovaSimbolos().RemovaEspacos());
				objCorpo.Add("agenciaDebito", contaCorrenteDebito.NumeroDaAgencia.Split('-')[0]);
				objCorpo.Add("contaCorrenteDebito", contaCorrenteDebito.NumeroDaConta.Split('-')[0]);
				objCorpo.Add("digitoVerificadorContaCorrente", ObterDigitoDaConta(contaCorrenteDebito));
			}
			else
			{
				objCorpo.Add("codigoContrato", documento.NumeroConvenio.RemovaSimbolos().RemovaEspacos());
				objCorpo.Add("numeroAgenciaDebito", contaCorrenteDebito.NumeroDaAgencia.Split('-')[0]);
				objCorpo.Add("numeroContaCorrenteDebito", contaCorrenteDebito.NumeroDaConta.Split('-')[0]);
				objCorpo.Add("digitoVerificadorContaCorrenteDebito", ObterDigitoDaConta(contaCorrenteDebito));
			}
		}
		
		/// <summary>
		/// Pix counts as a transfer here, so Pix batches use the transfer field names for the debit
		/// account.
		/// </summary>
		private bool EhPagamentoTransferencia(DocumentoPagamento documento)
		{
			var tiposDePagamentoTransferencia = new List<EnumTipoPagamentoOnline>
			{
				EnumTipoPagamentoOnline.PagamentoTransferencia,
				EnumTipoPagamentoOnline.PagamentoTed,
				EnumTipoPagamentoOnline.TransferenciaPix
			};
			return tiposDePagamentoTransferencia.Contains(documento.TipoPagamento);
		}
		
		/// <summary>
		/// Takes the digit after the hyphen when the account number has one, for example "6" from
		/// "12345-6"; otherwise uses DigitoVerificadorDaConta.
		/// </summary>
		private object ObterDigitoDaConta(IIdentificacaoDaContaCorrente contaCorrenteDebito)
		{
			return contaCorrenteDebito.NumeroDaConta.Contains("-") ? contaCorrenteDebito.NumeroDaConta.Split('-')[1] : contaCorrenteDebito.DigitoVerificadorDaConta;
		}
		
		/// <summary>
		/// Returns "10" for every document; the argument is not read.
		/// </summary>
		private static string ObterFinalidade(DocumentoPagamento documento)
		{
			return "10";
		}
		
		private string ObterValor(DocumentoPagamento documentoPagamento)
		{
			return documentoPagamento.ValorPagamento.FormatarValor(2);
		}
		
		/// <summary>
		/// FinalidadeDocTed "07" maps to supplier payment and "06" to salary; any other value,
		/// including null, maps to miscellaneous payments.
		/// </summary>
		private object ObterTipoDePgamento(DocumentoPagamento documento)
		{
			switch (documento.FinalidadeDocTed)
			{
				case "07":
					return TiposDePagamentoOnlineBbEnum.PagamentoFornecedores.To<int>();
				case "06":
					return TiposDePagamentoOnlineBbEnum.PagamentoSalario.To<int>();
				default:
					return TiposDePagamentoOnlineBbEnum.PagamentosDiversos.To<int>();
			}
		}
		
		/// <summary>
		/// Turns an HTTP reply into either a T object (for 200/201) or a RetornoErroSisPagBbV10
		/// whose codigo is the HTTP status as text.
		/// </summary>
		private object ConverteRetornoEmResposta<T>(object retorno)
		{
			// Direct cast, so the communicator must return an IRestResponse.
			var retornoWs = (IRestResponse)retorno;
			
			switch ((int)retornoWs.StatusCode)
			{
				case 200:
				case 201:
					// Strips surrounding quotes, the literal "\n" sequences and every backslash,
					// which turns a body sent as an escaped JSON string into plain JSON;
					// backslashes inside the real values are removed too.
					var jsonSucesso = retornoWs.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace("\\", "");
					var respostaSucesso = JsonConvert.DeserializeObject<T>(jsonSucesso);
					// Only success types that declare a JsonRetorno property receive the cleaned
					// JSON; for other types the null-conditional call does nothing.
					var propriedadeJsonRetorno = respostaSucesso.GetType().GetProperty(PropriedadeJsonRetornoConsulta);
					propriedadeJsonRetorno?.SetValue(respostaSucesso, jsonSucesso);
					
					return respostaSucesso;
				case 400://BadRequest
				case 403://Forbidden
					var erroBadRequest = new RetornoErroSisPagBbV10();
					// Bodies without "{" are treated as non-JSON, and the transport error message
					// is used instead.
					if (!string.IsNullOrEmpty(retornoWs.Content) && retornoWs.Content.Contains("{"))
					{
						var jsonBadRequest = retornoWs.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace("\\", "");
						erroBadRequest = JsonConvert.DeserializeObject<RetornoErroSisPagBbV10>(jsonBadRequest);
						erroBadRequest.JsonRetorno = jsonBadRequest;
					}
					else
					{
						erroBadRequest.message = retornoWs.ErrorMessage;
					}
					
					// Set after deserialization, so the HTTP status replaces any top-level codigo
					// that came in the body.
					erroBadRequest.codigo = ((int)retornoWs.StatusCode).ToString();
					return erroBadRequest;
				case 401://Unauthorized
					var erroUnauthorized = new RetornoErroSisPagBbV10();
					if (!string.IsNullOrEmpty(retornoWs.Content) && retornoWs.Content.Contains("{"))
					{
						var jsonBadRequest = retornoWs.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace("\\", "");
						erroUnauthorized = JsonConvert.DeserializeObject<RetornoErroSisPagBbV10>(jsonBadRequest);
						erroUnauthorized.JsonRetorno = jsonBadRequest;
					}
					else
					{
						erroUnauthorized.message = retornoWs.ErrorMessage;
					}
					
					// Only the 401 branch marks ErroToken, and that flag is what triggers the
					// token refresh and retry in the callers.
					erroUnauthorized.ErroToken = true;
					erroUnauthorized.codigo = ((int)retornoWs.StatusCode).ToString();
					
					return erroUnauthorized;
				default:
					var erroDefault = new RetornoErroSisPagBbV10();
					if (!string.IsNullOrEmpty(retornoWs.Content) && retornoWs.Content.Contains("{"))
					{
						var jsonBadRequest = retornoWs.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace("\\", ""); ;
						erroDefault = JsonConvert.DeserializeObject<RetornoErroSisPagBbV10>(jsonBadRequest);
						erroDefault.JsonRetorno = jsonBadRequest;
					}
					else
					{
						// Non-JSON bodies for other statuses are kept, after the same cleaning, as
						// both the message and JsonRetorno.
						var message = retornoWs.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace("\\", "");
						erroDefault.message = message ?? retornoWs.ErrorMessage;
						erroDefault.JsonRetorno = message;
					}
					
					erroDefault.codigo = ((int)retornoWs.StatusCode).ToString();
					return erroDefault;
			}
		}
		
		/// <summary>
		/// Copies the registration URI, token, keys, certificate, environment and API parameters
		/// onto the communicator; it must run after any token call and before a payment request.
		/// </summary>
		private void PreencherDadosParaComunicacao()
		{
			ComunicadorWebService.Token = PagamentoOnline.Token;
			ComunicadorWebService.WsBaseUri = PagamentoOnline.WsUriRegistro;
			ComunicadorWebService.ChaveAutenticacao1 = PagamentoOnline.ChaveAutenticacao1;
			ComunicadorWebService.ChaveAutenticacao2 = PagamentoOnline.ChaveAutenticacao2;
			ComunicadorWebService.ChaveAutenticacao3 = PagamentoOnline.ChaveAutenticacao3;
			ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)PagamentoOnline.Certificado;
			ComunicadorWebService.TipoDeAmbiente = PagamentoOnline.TipoDeAmbiente;
			ComunicadorWebService.ParametrosApi = PagamentoOnline.ParametrosApi;
		}
		
		/// <summary>
		/// CNPJ registrations go through LimparCnpj; every other type is treated as CPF. Both are
		/// then passed through NoSimbols.
		/// </summary>
		private string ObterInscricao(IEntidadeBancaria entidadeBancaria)
		{
			return entidadeBancaria.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? entidadeBancaria.CnpjCpf.LimparCnpj().NoSimbols() : entidadeBancaria.CnpjCpf.LimparCpf().NoSimbols();
		}
		
		/// <summary>
		/// Returns the ISPB code for the bank code before the hyphen, or null when the lookup finds
		/// no bank.
		/// </summary>
		private string ObterBancoIspb(IIdentificacaoDaContaCorrente contaBancaria)
		{
			return BancoIspb.ObterPor(contaBancaria.CodigoDoBanco?.Split('-')[0])?.CodigoIspb;
		}
		
		/// <summary>
		/// Clears the stored token and its validity so that a real token request is always made,
		/// then reports success with the new token, or returns the error text.
		/// </summary>
		protected override object TestarComunicacaoComunicacao()
		{
			PagamentoOnline.Token = string.Empty;
			PagamentoOnline.ValidadeToken = DateTime.MinValue;
			
			var erroObterToken = ObterEPreencherTokenSeNecessario();
			return string.IsNullOrEmpty(erroObterToken) ? "Teste de comunicação realizado com sucesso! Token Gerado:[" + PagamentoOnline.Token + "]" : erroObterToken;
		}
		
		/// <summary>
		/// Returns null when a token is already valid or was just obtained, or returns the error
		/// text otherwise. When it requests a token, it leaves WsBaseUri pointing at the token URI.
		/// </summary>
		private string ObterEPreencherTokenSeNecessario()
		{
			// The token is reused only while it is non-empty and its validity is still in the
			// future.
			if (!string.IsNullOrEmpty(PagamentoOnline.Token) && PagamentoOnline.ValidadeToken > DateTime.Now)
				return null;
			
			ComunicadorWebService.WsBaseUri = PagamentoOnline.WsUriToken;
			ComunicadorWebService.ChaveAutenticacao1 = PagamentoOnline.ChaveAutenticacao1;
			ComunicadorWebService.ChaveAutenticacao2 = PagamentoOnline.ChaveAutenticacao2;
			ComunicadorWebService.ChaveAutenticacao3 = PagamentoOnline.ChaveAutenticacao3;
			ComunicadorWebService.ParametrosApi = PagamentoOnline.ParametrosApi;
			
			var resultado = (ComunicadorWebService as IProcessoOnlineComunicador).ObterToken(null);
			var tipoObjetoRetornado = resultado.GetType();
			// Any result that is not a TokenBbSisPag is treated as an error, and its ToString() is
			// returned as the message.
			if (tipoObjetoRetornado != typeof(TokenBbSisPag))
			{
				return resultado.ToString();
			}
			
			var tokenRetorno = (TokenBbSisPag)resultado;
			// Stored as "token_type access_token", for example "Bearer " followed by the token,
			// ready to use as an authorization value.
			PagamentoOnline.Token = tokenRetorno.token_type + " " + tokenRetorno.access_token;
			// The validity is the current local time plus expires_in seconds; for example, 600
			// makes the token valid for the next ten minutes.
			PagamentoOnline.ValidadeToken = DateTime.Now.AddSeconds(tokenRetorno.expires_in);
			return null;
		}
		
		protected override IPagamentoOnline ConverterRespostaRegistro(object respostaDoWebService)
		{
			// The reply object is not read; the documents were already updated in place during
			// ProcessarNoWebService.
			return PagamentoOnline;
		}
	}
}
