/*
 * Runs consultation or alteration of bank charges through an online API, one document at a time,
 * sends boletos by WhatsApp, and copies the XML files of invoice documents to an export folder.
 * The online path first loads the contract's token, keys, URLs, parameters and, when the API
 * version needs it, a certificate into the shared _registroOnlineCobranca object. It then sends
 * each matching document on its own and hands the reply to
 * ProcessarRetornoConsultaOuAlteracaoCobrancaOnlineApi. The WhatsApp methods share the
 * _progressoContador field with the online path and reset it to zero when they finish; the
 * document-based overload groups by company and calls the boleto-based one for each group. Export
 * gathers document ids and types from the boletos, including those behind grouped installments,
 * and records per-document failures as BoletoExcecao entries instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Enums;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
	public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
	{
		/// <summary>
		/// Configures the shared registration object from the contract and the account, then
		/// processes the documents one by one. A document whose NumeroControle matches no boleto in
		/// the modality group is skipped and gets no exception entry. ConsultaBoleto maps to a
		/// consult call, and every other alteration type maps to an alter call. Certificate
		/// problems throw before any document is sent.
		/// </summary>
		private void ExecutarAlteracaoCobrancaOnline(IServicoDeRetornoDeCobranca servicoRetorno,
			List<BoletoExcecao> boletosComExcessao, IContaCorrenteCobranca contaCorrente,
			List<DocumentoCobranca> documentosDeCobranca, ContratoBancario contrato,
			IGrouping<ModalidadeDeBoletoEnum, BoletoDeCobranca> boletosDaModalidade,
			Action<int, int, string> barraProgresso, EnumTipoAlteracaoCobrancaOnline tipoAlteracao)
		{
			//listar parametros para serem gravados
			var listaDeParametrosApi = new List<IParametroApi>();
			// Builds a new ParametroApi for each contract parameter, so the registration object
			// receives its own objects holding Nome and Valor rather than the contract's parameter
			// instances.
			contrato.ParametrosApi.ForEach(p =>
			{
				var lista = new List<IParametroApi>
				{
					new ParametroApi { Nome = p.Nome, Valor = p.Valor }
				};
				listaDeParametrosApi.AddRange(lista);
			});
			// The API version object decides below whether a certificate is loaded and whether a
			// token that differs after processing is written back to the contract.
			IRegistroOnlineCobrancaApi versaoApi = _servicoApiDeRegistroDeCyroNor.ObterPor(contrato.VersaoApi);
			_registroOnlineCobranca.Token = contrato.TokenApi;
			_registroOnlineCobranca.BancoCodigo = contaCorrente.BancoNumero;
			_registroOnlineCobranca.ChaveAutenticacao1 = contrato.ChaveAutenticacao1Api;
			_registroOnlineCobranca.ChaveAutenticacao2 = contrato.ChaveAutenticacao2Api;
			_registroOnlineCobranca.ChaveAutenticacao3 = contrato.ChaveAutenticacao3Api;
			_registroOnlineCobranca.CodigoApi = contrato.VersaoApi;
			// The stored validity is converted with To<DateTime>. Token and validity are compared
			// again after the loop to detect a renewed token.
			_registroOnlineCobranca.ValidadeToken = contrato.ValidadeTokenApi.To<DateTime>();
			_registroOnlineCobranca.WsUriRegistro = contrato.UrlRegistroBoletoApi;
			_registroOnlineCobranca.WsUriToken = contrato.UrlTokenApi;
			_registroOnlineCobranca.TipoDeAmbiente = contrato.TipoAmbienteApiEnum;
			_registroOnlineCobranca.LayoutCodigo = contrato.LayoutDeRemessa;
			_registroOnlineCobranca.ContaCorrenteCobranca = contaCorrente;
			_registroOnlineCobranca.GerarQrCodePix = contrato.GerarQrCodePix;
			_registroOnlineCobranca.ParametrosApi = listaDeParametrosApi;

			// Three checks run in order: the certificate exists, it has not expired, and it loads
			// as an X509 certificate. Each failure throws with the contract code and description,
			// which stops the whole run.
			if (versaoApi.HabilitaCertificado)
			{
				var cert = _todosOsCertificado.ObterPor(contrato.CertificadoApi);
				if (cert == null)
				{
					throw new Exception(
						$"O Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato!");
				}

				// Expiry is compared with local time, so a certificate whose DataDeExpiracao lies
				// before now is rejected.
				if (cert.DataDeExpiracao < DateTime.Now)
				{
					throw new Exception(
						$"O Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato, está vencido!");
				}

				_registroOnlineCobranca.Certificado = _todosOsCertificado.CarregarX509Certificado(cert);

				if (_registroOnlineCobranca.Certificado == null)
				{
					throw new Exception(
						$"Erro: Não foi possivel carregar o Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato!");
				}
			}

			// The counter counts documents, including skipped ones, while the total passed to
			// barraProgresso is the boleto group's count.
			_progressoContador = 0;
			foreach (var documentoCobranca in documentosDeCobranca)
			{
				_progressoContador++;
				// Label for progress text and for the return processing: PIX uses AcaoEntradaPix,
				// LinkDePagamento uses "Link", and anything else uses "Boleto".
				var modalidade = documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.PIX
					? AcaoEntradaPix
					: (documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.LinkDePagamento ? "Link" : "Boleto");

				barraProgresso?.Invoke(boletosDaModalidade.Count(), _progressoContador,
					$"Aguarde....{tipoAlteracao.GetDescription()} o {modalidade} [{documentoCobranca.NossoNumero}] do contrato [{contrato.Codigo} - {contrato.Descricao}]");

				var boleto = boletosDaModalidade.FirstOrDefault(f => f.NumeroDeControle == documentoCobranca.NumeroControle);
				if (boleto == null) continue;
				boleto.TipoDeAmbiente = _registroOnlineCobranca.TipoDeAmbiente;
				// The registration object is reused across iterations, so its document list is
				// cleared first and entries from the previous document do not carry over into this
				// call.
				_registroOnlineCobranca.DocumentosDeCobranca.Clear();
				var tipoProcesso = tipoAlteracao == EnumTipoAlteracaoCobrancaOnline.ConsultaBoleto
					? EnumTipoProcessoWebService.BoletoConsultar
					: EnumTipoProcessoWebService.BoletoAlterar;
				_registroOnlineCobranca.ProcessarNoWebService(new List<IDocumento> { documentoCobranca }, tipoProcesso);
				ProcessarRetornoConsultaOuAlteracaoCobrancaOnlineApi(servicoRetorno, boletosComExcessao, documentoCobranca, boleto, versaoApi, modalidade, contaCorrente,
					contrato, barraProgresso, tipoAlteracao.GetDescription());
			}

			// Only API versions flagged ExibirGravarValidadeToken save the token. A non-empty
			// token that differs from the stored one, or any non-empty token when none is stored,
			// is saved together with its validity through AtualizarDadosApi.
			if (versaoApi.ExibirGravarValidadeToken)
			{
				//se foi criado um novo token, grava no contrato.
				if (contrato.TokenApi == null || !contrato.TokenApi.Equals(_registroOnlineCobranca.Token))
				{
					if (!string.IsNullOrEmpty(_registroOnlineCobranca.Token))
					{
						contrato.TokenApi = _registroOnlineCobranca.Token;
						contrato.ValidadeTokenApi = _registroOnlineCobranca.ValidadeToken;
						_servicoDeContratoBancario.AtualizarDadosApi(contrato);
					}
				}
			}
		}

		/// <summary>
		/// Sends a sample boleto for the company's first contract. It uses the modality of the
		/// contract's first license, falling back to Impressao_em_Processamento, and clears
		/// NossoNumero before building the print data.
		/// </summary>
		public void EnviarBoletoTestePorWhatsApp(EmpresaLocal empresaLocal)
		{
			var contrato = _servicoDeContratoBancario.ObterTodosPor(empresaLocal).FirstOrDefault();
			// When the company has no contract, code 0 is looked up. The null check that follows
			// turns a missing result into the user-facing error.
			contrato = _servicoDeContratoBancario.ObterPor(contrato?.Codigo ?? 0.To<int>(), true);
			if (contrato == null) throw new Exception("Nenhum contrato configurado para a empresa selecionada!");
			var licenca = contrato.Licencas.FirstOrDefault();
			var boleto = ObterBoletoParaTeste(empresaLocal);
			boleto.ContratoId = contrato.Codigo;
			boleto.EmpresaId = empresaLocal.Codigo;
			boleto.ModalidadeId = licenca?.ModalidadeId ?? ModalidadeDeBoletoEnum.Impressao_em_Processamento.To<int>();
			boleto.NossoNumero = "";
			var listaFaturaRelatorio = new List<RelatorioModeloFatura>();
			var boletosParaImpressao =
				ObterBoletosParaImpressao(new List<BoletoDeCobranca> { boleto }, listaFaturaRelatorio, true);
			_servicoWhatsAppMensagem.EnviarMensagem(empresaLocal, boletosParaImpressao.ToList(), listaFaturaRelatorio,
				true);
		}

		public List<BoletoExcecao> EnviarBoletoPorWhatsApp(List<BoletoDeCobranca> boletosDeCobranca, EmpresaLocal empresaLocal = null,
			ParametroCobranca parametroCobranca = null,
			Action<object, EnviarWhatsAppArgs> eventoWhatsApp = null, bool chamadoPeloServico = false,
			Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null, bool permiteRepetirAEnvicao = true)
		{
			ChamadoPeloServico = chamadoPeloServico;

			var boletos = ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());
			if (!permiteRepetirAEnvicao) boletos = boletos.Where(b => b.NrBoletoEnviado == 0).ToList();
			var todosOsBoletosComExcessao = new List<BoletoExcecao>();

			// An empty list is returned before any sending, for example when every boleto was
			// already sent and repeats are not allowed.
			if (!boletos.Any()) return todosOsBoletosComExcessao;

			var boletosComExcessao =
				EnviarBoletosNaoAgrupados(boletos, empresaLocal, parametroCobranca, null, todosOsBoletosComExcessao, progressoArgs, templateEmail, true, eventoWhatsApp);

			var boletosComExcessaoAgrupado = EnviarBoletosAgrupados(boletos, empresaLocal, parametroCobranca,
				null, todosOsBoletosComExcessao, progressoArgs, templateEmail, true, eventoWhatsApp);

			_progressoContador = 0;
			return todosOsBoletosComExcessao;
		}

		/// <summary>
		/// Resolves the boletos of the documents or installments and reports the partners with
		/// invalid phones through eventoWhatsApp. A handler can set Cancelar to abort with an
		/// exception before anything is sent.
		/// </summary>
		public List<BoletoExcecao> EnviarBoletoPorWhatsApp(EmpresaLocal empresaLocal, List<DocumentoOuParcela> documentoOuParcelas,
			ParametroCobranca parametroCobranca = null, Action<object, EnviarWhatsAppArgs> eventoWhatsApp = null,
			bool exibirParcela = false,
			Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null)
		{
			progressoArgs?.Invoke(_progressoContador, "[BankPlus] Preparando para enviar boletos, aguarde...");
			var boletosDeCobranca = ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas, false);
			var parceirosSemTelefone = _servicoWhatsAppMensagem.ObterListaDeParceirosComTelefoneInvalidos(boletosDeCobranca);
			var eventoWhatsAppArgs = new EnviarWhatsAppArgs { ParceiroSemTelefones = parceirosSemTelefone };
			eventoWhatsApp?.Invoke(this, eventoWhatsAppArgs);
			if (eventoWhatsAppArgs.Cancelar) throw new Exception("Envio WhatsApp cancelado pelo usuário!");

			var listaDeBoletosExcessao = new List<BoletoExcecao>();

			var empresas = _servicoDeEmpresaLocal.ObterPor(empresaLocal.BancoDeDados);

			// Each company group uses that company's charge parameters for the connected user.
			// When EnviarWhatsAppNfeNfse is set, the documents without boletos are sent as
			// DANFE/XML before the boletos.
			foreach (var documentosOuParcelas in documentoOuParcelas.GroupBy(c => c.EmpresaId))
			{
				// Falls back to empresaLocal when the group's company is not among the companies
				// of the same database.
				var empresa = empresas.FirstOrDefault(c => c.Codigo == documentosOuParcelas.Key);
				var parametroDeCobranca = _todosOsParametrosDeCobranca.ObterPor(documentosOuParcelas.Key, _usuarioConectado.UserName);

				if (parametroDeCobranca is { EnviarWhatsAppNfeNfse: true })
				{
					var docs = ObterDocumentosSemBoletos(documentosOuParcelas.ToList(), boletosDeCobranca);
					try
					{
						_servicoWhatsAppMensagem.EnviarMensagemDanfeXml(empresa ?? empresaLocal, docs, ChamadoPeloServico,
							parametroCobranca, null);
					}
					catch (Exception ex)
					{
						// Interactive calls rethrow the error. Runs started by the service log it
						// and go on to the boleto sending.
						if (!ChamadoPeloServico) throw;
						LogDeErroServico?.Invoke("Erro: " + ex.Message, ex);
					}
				}

				// The exceptions of each company group are added to the result, so those of every
				// company reach the caller.
				listaDeBoletosExcessao.AddRange(EnviarBoletoPorWhatsApp(
					boletosDeCobranca.Where(c => c.EmpresaId == documentosOuParcelas.Key).ToList(), empresaLocal,
					parametroDeCobranca, eventoWhatsApp, ChamadoPeloServico, progressoArgs, templateEmail));
			}

			// The post-increment passes the current counter value and then advances it; the
			// counter is reset to zero right after.
			progressoArgs?.Invoke(_progressoContador++, "[BankPlus] Finalizando Processo...");

			_progressoContador = 0;
			return listaDeBoletosExcessao;
		}

		/// <summary>
		/// Only NotaFiscalDeSaida boletos contribute document ids. Ungrouped ones give DocumentoId
		/// and TipoDeDocumento directly, while grouped ones give them through their installments.
		/// Empty input returns an empty list without querying. The filter then selects the print
		/// documents whose XML files are copied.
		/// </summary>
		public List<BoletoExcecao> ExportarXml(EmpresaLocal empresaLocal, List<BoletoDeCobranca> boletosDeCobranca,
			string caminhoParaExportar,
			List<string> caminhosDosXmls = null)
		{
			var listaBoletosCExcessao = new List<BoletoExcecao>();
			var documentosIds = new List<int>();
			var tiposDocs = new List<int>();
			if (!boletosDeCobranca.Any()) return listaBoletosCExcessao;

			var notas = boletosDeCobranca.Where(x => !x.ParcelasAgrupadas && x.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida).ToList();
			// GroupBy and Key give distinct ids within this set only. Ids from grouped
			// installments are appended afterwards, so the same id can appear in both sets.
			documentosIds.AddRange(notas.GroupBy(x => x.DocumentoId).Select(x => x.Key).ToList());
			tiposDocs.AddRange(notas.GroupBy(x => x.TipoDeDocumento).Select(x => x.Key).ToList());

			var parcelasAgrupadas = boletosDeCobranca.Where(x => x.ParcelasAgrupadas && x.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida).ToList();
			if (parcelasAgrupadas.Any())
			{
				var parcelas = ObterParcelasDosBoletos(parcelasAgrupadas);
				documentosIds.AddRange(parcelas.GroupBy(x => x.DocumentoId)
					.Select(x => x.Key).ToList());
				tiposDocs.AddRange(parcelas.GroupBy(x => x.TipoDocumento)
					.Select(x => x.Key).ToList());
			}

			var filtro = new FiltroDocumentoImpressao { DocumentoIds = documentosIds, Tipos = tiposDocs };
            var documentosImpressao = _servicoDeDocumentoImpressao.ObterPor(empresaLocal, filtro);
			var documentosOuParcela = _servicoDeDocumentoImpressao.ObterDocumentosOuParcela(empresaLocal, documentosImpressao, false);
			ExportarXml(empresaLocal, boletosDeCobranca, caminhoParaExportar, documentosOuParcela, listaBoletosCExcessao, caminhosDosXmls);
			return listaBoletosCExcessao;
		}

		/// <summary>
		/// For each document, the boletos with the same DocumentoId receive the exception entries.
		/// A missing XML name and any thrown error are both recorded per document, so the other
		/// documents are still exported.
		/// </summary>
		private void ExportarXml(EmpresaLocal empresaLocal, List<BoletoDeCobranca> boletosDeCobranca,
			string caminhoParaExportar,
			List<DocumentoOuParcela> documentosOuParcela, List<BoletoExcecao> listaBoletosExcessao,
			List<string> caminhosDosXmls)
		{
			documentosOuParcela.ForEach(documentoOuParcela =>
			{
				var boletos = boletosDeCobranca.Where(x => x.DocumentoId == documentoOuParcela.DocumentoId).ToList();
				try
				{
					var nomeDoXml = _servicoDeDanfeXml.ObterNomeDoXml(empresaLocal, documentoOuParcela);
					if (string.IsNullOrEmpty(nomeDoXml))
					{
						var excecaoNaoEncontrado =
							$"Não foi possível localizar o XML do Documento [DocEntry:{documentoOuParcela.DocumentoId}]";
						var listaExcecaoNaoEncontrado = ObterBoletosExcecao(boletos, null, excecaoNaoEncontrado);
						listaBoletosExcessao.AddRange(listaExcecaoNaoEncontrado);
						// This return leaves only the current lambda call, and ForEach continues
						// with the next document.
						return;
					}
					var nomeDoXmlCopiado = _servicoDeInfraArquivo.CopiarArquivo(nomeDoXml, caminhoParaExportar);
					// The path returned by the copy is collected only when the caller supplied a
					// list.
					caminhosDosXmls?.Add(nomeDoXmlCopiado);
				}
				catch (Exception ex)
				{
					var listaExcecao = ObterBoletosExcecao(boletos, ex);
					listaBoletosExcessao.AddRange(listaExcecao);
				}
			});
		}

		/// <summary>
		/// Fetches the installments of grouped boletos in pages of TamanhoPaginacaoBuscaId ids. For
		/// example, 2500 ids with a page size of 1000 are fetched as 1000, 1000 and 500. At or
		/// below the page size, a single query is made.
		/// </summary>
		private List<BoletoDeCobrancaParcela> ObterParcelasDosBoletos(List<BoletoDeCobranca> boletos)
		{
			var boletoIds = boletos.Where(b => b.ParcelasAgrupadas).Select(x => x.Codigo)
				.ToList();
            var tamanhoPaginacao = TamanhoPaginacaoBuscaId;
			if (!boletoIds.Any()) return new List<BoletoDeCobrancaParcela>();

			var tamanho = boletoIds.Count;
			var index = 0;
			var boletoParcelas = new List<BoletoDeCobrancaParcela>();
			if (tamanho > tamanhoPaginacao)
			{
				while (index < tamanho)
				{
					var listaBoletoIds = boletoIds.Skip(index).Take(tamanhoPaginacao).ToList();
					boletoParcelas.AddRange(_todosOsBoletoDeCobrancaParcela.ObterPor(listaBoletoIds));
					// Advancing by the count actually taken ends the loop after the final, shorter
					// page.
					index += listaBoletoIds.Count;
				}
			}
			else
			{
				boletoParcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletoIds);
			}

			return boletoParcelas;
		}
	}
}
