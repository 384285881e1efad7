/*
 * Approves and withdraws payment orders, payment forecasts and special payments, each inside a
 * transaction from IControleDeTransacao. Saving payment orders routes the list by the number of
 * distinct lots it covers and records the order through the lot store. It also clears the exported
 * lot on the affected installments and reads an event id from the occurrences of the installments'
 * boletos; a nonzero id is published through IPublicadorDeEventoDominio. Withdrawing a payment
 * order is refused when any boleto of the installments has the situation EnviadoPorEmail,
 * EnviadoPorEmailEDownload or Efetivado.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parcelas;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public partial class ServicoAprovacaoPagamento : IServicoAprovacaoPagamento
	{
		private readonly IControleDeTransacao _controleDeTransacao;
		private readonly IUsuarioConectado _usuarioConectado;
		private readonly ITodasAsAssinaturaAprovacao _todasAsAssinaturaAprovacao;
		private readonly IPublicadorDeEventoDominio _publicadorDeEventoDominio;
		private readonly ITodosOsBoletos _todosOsBoletos;
		private readonly ITodasAsParcelas _todasAsParcelas;
		private readonly IServicoAdministracaoAprovacao _servicoAdministracaoAprovacao;
		private readonly ITodosOsLotesPagamentos _todosOsLotesPagamentos;
		private readonly ITodosOsPagamentosEspeciais _todosOsPagamentosEspeciais;
		private readonly ITodosOsTitulosDoDocumentosBloqueio _todosOsTitulosDoDocumentosBloqueio;
		private readonly ITodosOsDevolvidos _todosOsDevolvidos;

		public ServicoAprovacaoPagamento(
			IControleDeTransacao controleTransacao, IUsuarioConectado usuarioConectado,
			ITodasAsAssinaturaAprovacao todasAsAssinaturaAprovacao, IPublicadorDeEventoDominio publicadorDeEventoDominio,
			IServicoAdministracaoAprovacao servicoAdministracaoAprovacao, ITodosOsBoletos todosOsBoletos,
			ITodasAsParcelas todasAsParcelas, ITodosOsLotesPagamentos todosOsLotesPagamentos,
			ITodosOsPagamentosEspeciais todosOsPagamentosEspeciais, ITodosOsTitulosDoDocumentosBloqueio todosOsTitulosDoDocumentosBloqueio,
			ITodosOsDevolvidos todosOsDevolvidos)
		{
			_todosOsDevolvidos = todosOsDevolvidos;
			_todosOsTitulosDoDocumentosBloqueio = todosOsTitulosDoDocumentosBloqueio;
			_todosOsPagamentosEspeciais = todosOsPagamentosEspeciais;
			_todosOsLotesPagamentos = todosOsLotesPagamentos;
			_todasAsParcelas = todasAsParcelas;
			_todosOsBoletos = todosOsBoletos;
			_servicoAdministracaoAprovacao = servicoAdministracaoAprovacao;
			_publicadorDeEventoDominio = publicadorDeEventoDominio;
			_todasAsAssinaturaAprovacao = todasAsAssinaturaAprovacao;
			_controleDeTransacao = controleTransacao;
			_usuarioConectado = usuarioConectado;
		}

		/// <summary>
		/// An empty list has no lots, so nothing is routed, no event is published and the
		/// transaction is still completed; otherwise an id of 0 from the chosen path means there is
		/// nothing to publish.
		/// </summary>
		public void SalvarOrdemDePagamento(List<MeldeVel.Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> parcelas)
		{
			using (var transacao = _controleDeTransacao.Crie())
			{
				ulong eventoId = 0;
				var lotes = parcelas.Select(x => x.Lote).Distinct();

				// A single distinct lot goes to MesmoLote; several lots go to
				// OutraOrdemDePagamento.
				if (lotes.Any())
				    eventoId = ((lotes.Count() == 1 && lotes.Min() == lotes.Max())
						? MesmoLote(parcelas)
						: OutraOrdemDePagamento(parcelas));

				if (eventoId != 0)
				{
					// Publishing happens inside the transaction, before Complete.
					_publicadorDeEventoDominio.Publicar(eventoId);
				}			    

				transacao.Complete();
			}
		}

		/// <summary>
		/// Installment codes are deduplicated before the boleto lookup; an empty list returns
		/// before any query.
		/// </summary>
		public void DestruirOrdemDePagamento(List<MeldeVel.Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordemDePagamento)
		{
			IEnumerable<int> parcelas = ordemDePagamento.Select(x => x.ParcelaCodigo).Distinct();
			if (!parcelas.Any()) return;

			var trasacacoesDoBoleto = _todosOsBoletos.ObterPor(parcelas).Select(x => x.BoletoSituacaoEnum);
            //Regra: Se algum boleto tiver enviado para o cliente então não tem como retirar a ordem de pagamento
		    if (trasacacoesDoBoleto.Any(x => x == BoletoSituacao.EnviadoPorEmail || x == BoletoSituacao.EnviadoPorEmailEDownload || x == BoletoSituacao.Efetivado))
		    {
		        // The message depends only on how many distinct installments were passed; a single
		        // installment gets the shorter message.
		        if (parcelas.Count() == 1)
		        {
                    throw new Exception($"Não é possivel retirar a aprovação.");
				}

				throw new Exception("Não é possivel retirar todas as aprovações, pois um dos boletos já foi baixado ou enviado por e-mail");
			}

		    // The check runs before the transaction opens, so a refused withdrawal writes nothing.
		    using (var transacao = _controleDeTransacao.Crie())
			{
				_todosOsBoletos.RetiraAprovacaoOrdemDePagamento(parcelas);
				transacao.Complete();
			}
		}

		/// <summary>
		/// Each order's PrevisaoPagamentoCodigo is saved one call at a time, all inside a single
		/// transaction.
		/// </summary>
		public void SalvarPrevisaoDePagamento(List<MeldeVel.Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                ordensDePagamento.ForEach(parcela =>
                {
                    var qtdAprovador = _servicoAdministracaoAprovacao.VerificarQuantidadeDeAprovadores();
                    _todosOsLotesPagamentos.SalvarPrevisaoDePagamento(parcela.PrevisaoPagamentoCodigo);
                });
                transacao.Complete();
            }
        }

        /// <summary>
        /// All forecast codes go to the lot store in one call.
        /// </summary>
        public void DestruirPrevisaoAprovacaoDePagamento(List<MeldeVel.Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> previsaoPagamento)
		{
			using (var transacao = _controleDeTransacao.Crie())
			{
                _todosOsLotesPagamentos.RetiraAprovacaoDaPrevisaoDePagamento(previsaoPagamento.Select(x => x.PrevisaoPagamentoCodigo));

				transacao.Complete();
			}
		}

		/// <summary>
		/// The approved codes are recorded, so the whole code list is approved once and the
		/// remaining payments are skipped.
		/// </summary>
		public void AprovarPagamentoEspecial(List<PagamentoEspecial> pagamentos)
		{
		    using (var controleTransacao = _controleDeTransacao.Crie())
		    {
		        var codigos = new List<int>();

		        foreach (var pagamento in pagamentos)
		        {
		            // FirstOrDefault returns 0 both for a missing code and for a recorded 0, so
		            // only a nonzero code already recorded causes the skip. Example: with codes 3
		            // and 8, the first pass approves [3, 8] and records them; on 8 the lookup
		            // returns 8 and the loop continues.
		            var codigoDePagamentoPorParteDaInterface = codigos.FirstOrDefault(x => x == pagamento.Codigo);

                    if (codigoDePagamentoPorParteDaInterface != 0)
		                continue;

		            _todosOsPagamentosEspeciais.AprovarPagamentoEspecial(pagamentos.Select(x => x.Codigo).ToList());
		            codigos.AddRange(pagamentos.Select(x => x.Codigo));
		        }

                controleTransacao.Complete();
		    }
		}

	    public void RevogarAprovacaoPagamentoEspecial(List<PagamentoEspecial> pagamentos)
	    {
	        using (var controleTransacao = _controleDeTransacao.Crie())
	        {
	            // All codes are revoked in one call with no duplicate check.
	            _todosOsPagamentosEspeciais.RevogarAprovacao(pagamentos.Select(x => x.Codigo).ToList());

                controleTransacao.Complete();
	        }
	    }

	    /// <summary>
	    /// Returns 0 without writing anything when every order already carries a nonzero
	    /// OrdemDePagamentoCodigo.
	    /// </summary>
	    private ulong OutraOrdemDePagamento(List<MeldeVel.Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento)
	    {
            var ordensSemInterface = ordensDePagamento.Where(x => x.OrdemDePagamentoCodigo == 0).ToList();

            if (!ordensSemInterface.Any()) return 0;

	        var parcelasIds = ordensDePagamento.Select(x => x.ParcelaCodigo).ToList();
	        var previsoesPagamentoIds = ordensDePagamento.Select(x => x.PrevisaoPagamentoCodigo).ToList();
	        // Installments are loaded and passed straight back to Salvar before the signature
	        // check.
	        var parcelas = _todasAsParcelas.ObterPor(parcelasIds);

	        _todasAsParcelas.Salvar(parcelas);

	        // An installment counts as approved only when both PrimeiraAssinatura and
	        // SegundaAssinatura are nonzero; only these installments feed the boleto lookup and
	        // the exported-lot clearing.
	        var codigosDasParcelasQueTemAprovacaoOK = parcelas.Where(x => x.PrimeiraAssinatura != 0 && x.SegundaAssinatura != 0);
	        var boletosDaParcelas = _todosOsBoletos.ObterPor(codigosDasParcelasQueTemAprovacaoOK.Select(x => x.Codigo));
	        var ocorrencia = boletosDaParcelas.SelectMany(x => x.Ocorrencias).FirstOrDefault(o => o.OcorrenciasDoPagamento.Any());
	        // Takes the event of the first payment occurrence of the first occurrence that has
	        // any payment occurrences.
	        var eventoId = ocorrencia?.OcorrenciasDoPagamento.First().Evento ?? null;
	        // The order is recorded for every forecast code, not only those of approved
	        // installments, under the connected user's code.
	        var codigoOrdemDePagamento = _todosOsLotesPagamentos.SalvarOrdemDePagamento(previsoesPagamentoIds, (int)_usuarioConectado.Codigo);

	        // This transaction is opened inside the one started by SalvarOrdemDePagamento.
	        using (var transacao = _controleDeTransacao.Crie())
	        {
                if (ordensSemInterface.Any())
                    _todosOsLotesPagamentos.SalvarOrdemDePagamentoInterface(ordensSemInterface.Select(x => x.OrdemDePagamentoCodigo));

                _todasAsParcelas.LimpaLoteExportado(codigosDasParcelasQueTemAprovacaoOK.Select(x => x.Codigo));
	            transacao.Complete();
	        }

	        // A null event, when no approved installment has a boleto with payment occurrences,
	        // becomes 0, so the caller publishes nothing.
	        return eventoId ?? 0;
	    }

		/// <summary>
		/// Clears the exported lot on every installment before recording the order, whereas
		/// OutraOrdemDePagamento clears it only on approved installments and can return before
		/// writing.
		/// </summary>
		private ulong MesmoLote(List<MeldeVel.Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento)
		{
			_todasAsParcelas.LimpaLoteExportado(ordensDePagamento.Select(x => x.ParcelaCodigo).ToList());

		    var ordensSemInterface = ordensDePagamento.Where(x => x.OrdemDePagamentoCodigo == 0).ToList();
            var codigoOrdemDePagamento = _todosOsLotesPagamentos.SalvarOrdemDePagamento(ordensDePagamento.Select(x => x.PrevisaoPagamentoCodigo).ToList(), (int)_usuarioConectado.Codigo);

            if (ordensSemInterface.Any())
                _todosOsLotesPagamentos.SalvarOrdemDePagamentoInterface(ordensSemInterface.Select(x => x.OrdemDePagamentoCodigo));

			var boletos = _todosOsBoletos.ObterPor(ordensDePagamento.Select(x => x.ParcelaCodigo)).ToList();
			var ocorrencias = boletos.SelectMany(x => x.Ocorrencias.Where(y => y.OcorrenciasDoPagamento.Any()));
			// Takes the first event across all boletos' occurrences that have payment occurrences;
			// FirstOrDefault yields 0 when there is none.
			var eventoId = ocorrencias.SelectMany(o => o.OcorrenciasDoPagamento.Select(op => op.Evento)).FirstOrDefault();

			return eventoId;
		}
	}
}
