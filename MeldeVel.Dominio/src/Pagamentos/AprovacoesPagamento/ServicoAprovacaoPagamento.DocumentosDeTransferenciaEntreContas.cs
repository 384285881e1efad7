/*
 * Selects the transfers between accounts that an approving user can still sign and turns them into
 * approval documents, and builds the filter used to fetch those transfers.
 * ObterDocumentosAprovacaoDasTransferenciaEntreContas loads the user's existing signatures, keeps
 * the unsigned transfers within a value limit and converts each one through
 * ConverteTransferenciaEntreContasEmDocumentoAprovacao. Both contract queries first set
 * CodigoFilial on the shared _filtraContratoBancarioDePagamentoPorFilial field, so that branch
 * list stays on the field after the call.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
	public partial class ServicoAprovacaoPagamento : IServicoAprovacaoPagamento
	{
		/// <summary>
		/// Returns one document per transfer that passes the limit checks and has no signature from
		/// this user. The result is built from the user's overall limit, or from per-branch limits
		/// when any branch has a positive one.
		/// </summary>
		private List<DocumentoAprovacaoPagamento> ObterDocumentosAprovacaoDasTransferenciaEntreContas(List<Administracoes.TransferenciasEntreConta.TransferenciaEntreConta> transferencias, AdministracaoAprovacaoLinha aprovacaoUsuario)
		{
			List<DocumentoAprovacaoPagamento> documentosAprovacao = new List<DocumentoAprovacaoPagamento>();
			List<string> nroTransferenciaDocumentos = transferencias.Select(x => x.NrTransferencia).ToList();
			int position = 0;
			// Signatures are fetched in batches of at most 1000 numbers. For 2500 transfers the
			// batches hold 1000, 1000 and 500. An empty input skips the loop and leaves the
			// signature list empty.
			int takeAmount = 1000;
			List<AssinaturasAprovacao> listaAssinaturasAprovacao = new List<AssinaturasAprovacao>();
			while (position < nroTransferenciaDocumentos.Count)
			{
				var arrayDocumento = nroTransferenciaDocumentos.Skip(position).Take(takeAmount).ToList();
				var response = _todasAsAssinaturasAprovacao.ObterPor(arrayDocumento, aprovacaoUsuario.Usuario);
				listaAssinaturasAprovacao.AddRange(response);
				// Advancing by the real batch size lets the last, shorter batch end the loop.
				position += arrayDocumento.Count;
			}

			// This is the default selection. It keeps transfers at or below the user's overall
			// limit whose number has no signature from this user.
			var listaDocumentoSemAssinatura = transferencias
				.Where(b => b.ValorDaTransferencia <= aprovacaoUsuario.ValorLimitePrevisao && !listaAssinaturasAprovacao.Select(x => x.CodigoDocumento).ToList().Contains(b.NrTransferencia))
				.ToList();

			// Branch limits only apply when some branch has a positive limit. Branches with a
			// limit of zero or less follow the user's overall limit.
			if (aprovacaoUsuario.Filiais.Exists(c => c.ValorLimitePrevisao > 0))
			{
				// This list collects the same transfers restricted to contracts of the user's
				// branches.
				var listaDocumentoRevisao = new List<Administracoes.TransferenciasEntreConta.TransferenciaEntreConta>();

				_filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = aprovacaoUsuario.Filiais.Select(c => c.FilialCodigo).ToList();
				IFiltraContratoBancarioDePagamento[] filtroContrato =
				[
					_filtraContratoBancarioDePagamentoPorFilial
				];
				
				// Contracts are grouped by branch code, so each branch below finds only its own
				// contract codes.
				var codigosContratos = _servicoDoContrato.ObterPor(filtroContrato, false).GroupBy(c => c.CodigoDaFilial);

				foreach (var filial in aprovacaoUsuario.Filiais)
				{
					var contratos = codigosContratos.FirstOrDefault(c => c.Key == filial.FilialCodigo);
					// A branch with no contracts adds nothing.
					if (contratos == null) continue;

					List<int> contratosFilial = contratos.Select(c => c.Codigo).ToList();
					// A positive branch limit replaces the user limit. With a user limit of 10000,
					// a 7000 transfer on a branch limited to 5000 is dropped. On a branch with
					// limit 0 the same transfer is kept.
					listaDocumentoRevisao.AddRange(transferencias.Where(t => t.ValorDaTransferencia <= (filial.ValorLimitePrevisao > 0 ? filial.ValorLimitePrevisao : aprovacaoUsuario.ValorLimitePrevisao) && contratosFilial.Contains(t.ContratoOrigem) && !listaAssinaturasAprovacao.Select(x => x.CodigoDocumento).Contains(t.NrTransferencia)));
				}

				// If no branch selected anything, the default selection from the user limit
				// stands, without the contract restriction.
				if (listaDocumentoRevisao.Any())
					listaDocumentoSemAssinatura = listaDocumentoRevisao;
			}

			listaDocumentoSemAssinatura.ForEach(t =>
			{
				DocumentoAprovacaoPagamento documentoAprovacaoPagamento = ConverteTransferenciaEntreContasEmDocumentoAprovacao(t);

				documentosAprovacao.Add(documentoAprovacaoPagamento);
			});

			return documentosAprovacao;
		}

		/// <summary>
		/// Resolves codes on the transfer against the service's lookup collections. A missing match
		/// yields empty text or null instead of failing.
		/// </summary>
		private DocumentoAprovacaoPagamento ConverteTransferenciaEntreContasEmDocumentoAprovacao(Administracoes.TransferenciasEntreConta.TransferenciaEntreConta transferenciaEntreConta)
		{
			var contratoOrigem = _todosContratos
				.FirstOrDefault(x => x.Codigo == transferenciaEntreConta.ContratoOrigem);

			var filialContrato = _filiais
				.FirstOrDefault(f => f.Codigo == contratoOrigem?.CodigoDaFilial);

			var filialDestino = _filiais
				.FirstOrDefault(f => f.Codigo == transferenciaEntreConta.FilialDestinoCodigo);

			// With no matching key, FirstOrDefault gives a default pair whose Value is null, which
			// the initializer turns into an empty string.
			var situacao = _situacoesDosBoletos
				.FirstOrDefault(s => s.Key == transferenciaEntreConta.Situacao);

			var statusTransferencia = _boletoStatus
				.FirstOrDefault(s => s.Key == transferenciaEntreConta.Status);

			// Both date pairs take the same source. Generation and posting use DataLancamento,
			// while due and payment use DataTransferencia. An agency 1234 with check digit 5 is
			// shown as "1234-5".
			var documentoAprovacao = new DocumentoAprovacaoPagamento
			{
				CodigoChave = transferenciaEntreConta.Id,
				Numero = transferenciaEntreConta.NrTransferencia,
				Assinaturas = transferenciaEntreConta.QuantidadeAssinaturas,
				ContratoOrigem = contratoOrigem?.DescricaoComContaEBanco ?? "",
				ContratoDestino = transferenciaEntreConta?.FavorecidoContaNome ?? "",
				DataGeracao = transferenciaEntreConta.DataLancamento,
				DataLancamento = transferenciaEntreConta.DataLancamento,
				DataVencimento = transferenciaEntreConta.DataTransferencia,
				DataPagamento = transferenciaEntreConta.DataTransferencia,

				Filial = filialContrato != null
					? $"{filialContrato.Codigo} - {(filialContrato.NomeDaEmpresa ?? filialContrato.NomeDaFilial)}"
					: "",
				Situacao = situacao.Value ?? "",
				Status = statusTransferencia.Value ?? "",

				AgenciaOrigem = string.IsNullOrEmpty(contratoOrigem?.AgenciaDigito)
					? contratoOrigem?.Agencia ?? ""
					: contratoOrigem.Agencia + "-" + contratoOrigem.AgenciaDigito,

				BancoOrigem = contratoOrigem?.CodigoDoBanco,
				ContaOrigem = !string.IsNullOrEmpty(contratoOrigem?.ContaDigito)
					? contratoOrigem?.ContaCorrente + "-" + contratoOrigem?.ContaDigito
					: contratoOrigem?.ContaCorrente,

				ParceiroNome = filialDestino?.NomeDaEmpresa ?? filialDestino?.NomeDaFilial ?? "",

				OrigemPag = "TEC",
				TotalPagamento = transferenciaEntreConta.ValorDaTransferencia,
				ValorExtenso = transferenciaEntreConta.ValorPorExtenso,

				FormaPagamentoBanco = _formaDePagamentoBanco
					.FirstOrDefault(x => x.Key == transferenciaEntreConta.FormaDePagamentoBanco).Value ?? "",

				BancoCodigo = transferenciaEntreConta.FavorecidoBanco,
				NumeroDaConta = transferenciaEntreConta.FavorecidoConta,
				NumeroAgencia = transferenciaEntreConta.FavorecidoAgencia,
				NumeroDaContaNome = transferenciaEntreConta.FavorecidoContaNome,
				TipoTransferencia = _tiposDeTransferencia
					.FirstOrDefault(t => t.Codigo == transferenciaEntreConta.TipoDeTransfrencia)?.Descricao,
				MeioDePagamento = _tiposMeiosPagamento
					.FirstOrDefault(m => m.Codigo == transferenciaEntreConta.MeioDePagamento)?.Descricao,

				ContasPagar = Convert.ToInt32(transferenciaEntreConta.ContasAPagarCodigo),
				SituacaoEnum = transferenciaEntreConta.SituacaoEnum,
				Observacao = transferenciaEntreConta.Observacao,
				Usuario = transferenciaEntreConta.Usuario
			};

			return documentoAprovacao;
		}

		/// <summary>
		/// Translates the screen filter into the transfer query filter. Contract codes come from
		/// the chosen contract or from the contracts of the branches returned by ObterFiliais.
		/// </summary>
		private FiltroTransferenciaEntreConta ObterFiltrosTransferenciaEntreContas(FiltroAprovacaoPagamento filtro, AdministracaoAprovacaoLinha aprovacaoUsuario)
		{
			var filtroOperacoes = new FiltroTransferenciaEntreConta();
			var codigosFiltro = ObterFiliais(filtro, aprovacaoUsuario);
			// Only positive contract codes select a single contract. Any other value falls back to
			// the contracts of the allowed branches, or to no contract filter when there are none.
			if (filtro.ContratoCodigo > 0)
			{
				filtroOperacoes.ContratosCodigo = [filtro.ContratoCodigo];
			}
			else if (codigosFiltro.Any())
			{
				_filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = codigosFiltro;
				IFiltraContratoBancarioDePagamento[] filtroContrato =
				[
					_filtraContratoBancarioDePagamentoPorFilial
				];
				// The codes of every contract found for the allowed branches become the contract
				// filter.
				var contratosOrNull = _servicoDoContrato.ObterPor(filtroContrato, false);
				var codigosContratos = contratosOrNull.Select(x => x.Codigo).ToList();
				filtroOperacoes.ContratosCodigo = codigosContratos;
			}

			// With no situation chosen, the list is sent as the single value -1 rather than left
			// empty.
			if (filtro.SituacaoIds.Any())
			{
				filtroOperacoes.ListaDeSituacao = filtro.SituacaoIds;
			}
			else
			{
				filtroOperacoes.ListaDeSituacao = [-1];
			}

			// The approval filter's start and end dates bound the transfer due date.
			filtroOperacoes.DataVencimentoDe = filtro.DataDeInicio;
			filtroOperacoes.DataVencimentoAte = filtro.DataDeTermino;
			filtroOperacoes.ListaDeStatus = [1];// somente ativos
			return filtroOperacoes;
		}
	}
}
