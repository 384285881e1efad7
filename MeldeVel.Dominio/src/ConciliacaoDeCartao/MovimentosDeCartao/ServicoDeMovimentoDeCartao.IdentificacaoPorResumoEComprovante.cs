/*
 * Matches card movements to card receipts fetched from the SAP receipt repository, marks each
 * match as identified and appends it to the caller's list. Sales-summary movements are matched one
 * query per movement, by summary number, installment and, optionally, summary date. Invoiced or
 * authorized movements are matched one query per contract, by collections of numbers,
 * installments, dates and branches, and each movement's receipt is then picked from that batch.
 * Both paths walk movements grouped by consolidator, then by contract, and reuse filter objects
 * held by the service, so each query sets the filter values it relies on just before running.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Handles only movements grouped by sales summary and takes the first receipt returned.
        /// Movements without a match are skipped and left unchanged, and contracts and
        /// consolidators are loaded once up front for all movements.
        /// </summary>
        private void ObterMovimentosIdentificadosPorResumoDeVenda(List<MovimentoDeCartao> movimentos, List<MovimentoDeCartao> listaDeMovimentosIdentificados)
        {
			// Distinct contract codes, e.g. movements on contracts 5, 5 and 7 give [5, 7].
			var contratosIds = movimentos.GroupBy(x => x.ContratoCodigo).Select(x => x.Key).ToList();
			var contratos = _servicoDeContratoDeCartaoDeCredito.ObterPor(contratosIds.ToArray(), false);
			var consolidadores = _todosConsolidadorDeCartao.ObterTodos();

			foreach (var grupoConsolidador in movimentos.Where(x => x.AgrupadorNaBaixa == TipoAgrupadorNaBaixaEnum.ResumoDeVenda).GroupBy(x => x.ConsolidadorCodigo))
			{
				// An unknown consolidator code falls back to a new default instance, so the flag
				// reads below never hit null.
				var consolidador = consolidadores.FirstOrDefault(x => x.Codigo == grupoConsolidador.Key) ?? new ConsolidadorDeCartao();

				foreach (var grupoDoCotrato in grupoConsolidador.GroupBy(x => x.ContratoCodigo))
				{
					var contrato = contratos.FirstOrDefault(x => x.Codigo == grupoDoCotrato.Key) ?? new ContratoDeCartaoDeCredito();

					foreach (var movimento in grupoDoCotrato)
					{
						// Rebuilt per movement because the date filter is added only
						// conditionally; the filter objects are shared fields, so the values set
						// below overwrite those of the previous movement.
						var filtros = new List<IFiltroComprovanteDeCartao>
						{
							_filtroComprovanteDeCartaoPorResumo,
							_filtroComprovanteDeCartaoPorParcela,
							_filtroComprovanteDeCartaoPorStatusBaixa,
							_filtroComprovanteDeCartaoPorStatusCancelado
						};

						_filtroComprovanteDeCartaoPorResumo.NumeroDoResumo = movimento.NumeroDoResumo;

						// When date validation is on, the date filter covers a single day, the
						// summary date, as both start and end.
						if (consolidador.NaoValidarDataNaConciliacao == false)
						{
							filtros.Add(_filtroComprovanteDeCartaoPorDataDoResumo);

							_filtroComprovanteDeCartaoPorDataDoResumo.DataDeInicio = movimento.DataDoResumo;
							_filtroComprovanteDeCartaoPorDataDoResumo.DataDeTermino = movimento.DataDoResumo;
						}

						// Leading zeros are stripped, e.g. "003" becomes "3" while "10" stays
						// "10", so installment numbers compare without padding.
						_filtroComprovanteDeCartaoPorParcela.Parcela = movimento.NumeroDaParcela.TrimStart(new char[] { '0' });
						// Convert.ToInt32(false) is 0, so the cancelled and settled filters both
						// query for status value 0.
						_filtroComprovanteDeCartaoPorStatusCancelado.Cancelado = Convert.ToInt32(false);
						_filtroComprovanteDeCartaoPorStatusBaixa.Baixado = Convert.ToInt32(false);

                        var resultado = _todosComprovanteDeCartaoDoSap.ObterPor(filtros.ToArray());
                        // If several receipts match, the repository's order decides which one is
                        // used.
                        var comprovanteEncontrado = resultado.FirstOrDefault();

						if (comprovanteEncontrado == null) continue;

						movimento.CodigoDoParceiro = comprovanteEncontrado.CodigoDoParceiro;
						movimento.NomeDoParceiro = comprovanteEncontrado.NomeDoParceiro;
						movimento.ComprovanteDeCartaoCodigo = comprovanteEncontrado.DocNumero;
						movimento.ComprovanteDeCartaoLinhaId = comprovanteEncontrado.Id;
						movimento.Identificado = Convert.ToInt32(true);
						movimento.ComprovanteDeCartaoValor = comprovanteEncontrado.ValorDaParcela;
                        movimento.ConciliadoManual = Convert.ToInt32(false);

                        // Observacoes is written only when the contract validates values;
                        // otherwise any earlier observation is kept. Here it compares the
                        // receipt's installment value with the movement's.
                        if (contrato.ValidarValoresConciliacaoAutomatica)
							movimento.Observacoes = movimento.ComprovanteDeCartaoValor != movimento.ValorDaParcela ? "Valores divergentes" : String.Empty;

						listaDeMovimentosIdentificados.Add(movimento);
					}
				}
			}
		}

		/// <summary>
		/// filialFiltro above zero restricts the query to that branch. Exactly zero on a
		/// consolidated contract uses all the contract's branches. Any other case leaves the branch
		/// list empty.
		/// </summary>
		private void ObterMovimentosIdentificadosPorComprovante(List<MovimentoDeCartao> movimentos, List<MovimentoDeCartao> listaDeMovimentosIdentificados, int filialFiltro)
		{
			var listaDeTipoAgrupadorNaBaixaEnum = new List<TipoAgrupadorNaBaixaEnum>()
			{
				TipoAgrupadorNaBaixaEnum.Faturado,
				TipoAgrupadorNaBaixaEnum.Autorizado,
			};

			var contratosIds = movimentos.GroupBy(x => x.ContratoCodigo).Select(x => x.Key).ToList();
			var contratos = _servicoDeContratoDeCartaoDeCredito.ObterPor(contratosIds.ToArray(), false);
			var consolidadores = _todosConsolidadorDeCartao.ObterTodos();

			foreach (var grupoConsolidador in movimentos.Where(x => listaDeTipoAgrupadorNaBaixaEnum.Contains(x.AgrupadorNaBaixa)).GroupBy(x => x.ConsolidadorCodigo))
			{
				var consolidador = consolidadores.FirstOrDefault(x => x.Codigo == grupoConsolidador.Key) ?? new ConsolidadorDeCartao();

				foreach (var grupoContrato in grupoConsolidador.GroupBy(x => x.ContratoCodigo))
				{
					var contratoDeCartao = contratos.FirstOrDefault(x => x.Codigo == grupoContrato.Key) ?? new ContratoDeCartaoDeCredito();

					var listaNrComprovantes = new List<string>();
					var listaNrParcelas = new List<string>();
					var listaDeDatas = new List<DateTime>();
					var listaDeFiliais = new List<int>();

					if (filialFiltro > 0)
						listaDeFiliais.Add(filialFiltro);

					// Consolidated reconciliation takes effect only when no branch filter was
					// given, i.e. filialFiltro is exactly zero.
					if (contratoDeCartao.ConciliacaoConsolidada && filialFiltro == 0)
					{
						var todasAsFiliaisContrato = _todasAsFilialDoContrato.ObterPor(grupoContrato.Key);
						todasAsFiliaisContrato.ForEach(x => listaDeFiliais.Add(x.FilialId));
					}

					// This reads from the filtered group, so the collections built here take only
					// the movements of this consolidator and contract with a matching grouping
					// type. All of them are then matched in the loop below.
					var listaDeMovimentoDeCartaoPorContrato = grupoContrato.ToList();
					// Builds deduplicated criteria for a single batched query, e.g. installments
					// "01", "1" and "02" give ["1", "2"] after zero trimming.
					listaDeMovimentoDeCartaoPorContrato.ForEach(x =>
					{
						if (listaNrComprovantes.Contains(x.NumeroDoComprovante) == false)
							listaNrComprovantes.Add(x.NumeroDoComprovante);

                        if (listaNrParcelas.Contains(x.NumeroDaParcela.TrimStart('0')) == false)
                            listaNrParcelas.Add(x.NumeroDaParcela.TrimStart('0'));

						if (listaDeDatas.Contains(x.DataDaTransacao) == false)
							listaDeDatas.Add(x.DataDaTransacao);
					});

					var filtros = new List<IFiltroComprovanteDeCartao>
					{
						_filtroComprovanteDeCartaoPorColecao,
						_filtroComprovanteDeCartaoPorStatusBaixa,
						_filtroComprovanteDeCartaoPorStatusCancelado,
					};

					_filtroComprovanteDeCartaoPorColecao.Parcelas = listaNrParcelas;
					_filtroComprovanteDeCartaoPorColecao.Comprovantes = listaNrComprovantes;
					_filtroComprovanteDeCartaoPorColecao.DatasDeDocumento = listaDeDatas;
					_filtroComprovanteDeCartaoPorColecao.Filiais = listaDeFiliais;
					_filtroComprovanteDeCartaoPorStatusCancelado.Cancelado = Convert.ToInt32(false);
					_filtroComprovanteDeCartaoPorStatusBaixa.Baixado = Convert.ToInt32(false);
					// Contract settings decide whether transaction dates are used and where the
					// receipt number comes from for this query.
					_filtroComprovanteDeCartaoPorColecao.UsarDataDaTransacao = contratoDeCartao.UsarDataTransacaoCartao;
					_filtroComprovanteDeCartaoPorColecao.OrigemNumeroDoComprovante = contratoDeCartao.OrigemNumeroDoComprovanteEnum;

                    var ccs = _todosComprovanteDeCartaoDoSap.ObterPor(filtros.ToArray());

					// With no candidates, the whole contract group is skipped without touching its
					// movements.
					if (ccs.Any() == false) continue;

					foreach (var movimento in listaDeMovimentoDeCartaoPorContrato)
					{
                        // Narrows the batch to the receipts for this movement, using its contract
                        // and consolidator; movements with none stay unidentified.
                        var ccsDoMovimento = ObterComprovantesDoMovimento(ccs, movimento, contratoDeCartao, consolidador, false);

						if (ccsDoMovimento.Any() == false) continue;

						// Picks the single receipt assigned to this movement from its candidates.
						var cc = ObterComprovanteDoMovimento(movimento, ccsDoMovimento);

                        // Unlike the summary path, divergence here is decided by
                        // ValidarValoresDivergentes from the movement and receipt, and it runs
                        // before the receipt value is copied onto the movement.
                        if (contratoDeCartao.ValidarValoresConciliacaoAutomatica)
                            movimento.Observacoes = ValidarValoresDivergentes(movimento, cc) ? "Valores divergentes" : String.Empty;

                        movimento.CodigoDoParceiro = cc.CodigoDoParceiro;
                        movimento.NomeDoParceiro = cc.NomeDoParceiro;
                        movimento.ComprovanteDeCartaoCodigo = cc.DocNumero;
                        movimento.ComprovanteDeCartaoLinhaId = cc.Id;
                        movimento.Identificado = Convert.ToInt32(true);
                        movimento.ComprovanteDeCartaoValor = cc.ValorDaParcela;
                        movimento.ConciliadoManual = Convert.ToInt32(false);

                        listaDeMovimentosIdentificados.Add(movimento);
					}
				}
			}
		}
	}
}
