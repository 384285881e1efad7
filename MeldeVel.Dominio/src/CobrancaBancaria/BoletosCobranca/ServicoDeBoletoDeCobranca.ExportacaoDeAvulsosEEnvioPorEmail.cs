/*
 * Exports bank slips as PDF files to disk and sends slips by e-mail, as part of the slip service.
 * Export walks the slips either in groups of company and document or as one slip per document set;
 * it writes the slip PDF and, where one exists, the invoice-model report PDF, then marks the
 * records as saved in a transaction. Sending reloads the slips and splits them into non-grouped
 * and grouped-instalment sets. Each set is sent company by company, and both senders add their
 * failures to one shared exception list. The `_progressoContador` field carries progress across
 * both senders and is reset once sending ends.
 */
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        private void ExportarBoletosDeBoletoAvulso(List<BoletoDeCobranca> boletosDeBoletoAvulso, List<EmpresaLocal> empresasLocals, Dictionary<BoletoDeCobranca, MemoryStream> boletosParaImpressao, List<RelatorioModeloFatura> relatoriosParaImpressao)
        {
	        if (!boletosDeBoletoAvulso.Any())
				return;

			// Contracts for all slips are loaded in one call, and each slip is later matched to
			// its contract by `Codigo`.
			var contratoBancarios = _servicoDeContratoBancario.ObterPor(boletosDeBoletoAvulso.Select(b => b.ContratoId).ToList());

			// Example: slips (company 1, doc 10), (1, 10) and (1, 11) form two groups, and in
			// grouped mode group (1, 10) is written in a single call holding both slips.
			foreach (var grupoDeBoletosAvulso in boletosDeBoletoAvulso.GroupBy(b => new { b.EmpresaId, b.DocumentoId }))
			{
				// Selects from the print set by company and document id, so only the printable
				// slips of the group's pair are taken.
				var boletosImpressaoDaNota = boletosParaImpressao.Where(b => b.Key.DocumentoId == grupoDeBoletosAvulso.Key.DocumentoId && b.Key.EmpresaId == grupoDeBoletosAvulso.Key.EmpresaId).ToList();
				// This query is lazy and is only evaluated at the `ToList` inside the transaction
				// below, after the files are written.
				var boletosListaDeIds = boletosImpressaoDaNota.Select(b => b.Key.Codigo);
				// A group with no slip to print is skipped.
				if (!boletosImpressaoDaNota.Any())
					continue;

				// The company is taken from the first printable slip; a group whose company is not
				// in the list is skipped without writing or marking anything.
				var empresaLocal = empresasLocals.FirstOrDefault(e => e.Codigo == boletosImpressaoDaNota.FirstOrDefault().Key.EmpresaId);
				if (empresaLocal == null)
					continue;

				// One file per slip is written only when a configuration exists and grouping by
				// document is off; a null configuration falls through to grouped export.
				if (_configuracaoGeral != null && !_configuracaoGeral.ExportarBoletosAgrupadosPorDocumento)
				{
					foreach (var boletoImpressao in boletosImpressaoDaNota)
					{
						// Every slip here shares the group's `EmpresaId`, so this lookup finds the
						// same company as the one above.
						empresaLocal = empresasLocals.FirstOrDefault(e => e.Codigo == boletoImpressao.Key.EmpresaId);

						_todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletoImpressao, empresaLocal, DiretorioOuNomeDoArquivoParaExportacao);

						var contratoBancario = contratoBancarios.FirstOrDefault(f => f.Codigo == boletoImpressao.Key.ContratoId);
						// The invoice report is written only when the slip's contract asks for it
						// and holds a non-empty report stream; otherwise only the slip PDF is
						// written.
						if (contratoBancario == null || !contratoBancario.ImprimirModeloFaturaComBoleto || contratoBancario.RelatorioModeloFaturaStream.Length <= 0)
							continue;

						var relatorioModeloFatura = relatoriosParaImpressao.FirstOrDefault(f => f.BoletoDeCobranca.Codigo == boletoImpressao.Key.Codigo);
						if (relatorioModeloFatura != null)
							_todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorioModeloFatura, empresaLocal, DiretorioOuNomeDoArquivoParaExportacao);
					}
				}
				else
				{
					// All printable slips of the group go into one call.
					_todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletosImpressaoDaNota, empresaLocal, DiretorioOuNomeDoArquivoParaExportacao);
				}

				using (var transacao = _controleDeTransacao.Crie())
				{
					// Slips are marked as saved only after their files are written, so a failure
					// while writing leaves them unmarked.
					_todosOsBoletosDeCobranca.AtualizarBoletoComoSalvoNoDisco(boletosListaDeIds.ToList());
					transacao.Complete();
				}
			}
        }

		/// <summary>
		/// Each dictionary key is a slip `Codigo` and its value is the documents or instalments it
		/// covers; one slip PDF is written per key.
		/// </summary>
		private void ExportarBoletosAgrupadosDeDocumentos(Dictionary<int, List<DocumentoOuParcela>> boletosComNota, List<EmpresaLocal> empresasLocals, Dictionary<BoletoDeCobranca, MemoryStream> boletosParaImpressao, List<RelatorioModeloFatura> relatoriosParaImpressao)
		{
			foreach (var boletoComNotas in boletosComNota)
			{
				// The first local company that owns any of the slip's documents is used for the
				// file paths and the document update.
				var empresaLocal = empresasLocals.FirstOrDefault(e => boletoComNotas.Value.Exists(n => n.EmpresaId == e.Codigo));
				if (empresaLocal == null)
					continue;

				// A missing entry yields a default pair whose `Key` is null, which the check below
				// catches.
				var boletoImpressao = boletosParaImpressao.FirstOrDefault(b => b.Key.Codigo == boletoComNotas.Key);
				// A slip with no print stream is skipped.
				if (boletoImpressao.Key == null)
					continue;

				_todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletoImpressao, empresaLocal, DiretorioOuNomeDoArquivoParaExportacao);

				// Unlike the single-slip export, the report here is written whenever one exists
				// for the slip, with no contract check.
				var relatorioModeloFatura = relatoriosParaImpressao.FirstOrDefault(r => r.BoletoDeCobranca.Codigo == boletoComNotas.Key);
				if (relatorioModeloFatura != null)
				{
					_todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorioModeloFatura, empresaLocal, DiretorioOuNomeDoArquivoParaExportacao);
				}

				// The enum is stored as its integer value to build the document ids that are
				// flagged.
				var idDoDocumentos = boletoComNotas.Value.Select(n => new IdDoDocumento { DocumentoId = n.DocumentoId, TipoDoDocumento = n.TipoDeDocumentoEnum.To<int>() }).ToList();
				using (var transacao = _controleDeTransacao.Crie())
				{
					// The slip flag and the document flag are set in the same transaction, so both
					// take effect together or not at all.
					_todosOsBoletosDeCobranca.AtualizarBoletoComoSalvoNoDisco(new List<int> { boletoComNotas.Key });
					_todosOsDocumentosDoSap.AtualizarNotaComoBoletoSalvoNoDisco(empresaLocal, idDoDocumentos);
					transacao.Complete();
				}
			}
		}

		public List<BoletoExcecao> EnviarBoletoPorEmail(List<BoletoDeCobranca> boletosDeCobranca, EmpresaLocal empresaLocal = null, ParametroCobranca parametroCobranca = null, Action<object, EnviarEmailArgs> eventoEmails = null, bool chamadoPeloServico = false, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null, bool permiteRepetirAEnvicao = true)
        {
            ChamadoPeloServico = chamadoPeloServico;
            // Slips are reloaded by code, so filtering and sending use stored state, not the
            // caller's objects.
            var boletosParaEnviarEmail = ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());
            // With repeats disallowed, only slips never sent are kept; e.g. slips with
            // `NrBoletoEnviado` 0 and 2 leave just the first.
            if (!permiteRepetirAEnvicao) boletosParaEnviarEmail = boletosParaEnviarEmail.Where(b => b.NrBoletoEnviado == 0).ToList();
            var listaDeEnvioDeBoletoExcecao = new List<BoletoExcecao>();

            if (!boletosParaEnviarEmail.Any())
                return listaDeEnvioDeBoletoExcecao;

            // Both senders append to `listaDeEnvioDeBoletoExcecao`, and that list is what this
            // method returns; their own return values can be null when a set is empty.
            var listaGeralEnvioDeBoletoExcecao = EnviarBoletosNaoAgrupados(boletosParaEnviarEmail, empresaLocal, parametroCobranca, eventoEmails, listaDeEnvioDeBoletoExcecao, progressoArgs, templateEmail);
            var listaEnvioDeBoletoExcecao = EnviarBoletosAgrupados(boletosParaEnviarEmail, empresaLocal, parametroCobranca, eventoEmails, listaDeEnvioDeBoletoExcecao, progressoArgs, templateEmail);
            // The counter is shared with both senders, so it is reset here to make the next call
            // start its progress at zero.
            _progressoContador = 0;
            return listaDeEnvioDeBoletoExcecao;
        }

        private List<BoletoExcecao> EnviarBoletosNaoAgrupados(List<BoletoDeCobranca> boletosDeCobranca, EmpresaLocal empresaLocal, ParametroCobranca parametroCobranca, Action<object, EnviarEmailArgs> eventoEmails, List<BoletoExcecao> listaDeEnvioDeBoletoExcecao, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null, bool enviarPorWhatsApp = false, Action<object, EnviarWhatsAppArgs> eventoWhatsApp = null)
		{
			progressoArgs?.Invoke(_progressoContador, "[BankPlus] Obtendo boletos com documento ou parcelas, aguarde...");

			// Only slips not marked as grouped instalments are handled here; the grouped ones go
			// to `EnviarBoletosAgrupados`.
			var boletosParaEnviarEmail = boletosDeCobranca.Where(b => !b.ParcelasAgrupadas).ToList();
			if (!boletosParaEnviarEmail.Any())
				return null;

			// `Item1` maps slip code to its documents or instalments, `Item2` holds the slips that
			// have them, and `Item3` holds the companies involved.
			var tupla = ObterBoletosComDocumentosOuParcelas(boletosParaEnviarEmail, empresaLocal, false, templateEmail);
			var boletosComNota = tupla.Item2;

			if (!boletosComNota.Any())
				return listaDeEnvioDeBoletoExcecao;

			var documentoOuParcelas = tupla.Item1;
			var empresasLocals = tupla.Item3;

			if (enviarPorWhatsApp)
			{
				// The handler is given the partners with invalid phones and may set `Cancelar`,
				// which aborts with an exception before any message is sent.
				var listaDeParceiroSemTelefone = _servicoWhatsAppMensagem.ObterListaDeParceirosComTelefoneInvalidos(boletosComNota);
				var enviarWhatsAppArgs = new EnviarWhatsAppArgs { ParceiroSemTelefones = listaDeParceiroSemTelefone };
				eventoWhatsApp?.Invoke(this, enviarWhatsAppArgs);
				if (enviarWhatsAppArgs?.Cancelar ?? false)
					throw new Exception($"Envio WhatsApp cancelado pelo usuário!");
			}

			foreach (var empresaL in empresasLocals)
			{
				progressoArgs?.Invoke(_progressoContador, $"[BankPlus] Preparando para enviar boletos para empresa {empresaL.NomeDaEmpresa}");

				var boletosDaEmpresa = boletosComNota.Where(b => b.EmpresaId == empresaL.Codigo).ToList();
				// The document map is cut down to this company's slip codes, so the sender only
				// sees its own slips.
				var documentoOuParcelasPorEmpresa = documentoOuParcelas.Where(x => boletosDaEmpresa.Select(b => b.Codigo).Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value);
				var listaDeBoletosExcecao = EnviarBoletosBoletoDeLancamentoContabilEComDanfe(empresaL, parametroCobranca, documentoOuParcelasPorEmpresa, boletosDaEmpresa, progressoArgs, templateEmail, enviarPorWhatsApp);
				listaDeEnvioDeBoletoExcecao.AddRange(listaDeBoletosExcecao);

				// Progress advances once per company, not once per slip.
				_progressoContador++;
			}

			return listaDeEnvioDeBoletoExcecao;
		}

		private List<BoletoExcecao> EnviarBoletosAgrupados(List<BoletoDeCobranca> boletosDeCobranca, EmpresaLocal empresaLocal, ParametroCobranca parametroCobranca, Action<object, EnviarEmailArgs> eventoEmails, List<BoletoExcecao> listaDeEnvioDeBoletoExcecao, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null, bool enviarPorWhatsApp = false, Action<object, EnviarWhatsAppArgs> eventoWhatsApp = null)
		{
			progressoArgs?.Invoke(_progressoContador, "[BankPlus] Obtendo boletos agrupados com documentos ou parcelas, aguarde...");

			var boletosParaEnviarEmail = boletosDeCobranca.Where(b => b.ParcelasAgrupadas).ToList();
			if (!boletosParaEnviarEmail.Any())
				return null;

			// Grouped slips are first resolved to those whose instalments exist, and the tuple is
			// then built from that set.
			var boletosDeCobrancaDeParcelasExistentes = ObterBoletosAgrupadosComParcelas(boletosParaEnviarEmail);

			var tupla = ObterBoletosAgrupadosComDocumentosOuParcelas(boletosDeCobrancaDeParcelasExistentes, empresaLocal, false, templateEmail);
			var boletosComNota = tupla.Item2;

			if (!boletosComNota.Any())
				return listaDeEnvioDeBoletoExcecao;

			var boletosComParcelas = tupla.Item1;
			var empresasLocals = tupla.Item3;

			if (enviarPorWhatsApp)
			{
				var listaDeParceiroSemTelefone = _servicoWhatsAppMensagem.ObterListaDeParceirosComTelefoneInvalidos(boletosComNota);
				var enviarWhatsAppArgs = new EnviarWhatsAppArgs { ParceiroSemTelefones = listaDeParceiroSemTelefone };
				eventoWhatsApp?.Invoke(this, enviarWhatsAppArgs);
				if (enviarWhatsAppArgs?.Cancelar ?? false)
					throw new Exception($"Envio WhatsApp cancelado pelo usuário!");
			}

			foreach (var empresaL in empresasLocals)
			{
				progressoArgs?.Invoke(_progressoContador, $"[BankPlus] Preparando para enviar boletos agrupados para empresa {empresaL.NomeDaEmpresa}");

				var boletosDaEmpresa = boletosComNota.Where(b => b.EmpresaId == empresaL.Codigo).ToList();
				boletosDaEmpresa.ForEach(b =>
				{
					// Each slip is sent on its own, with a one-entry map holding every document
					// list found under its code.
					var boletosComParcelasPorBoleto = new Dictionary<int, List<DocumentoOuParcela>>();
					var notasPorBoleto = boletosComParcelas.Where(x => x.Key == b.Codigo).SelectMany(x => x.Value).ToList();
					boletosComParcelasPorBoleto.Add(b.Codigo, notasPorBoleto);
					// The instalment text is built from this slip alone before sending, so the
					// message describes only its own instalments.
					b.InformacoesParcelas = ObterMensagemInformacaoParcela(new List<BoletoDeCobranca>{b});
					var listaDeBoletosExcecao = EnviarBoletosAgrupadosComDanfe(empresaL, parametroCobranca, boletosComParcelasPorBoleto, new List<BoletoDeCobranca>{b}, progressoArgs, templateEmail, enviarPorWhatsApp);					
					listaDeEnvioDeBoletoExcecao.AddRange(listaDeBoletosExcecao);
				});
			}

			return listaDeEnvioDeBoletoExcecao;
		}
	}
}
