/*
 * Combines collection slips into grouped slips according to configuration flags, and looks up the
 * partners and companies that a list of documents refers to. ObterBoletosAgrupados picks a
 * grouping key from the flags and reports progress for each group through an optional callback. It
 * passes each group to ObterBoletoAgrupado, which takes the group's first slip as a template and
 * folds every slip in the group into it as parcels with summed amounts.
 * PreencherComboBoletosAgrupados labels slips with their company's code and name. The partner and
 * company helpers collect distinct codes from the documents and query them in the database of the
 * given local company.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
	public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
	{
		private void PreencherComboBoletosAgrupados(bool preencherCombo, List<BoletoDeCobranca> boletosAgrupados)
		{
			// Returning early on an unset flag or an empty list skips loading every company.
			if (!preencherCombo) return;
			if (!boletosAgrupados.Any()) return;

			// Companies are loaded once, before the loop, instead of once per slip.
			var empresas = _servicoDeEmpresaLocal.ObterTodas();
			boletosAgrupados
				.ForEach(boleto =>
				{
					var empresa = empresas.FirstOrDefault(x => x.Codigo == boleto.EmpresaId);
					// When no company matches EmpresaId, both nulls format as empty text, so the
					// label becomes " - ".
					boleto.EmpresaDescricao = string.Format("{0} - {1}", empresa?.Codigo, empresa?.NomeDaEmpresa);
				});
		}

		private List<Parceiro> ObterParceirosDosDocumentos(List<DocumentoOuParcela> documentos, EmpresaLocal empresaLocal)
		{
			// Grouping by code removes duplicates, so each partner is requested only once.
			var codigosDosParceiros = documentos.GroupBy(x => x.ParceiroCodigo).Select(p => p.Key).ToList();
			return _todosOsParceiros.ObterTodosPor(codigosDosParceiros, empresaLocal.BancoDeDados);
		}

		private List<EmpresaLocal> ObterEmpresasDosDocumentos(List<DocumentoOuParcela> documentos, EmpresaLocal empresaLocal)
		{
			// Filial ids of zero or less are dropped, and duplicates collapse into a single code.
			var codigosDasEmpresas = documentos
				.Where(x => x.FilialId > 0) //Pode ser zero se for SBO
				.GroupBy(x => x.FilialId)
				.Select(x => x.Key)
				.ToList();

			var filtroEmpresaLocal = new FiltroEmpresaLocal { CodigosDeFilial = codigosDasEmpresas, BancoDeDados = empresaLocal.BancoDeDados };
			return _servicoDeEmpresaLocal.ObterPor(filtroEmpresaLocal);
		}


		/// <summary>
		/// Precedence: with agrupadoPorData, the multiple-filiais flag decides whether EmpresaId is
		/// left out of the key. Without it, the invoice-number flag is checked first, then multiple
		/// filiais, then the partner-plus-company default. ContratoId is in every key. Each branch
		/// returns one slip per group, in the order in which groups first appear.
		/// </summary>
		private List<BoletoDeCobranca> ObterBoletosAgrupados(List<BoletoDeCobranca> boletosDeCobrancas, bool agrupadoPorData, Action<int, int, string> barraProgresso = null)
		{
			var progressoAtual = 0;

			var listaBoletos = new List<BoletoDeCobranca>();

			if (agrupadoPorData)
			{
				if (_configuracaoGeral.GerarBoletoAgrupadoDeMultiplasFiliais)
				{
					// Constant "" members give this key the same anonymous type as the later keys.
					// The variable can only be reassigned because those types match.
					var grupoPorData = boletosDeCobrancas
						.GroupBy(c => new {
							c.ContratoId,
							c.ParceiroCodigo,
							c.DataVencimento,
							BeneficiarioFinalCodigo = "",
							NumeroDaFatura = ""
						})
						.ToList();

					// The consolidator flag splits groups further by final beneficiary and invoice
					// number.
					if (_configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto)
					{
						grupoPorData = boletosDeCobrancas
							.GroupBy(c => new {
								c.ContratoId,
								c.ParceiroCodigo,
								c.DataVencimento,
								c.BeneficiarioFinalCodigo,
								c.NumeroDaFatura
							})
							.ToList();
					}

					//Usado para agrupar os boletos quando a opção de agrupar por número da fatura estiver marcada na tela de opções de operações
					//A opção de agrupar por número da fatura prioriza o agrupamento em relação a opção GerarBoletoAgrupadoDeMultiplasFiliais
					if (_configuracaoGeral.GerarBoletoAgrupadoNumeroDaFatura)
					{
						// This key is identical to the consolidator key above, so either flag
						// gives the same grouping.
						grupoPorData = boletosDeCobrancas
							.GroupBy(c => new {
								c.ContratoId,
								c.ParceiroCodigo,
								c.DataVencimento,
								c.BeneficiarioFinalCodigo,
								c.NumeroDaFatura
							})
							.ToList();
					}

					progressoAtual = 0;

					grupoPorData.ForEach(g => {
						progressoAtual++;
						// The callback receives the current position, the total number of groups,
						// and a message.
						barraProgresso?.Invoke(progressoAtual, grupoPorData.Count, $"Aguarde... agrupando os boletos do parceiro [{g.Key.ParceiroCodigo}] no vencimento [{g.Key.DataVencimento:dd/MM/yyyy}]");

						var boleto = ObterBoletoAgrupado(g.ToList());
						listaBoletos.Add(boleto);
					});

					return listaBoletos;
				}

				// Without multiple filiais, EmpresaId is part of the key, so each company gets its
				// own slip per due date.
				var grupoPorFilialData = boletosDeCobrancas
					.GroupBy(c => new {
						c.ContratoId,
						c.EmpresaId,
						c.ParceiroCodigo,
						c.DataVencimento,
						BeneficiarioFinalCodigo = ""
					})
					.ToList();

				if (_configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto)
				{
					grupoPorFilialData = boletosDeCobrancas
						.GroupBy(c => new {
							c.ContratoId,
							c.EmpresaId,
							c.ParceiroCodigo,
							c.DataVencimento,
							c.BeneficiarioFinalCodigo
						})
						.ToList();
				}

				progressoAtual = 0;

				grupoPorFilialData.ForEach(g => {
					progressoAtual++;
					barraProgresso?.Invoke(progressoAtual, grupoPorFilialData.Count, $"Aguarde... agrupando os boletos do parceiro [{g.Key.ParceiroCodigo}] no vencimento [{g.Key.DataVencimento:dd/MM/yyyy}] da empresa [{g.Key.EmpresaId}]");

					var boleto = ObterBoletoAgrupado(g.ToList());
					listaBoletos.Add(boleto);
				});

				return listaBoletos;
			}


			// When not grouping by date, the invoice-number flag overrides the other options. The
			// consolidator flag is not consulted in this branch.
			if (_configuracaoGeral.GerarBoletoAgrupadoNumeroDaFatura)
			{
				var grupoPorParceiroNumeroFatura = boletosDeCobrancas
					.GroupBy(c => new {
						c.ContratoId,
						c.EmpresaId,
						c.ParceiroCodigo,
						c.NumeroDaFatura,
						BeneficiarioFinalCodigo = ""
					})
					.ToList();

				progressoAtual = 0;

				grupoPorParceiroNumeroFatura.ForEach(g => {
					progressoAtual++;
					barraProgresso?.Invoke(progressoAtual, grupoPorParceiroNumeroFatura.Count, $"Aguarde... agrupando os boletos do parceiro [{g.Key.ParceiroCodigo}] número fatura [{g.Key.NumeroDaFatura}] da empresa [{g.Key.EmpresaId}]");

					var boleto = ObterBoletoAgrupado(g.ToList());
					listaBoletos.Add(boleto);
				});

				return listaBoletos;
			}

			if (_configuracaoGeral.GerarBoletoAgrupadoDeMultiplasFiliais)
			{
				// Groups only by contract and partner, so all due dates and companies of a partner
				// merge into one slip.
				var grupoPorParceiro = boletosDeCobrancas
					.GroupBy(c => new {
						c.ContratoId,
						c.ParceiroCodigo,
						BeneficiarioFinalCodigo = "",
					})
					.ToList();

				if (_configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto)
				{
					grupoPorParceiro = boletosDeCobrancas
						.GroupBy(c => new {
							c.ContratoId,
							c.ParceiroCodigo,
							c.BeneficiarioFinalCodigo
						})
						.ToList();
				}

				progressoAtual = 0;

				grupoPorParceiro.ForEach(g => {
					progressoAtual++;
					barraProgresso?.Invoke(progressoAtual, grupoPorParceiro.Count, $"Aguarde... agrupando os boletos do parceiro [{g.Key.ParceiroCodigo}] ");

					var boleto = ObterBoletoAgrupado(g.ToList());
					listaBoletos.Add(boleto);
				});

				return listaBoletos;
			}

			// Default grouping is by contract, company and partner, with due dates merged.
			var grupoPorParceiroFilial = boletosDeCobrancas
				.GroupBy(c => new {
					c.ContratoId,
					c.EmpresaId,
					c.ParceiroCodigo,
					BeneficiarioFinalCodigo = ""
				})
				.ToList();

			if (_configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto)
			{
				grupoPorParceiroFilial = boletosDeCobrancas
					.GroupBy(c => new {
						c.ContratoId,
						c.EmpresaId,
						c.ParceiroCodigo,
						c.BeneficiarioFinalCodigo
					})
					.ToList();
			}

			progressoAtual = 0;

			grupoPorParceiroFilial.ForEach(g => {
				progressoAtual++;
				barraProgresso?.Invoke(progressoAtual, grupoPorParceiroFilial.Count, $"Aguarde... agrupando os boletos do parceiro [{g.Key.ParceiroCodigo}] na empresa [{g.Key.EmpresaId}]");

				var boleto = ObterBoletoAgrupado(g.ToList());
				listaBoletos.Add(boleto);
			});

			return listaBoletos;

		}

		/// <summary>
		/// Example: ValorDocumento 100, 50 and 30 with discounts 5, 0 and 0 give DescontoFinanceiro
		/// 5 and ValorDocumento 180 - 5 = 175.
		/// </summary>
		private BoletoDeCobranca ObterBoletoAgrupado(List<BoletoDeCobranca> boletoAgrupado)
		{
			// GroupBy never yields an empty group, so First always finds a template here.
			var boletoComparado = boletoAgrupado.First().Copy();

			// A single slip is returned as-is: it gains no parcels and no summed totals.
			if (boletoAgrupado.Count <= 1M) return boletoComparado;

			// Slips from the same document that carry the same observation add only one entry.
			var observacoes = boletoAgrupado
				.GroupBy(x => new { x.DocumentoId, x.Observacoes })
				.Select(g => g.Key.Observacoes).ToList();

			var observacoesDosDocumentos = string.Join("<br>", observacoes.Select(x => x));

			// The template slip is also among these, so it becomes a parcel too.
			foreach (var doc in boletoAgrupado)
			{
				var parcela = new BoletoDeCobrancaParcela {
					Parcela = doc.ParcelaId,
					DocumentoId = doc.DocumentoId,
					ValorDaParcela = doc.ValorDaParcela,
					ValorDoDesconto = doc.DescontoFinanceiro,
					ValorDeJuros = doc.JurosPorAtraso,
					ValorDeMulta = doc.MultaPorAtraso,
					SerialNota = doc.SerialDaNf,
					TipoDocumento = doc.TipoDeDocumentoEnum.To<int>(),
					ValorDoDocumento = doc.ValorDocumento,
					EmpresaId = doc.EmpresaIdDocumento,
					ValorImpostoRetidoPagamento = doc.ImpostoRetinoNoPagamento,
					NumeroNfse = doc.NumeroNfse
				};
				boletoComparado.Parcelas.Add(parcela);
			}

			boletoComparado.Observacoes = observacoesDosDocumentos.MaxLength(250);
			// The aggregate spans several documents, so its document-specific fields are replaced
			// with a marker parcel id, zero, or empty values.
			boletoComparado.ParcelaId = _servicoDeDocumentoImpressao.BoletoAgrupadoParcelaId;
			boletoComparado.ParcelasAgrupadas = true;
			boletoComparado.SerialDaNf = string.Empty;
			boletoComparado.DocumentoId = 0;
			// The discount must be summed before ValorDocumento, because that line subtracts it.
			boletoComparado.DescontoFinanceiro = boletoComparado.Parcelas.Sum(c => c.ValorDoDesconto);
			boletoComparado.ValorDocumento = boletoComparado.Parcelas.Sum(c => c.ValorDoDocumento) - boletoComparado.DescontoFinanceiro;

			boletoComparado.JurosPorAtraso = boletoComparado.Parcelas.Sum(c => c.ValorDeJuros);
			boletoComparado.MultaPorAtraso = boletoComparado.Parcelas.Sum(c => c.ValorDeMulta);
			boletoComparado.ValorDaParcela = boletoComparado.Parcelas.Sum(c => c.ValorDaParcela);
			boletoComparado.ImpostoRetinoNoPagamento = boletoComparado.Parcelas.Sum(c => c.ValorImpostoRetidoPagamento);

			boletoComparado.MoedaEstrangeira = boletoComparado.MoedaEstrangeira;
			boletoComparado.MoedaDoBoleto = boletoComparado.MoedaDoBoleto;
			// The grouped slip takes the latest launch and document dates found among its members.
			boletoComparado.DataLancamento = boletoAgrupado.Max(x => x.DataLancamento);
			boletoComparado.DataDocumento = boletoAgrupado.Max(x => x.DataDocumento);
			boletoComparado.NumeroNfse = string.Empty;
			boletoComparado.BeneficiarioFinalCodigo = boletoComparado.BeneficiarioFinalCodigo;
			boletoComparado.BeneficiarioFinalNome = boletoComparado.BeneficiarioFinalNome;
			boletoComparado.InscricaoParceiro = boletoComparado.InscricaoParceiro;
			return boletoComparado;
		}

	}
}
