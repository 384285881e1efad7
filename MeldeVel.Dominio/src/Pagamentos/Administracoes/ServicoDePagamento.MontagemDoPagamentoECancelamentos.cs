/*
 * Turns a payment forecast (`Boleto`) into a `Pagamento` record with its installments, and
 * provides the helpers used when forecasts are cancelled. `ObterPagamento` fills in the contract
 * if it is missing and resolves cost-centre names from the installments' five dimensions. It then
 * copies the forecast's fields, builds the installments through `ObterPagamentoParcelas`, and lets
 * the block for the concrete payment method overwrite the fields that method defines. For
 * cancellation, `ValidaStatusNoCancelamentoBoleto` rejects settled, scheduled, paid or
 * already-cancelled forecasts, and `AlteraSituacaoParaBoletoCancelado` marks one as cancelled.
 * `CancelarPagamentos` records a Gerado→Cancelado status transition per contract, and
 * `ValidateAndThrow` runs the FluentValidation validator for chosen rule sets.
 */
using FluentValidation;
using FluentValidation.Internal;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ParametroGerais;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
	public partial class ServicoDePagamento : IServicoDePagamento
	{

		/// <summary>
		/// Mutates `previsao` as it goes: it may assign `Contrato` and `CentrosDeCusto` before
		/// building the result, so callers see those changes on the forecast too.
		/// </summary>
		private Pagamento ObterPagamento(Boleto previsao)
		{
			// The contract is loaded only when absent, because later lines read
			// `previsao.Contrato` (bank country, bank, agency, account) without checking for null.
			if (previsao.Contrato == null)
				previsao.Contrato = _todosContratos.ObterPor(previsao.CodigoDoContrato);

			// Each cast yields null unless `MeioDePagamento` is that exact kind of object. The
			// method-specific blocks below run in the order boleto, transfer check first, then
			// pix, tax, order at disposal, so any block that runs overwrites fields set by the
			// base copy.
			var tipoBoleto = previsao.MeioDePagamento as MeioDePagamentoBoleto;

			var tipoTransf = previsao.MeioDePagamento as MeioDePagamentoTransferencia;

			var tipoPix = previsao.MeioDePagamento as MeioDePagamentoPixQrCode;

			var tipoTributo = previsao.MeioDePagamento as MeioDePagamentoTributoSemCodigoDeBarra;

			var tipoOrdemDePagamentoADisposicao = previsao.MeioDePagamento as MeioDePagamentoOrdemDePagamentoADisposicao;

			// Collects the non-empty codes of `Dimensao1` through `Dimensao5` across all
			// installments. For example, one installment with `Dimensao1` "A" and another with
			// `Dimensao2` "B" gives ["A", "B"]. Duplicates are kept, which is harmless because the
			// list is only used with `Contains`.
			var centrosDeCusto = previsao.Parcelas.Where(x => !string.IsNullOrEmpty(x.Dimensao1)).Select(x => x.Dimensao1).ToList();

			centrosDeCusto.AddRange(previsao.Parcelas.Where(x => !string.IsNullOrEmpty(x.Dimensao2)).Select(x => x.Dimensao2).ToList());

			centrosDeCusto.AddRange(previsao.Parcelas.Where(x => !string.IsNullOrEmpty(x.Dimensao3)).Select(x => x.Dimensao3).ToList());

			centrosDeCusto.AddRange(previsao.Parcelas.Where(x => !string.IsNullOrEmpty(x.Dimensao4)).Select(x => x.Dimensao4).ToList());

			centrosDeCusto.AddRange(previsao.Parcelas.Where(x => !string.IsNullOrEmpty(x.Dimensao5)).Select(x => x.Dimensao5).ToList());

			// When no installment has any dimension code, `previsao.CentrosDeCusto` keeps whatever
			// value it already had.
			if (centrosDeCusto.Any())
			{
				// Loads the full cost-centre list with a null argument and filters it locally. The
				// joined names follow the order of that list, not the order of the installments. A
				// null name becomes an empty entry in `string.Join`, and the result is passed
				// through `MaxLength(300)` before being stored.
				var resultado = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCusto(null);

				var nomeCentroDeCusto = resultado.Where(x => centrosDeCusto.Contains(x.Codigo)).Select(x => x.Nome?.ToUpper()).ToList();

				previsao.CentrosDeCusto = string.Join(", ", nomeCentroDeCusto.Select(x => x)).MaxLength(300);
			}

			// Installments are built before the header so that their fines and late interest can
			// be summed into the DARF fields further down.
			var parcelas = ObterPagamentoParcelas(previsao);

			// Base copy of the forecast. `ParceiroNome` falls back to the first installment's
			// supplier name when `CardName` is null. `Agencia` and `ContaCorrente` append the
			// check digit with a hyphen only when that digit is non-empty. `DataCriacao` uses
			// local time.
			var doc = new Pagamento
			{
				BoletoId = previsao.BoeKey,
				ChavePix = previsao.ChavePix,
				TipoContaFornecedor = previsao.TipoContaFornecedor,
				TipoChavePix = previsao.TipoChavePix,
				QrCodePix = previsao.QrCodePix,
				TxIdPix = previsao.TxIdPix,
				LinkUrlPix = previsao.LinkUrlPix,
				CodigoDoContrato = previsao.CodigoDoContrato,
				BoletoSituacao = previsao.BoletoSituacaoEnum,
				QuantidadeAssinaturas = previsao.QuantidadeAssinaturas,
				LinhaDigitavel = previsao.LinhaDigitavel,
				CodigoBarras = previsao.CodigoBarras,
				Observacao = previsao.Observacao,
				NossoNumeroBanco = previsao.NossoNumeroBanco,
				AutenticacaoPagamento = previsao.AutenticacaoPagamento,
				TipoMeioPagamento = previsao.TipoMeioPagamento,
				TipoTransf = previsao.TipoTransf,
				CodigoBanco = previsao.CodigoBanco,
				TipoBoleto = previsao.TipoBoleto.To<int>(),
				NumeroDoDocumento = previsao.NumeroDoDocumento,
				VlDescAntecip1 = previsao.VlDescAntecip1,
				PrcDescAntecip1 = previsao.PrcDescAntecip1,
				VlDescAntecip2 = previsao.VlDescAntecip2,
				PrcDescAntecip2 = previsao.PrcDescAntecip2,
				CodigoContaDoForn = previsao.CodigoContaDoForn,
				NumeroDaConta = previsao.NumeroDaConta,
				NumeroDaAgencia = previsao.NumeroDaAgencia,
				Finalidade = previsao.Finalidade,
				FormaPagtoBanco = previsao.FormaDePagamentoBanco,
				SegmentoDoBoleto = previsao.SegmentoDoBoleto,
				CodigoDaReceita = previsao.CodigoDaReceita,
				IdentificadorFgts = previsao.IdentificadorFgts,
				TipoDePagamento = previsao.TipoDePagamentoBanco,
				VlrPrincipDarf = previsao.ValorPrincipal,
				VlrMultaDarf = previsao.ValorDeMulta,
				VlrJuroDarf = previsao.ValorDeJuros,
				ItemDeFormulario = previsao.ItemDeFormulario,
				NomeDoTerceiro = previsao.NomeDoTerceiro,
				InscricaoTerceiro = previsao.InscricaoTerceiro,
				TipoInscricaoTerceiro = previsao.TipoInscricaoTerceiro,
				CnpjContribuinte = previsao.CnpjContribuinte,
				BoletoMultaJuros = previsao.PermitirPagaBoletoMultaJuros,
				CentrosDeCusto = previsao.CentrosDeCusto,
				DonoTitular = previsao.DonoTitular,
				DonoTitularNome = previsao.DonoTitularNome,
				PermitirRiscoSacado = previsao.PermitirRiscoSacado,
				NumeroDaNota = previsao.NumeroDaNota,
				SerieStr = previsao.SerieStr,
				NumeroParcelaNotificacao = previsao.NumeroParcelaNotificacao,
				DataReferenciaNota = previsao.DataReferenciaNota,
				Projeto = previsao.Projeto,
				FilialId = previsao.CodigoDaFilial,
				ParceiroCodigo = previsao.CardCode,
				ParceiroNome = previsao.CardName ?? previsao.Parcelas.FirstOrDefault()?.NomeFornecedor,
				FormaDePagamento = previsao.PayMethCod,
				FormaDePagamentoNome = previsao.PymMethNam,
				PaisDoBanco = previsao.Contrato.PaisDoBanco,
				Banco = previsao.Contrato.CodigoDoBanco,
				Agencia = !string.IsNullOrEmpty(previsao.Contrato.AgenciaDigito) ? previsao.Contrato.Agencia + '-' + previsao.Contrato.AgenciaDigito : $"{previsao.Contrato.Agencia}",
				ContaCorrente = !string.IsNullOrEmpty(previsao.Contrato.ContaDigito) ? previsao.Contrato.ContaCorrente + '-' + previsao.Contrato.ContaDigito : $"{previsao.Contrato.ContaCorrente}",
				TotalPagamento = previsao.BoeSum,
				DataCriacao = DateTime.Now,
				StatusId = previsao.BoeStatusEnum.To<int>(),
				Parcelas = parcelas,
				ContaPagarId = previsao.ContaPagarId,
				Usuario = previsao.Usuario,
				Moeda = previsao.Moeda,
				TotalMoedaEstrangeira = previsao.TotalMoedaEstrangeira,
				GrupoParceiro = previsao.GrupoParceiro,
				Ocorrencia = previsao.Ocorrencia,
				Operacao = previsao.Operacao,
				NumeroDaFatura = previsao.NumeroDaFatura
			};

			// For every method except tax without barcode, the DARF fine and interest are replaced
			// by the sums over the built installments. For example, `ValorMulta` values of 10 and
			// 5 give `VlrMultaDarf` = 15. For tax without barcode the copied values stay, and the
			// tax block below overwrites them.
			if (previsao.TipoMeioPagamentoEnum != TiposDeMeioPagamento.TributoSemCodigoDeBarras)
			{
				doc.VlrMultaDarf = parcelas.Sum(x => x.ValorMulta);
				doc.VlrJuroDarf = parcelas.Sum(x => x.ValorTotalJurosMora);
			}

			// Only when the general parameter exists and is enabled, the first installment with
			// `DonoTitular` greater than zero supplies the owner, and a null name becomes "". With
			// no such installment, the values copied from the forecast remain.
			if (_parametroGeral != null && _parametroGeral.HabilitarPropriedadeDados)
			{
				var parcelaComProprietarioTitular = previsao.Parcelas.FirstOrDefault(x => x.DonoTitular > 0);
				if (parcelaComProprietarioTitular != null)
				{
					doc.DonoTitular = parcelaComProprietarioTitular.DonoTitular;
					doc.DonoTitularNome = parcelaComProprietarioTitular.DonoTitularNome ?? "";
				}
			}


			// A transfer needs at least one installment and throws otherwise. The transfer date
			// comes from the first installment's due date, while `Vencimento` is the transfer's
			// payment date.
			if (tipoTransf != null)
			{
				var parcela = previsao.Parcelas.FirstOrDefault();
				if (parcela == null)
					throw new Exception($"Não há nenhuma parcela para gerar o pagamento");

				doc.DataDaTransf = parcela.DataVencimento;
				doc.Vencimento = tipoTransf.DataDePagamento;
				doc.TipoTransf = tipoTransf.TipoDeTransferencia.To<int>();
				doc.CodigoContaDoForn = tipoTransf.CodigoDaContaDoFornecedor;
				doc.CodigoBanco = tipoTransf.CodigoDoBanco;
				doc.NumeroDaConta = tipoTransf.NumeroDaConta;
				doc.NumeroDaAgencia = tipoTransf.NumeroDaAgencia;
				doc.Finalidade = tipoTransf.FinalidadeDoDocOuTed;
				doc.VlDaTransferencia = tipoTransf.TotalDoPagamento;
				doc.TipoDePagamento = tipoTransf.TipoDePagamentoBanco;
				doc.IdentificacaoJudicial = tipoTransf.IdentificacaoJudicial;
				doc.IdentificadorTedJudicial = tipoTransf.IdentificadorTedJudicial;
				doc.RestrigirProjeto = tipoTransf.RestrigirProjeto;
				// The project-assignment flag comes from the payment method's own contract,
				// falling back to the forecast's contract when that is null.
				doc.AtribuirProjetoDocumentoPagamento = (tipoTransf.Contrato ?? previsao.Contrato).AtribuirProjetoDocumentoPagamento;
				doc.Operacao = tipoTransf.Operacao;
			}

			// A boleto carries no transfer type, so `TipoTransf` is forced to `Nenhum`.
			// `TipoBoleto` and the early-payment discounts are replaced by the boleto's own
			// values.
			if (tipoBoleto != null)
			{
				doc.TipoTransf = TiposDeTransferenciaEnum.Nenhum.To<int>();
				doc.DataDaTransf = tipoBoleto.Vencimento;
				doc.Vencimento = tipoBoleto.DataDePagamento;
				doc.ValorDoBoleto = tipoBoleto.ValorDoBoleto;
				doc.TipoBoleto = tipoBoleto.TipoDoBoleto;
				doc.VlDescAntecip1 = tipoBoleto.ValorDescontoPorAntecipacao1;
				doc.VlDescAntecip2 = tipoBoleto.ValorDescontoPorAntecipacao2;
				doc.PrcDescAntecip1 = tipoBoleto.PorcentagemDescontoPorAntecipacao1;
				doc.PrcDescAntecip2 = tipoBoleto.PorcentagemDescontoPorAntecipacao2;
				doc.CodigoDaReceita = tipoBoleto.CodigoDaReceita;
				doc.IdentificadorFgts = tipoBoleto.IdentificadorFgts;
				doc.TipoDePagamento = tipoBoleto.TipoDePagamentoBanco;
				doc.CnpjContribuinte = tipoBoleto.CnpjContribuinte;
				doc.BoletoMultaJuros = tipoBoleto.PermitirPagaBoletoMultaJuros;
				doc.RestrigirProjeto = tipoBoleto.RestrigirProjeto;
				doc.AtribuirProjetoDocumentoPagamento = (tipoBoleto.Contrato ?? previsao.Contrato).AtribuirProjetoDocumentoPagamento;
			}

			// For pix, `Vencimento` takes the payment date and `DataDaTransf` the due date. The
			// boleto value, bank code and taxpayer data are taken from the pix object.
			if (tipoPix != null)
			{
				doc.TipoTransf = TiposDeTransferenciaEnum.Nenhum.To<int>();
				doc.Vencimento = tipoPix.DataDePagamento;
				doc.DataDaTransf = tipoPix.Vencimento;
				doc.ValorDoBoleto = tipoPix.ValorDoBoleto;
				doc.CodigoBanco = tipoPix.CodigoDoBanco;
				doc.CodigoDaReceita = tipoPix.CodigoDaReceita;
				doc.TipoDePagamento = tipoPix.TipoDePagamentoBanco;
				doc.CnpjContribuinte = tipoPix.CnpjContribuinte;
				doc.BoletoMultaJuros = tipoPix.PermitirPagaBoletoMultaJuros;
				doc.RestrigirProjeto = tipoPix.RestrigirProjeto;
				doc.AtribuirProjetoDocumentoPagamento = (tipoPix.Contrato ?? previsao.Contrato).AtribuirProjetoDocumentoPagamento;
			}

			// A tax without barcode supplies its own document number, principal, fine, interest,
			// other-entity value and reference date. These replace both the copied fields and any
			// installment sums.
			if (tipoTributo != null)
			{
				doc.NumeroDoDocumento = tipoTributo.NumeroDoDocumento;
				doc.TipoTransf = TiposDeTransferenciaEnum.Nenhum.To<int>();
				doc.Vencimento = tipoTributo.DataDePagamento;
				doc.DataDaTransf = tipoTributo.Vencimento;
				doc.ValorDoBoleto = tipoTributo.TotalDoPagamento;
				doc.VlrPrincipDarf = tipoTributo.ValorPrincipal;
				doc.VlrMultaDarf = tipoTributo.ValorMulta;
				doc.ValorOutraEntidade = tipoTributo.ValorOutraEntidade;
				doc.VlrJuroDarf = tipoTributo.ValorJuro;
				doc.DtReferenciaDarf = tipoTributo.DataReferencia;
				doc.CodigoDaReceita = tipoTributo.CodigoDaReceita;
				doc.TipoDePagamento = tipoTributo.TipoDePagamentoBanco;
				doc.CnpjContribuinte = tipoTributo.CnpjContribuinte;
				doc.TipoIdentificacaoContribuite = tipoTributo.TipoDeIdentificacaoContribuite;
				doc.DividaAtivaEtiqueta = tipoTributo.DividaAtivaEtiqueta;
				doc.NumeroParcelaNotificacao = tipoTributo.NumeroParcelaNotificacao;
				doc.RestrigirProjeto = tipoTributo.RestrigirProjeto;
			}

			// An order at disposal maps payment date, due date, supplier account and agency like a
			// transfer, but without a transfer type.
			if (tipoOrdemDePagamentoADisposicao != null)
			{
				doc.Vencimento = tipoOrdemDePagamentoADisposicao.DataDePagamento;
				doc.DataDaTransf = tipoOrdemDePagamentoADisposicao.DataVencimento;
				doc.CodigoContaDoForn = tipoOrdemDePagamentoADisposicao.CodigoDaContaDoFornecedor;
				doc.CodigoBanco = tipoOrdemDePagamentoADisposicao.CodigoDoBanco;
				doc.NumeroDaConta = tipoOrdemDePagamentoADisposicao.NumeroDaConta;
				doc.NumeroDaAgencia = tipoOrdemDePagamentoADisposicao.NumeroDaAgencia;
				doc.TipoTransf = TiposDeTransferenciaEnum.Nenhum.To<int>();
				doc.ValorDoBoleto = tipoOrdemDePagamentoADisposicao.TotalDoPagamento;
				doc.TipoDePagamento = tipoOrdemDePagamentoADisposicao.TipoDePagamentoBanco;
				doc.RestrigirProjeto = tipoOrdemDePagamentoADisposicao.RestrigirProjeto;
				doc.AtribuirProjetoDocumentoPagamento = (tipoOrdemDePagamentoADisposicao.Contrato ?? previsao.Contrato).AtribuirProjetoDocumentoPagamento;
			}

			return doc;
		}

		/// <summary>
		/// Builds one `PagamentoParcela` per installment, keeping the installment order; an empty
		/// installment list yields an empty list. `NumeroNota` and `CondicaoDePagamento` are stored
		/// as text, and the installment's `Observacao` goes to `ObervacoesDoDiario`.
		/// </summary>
		private List<PagamentoParcela> ObterPagamentoParcelas(Boleto previsao)
		{
			var pagamentoParcelas = new List<PagamentoParcela>();
			previsao.Parcelas.ForEach(parcela =>
			{
				var pagamentoParcela = new PagamentoParcela()
				{
					TipoDocumento = parcela.TipoDeDocumento.To<int>(),
					DocumentoId = parcela.NumeroInterno,
					ParcelaId = parcela.NumeroDaParcela,
					NumeroNota = parcela.NumeroNota.ToString(),
					SerieStr = parcela.SerieStr,
					ParceiroCodigo = parcela.CodigoFornecedor,
					ParceiroNome = parcela.NomeFornecedor,
					DataDocumento = parcela.DataDocumento,
					DataLancamento = parcela.DataLancamento,
					DataVencimento = parcela.DataVencimento,
					FormaPagamento = parcela.FormaDePagamento,
					CondicaoPagamento = parcela.CondicaoDePagamento.ToString(),
					PercentualParcela = parcela.PercentualDaParcela,
					ValorParcela = parcela.ValorParcela,
					ValorPago = parcela.ValorPago,
					FilialId = parcela.CodigoDaFilial,
					TotalAPagar = parcela.TotalAPagar,
					PorcentagemDesconto = parcela.PorcentagemDesconto,
					ValorDoDesconto = parcela.ValorDoDesconto,
					PorcentagemMulta = parcela.PorcentagemMulta,
					ValorMulta = parcela.ValorMulta,
					PorcentagemJurosMora = parcela.PorcentagemJurosMora,
					TipoJuros = parcela.TipoDeJurosId,
					ValorTotalJurosMora = parcela.ValorTotalJurosMora,
					TotalDoPagamento = parcela.TotalDoPagamento,
					ValorDoImpostoRetido = parcela.ValorDoImpostoRetido,
					PercentualDescontoMoedaEstrangeira = parcela.PercentualDescontoMoedaEstrangeira,
					ValorDescontoMoedaEstrangeira = parcela.ValorDescontoMoedaEstrangeira,
					TotalMoedaEstrangeira = parcela.TotalMoedaEstrangeira,
					Projeto = parcela.Projeto,
					Dimensao1 = parcela.Dimensao1,
					Dimensao2 = parcela.Dimensao2,
					Dimensao3 = parcela.Dimensao3,
					Dimensao4 = parcela.Dimensao4,
					Dimensao5 = parcela.Dimensao5,
					ObervacoesDoDiario = parcela.Observacao,
					ChaveDeAcesso = parcela.ChaveDeAcesso,
					CodigoDeBarras = parcela.CodigoDeBarras,
					LinhaDigitavel = parcela.LinhaDigitavel,
					TipoImposto = parcela.TipoImposto,
					Moeda = parcela.Moeda,
					TaxaMoedaCorrente = parcela.TaxaMoedaCorrente,
					ContaPagarId = parcela.ContaPagarId
				};

				pagamentoParcelas.Add(pagamentoParcela);
			});

			return pagamentoParcelas;
		}

		/// <summary>
		/// Sets the status text, status enum and numeric situation to cancelled on the same
		/// instance and returns it, so the call can be chained. Nothing is persisted here.
		/// </summary>
		private static Boleto AlteraSituacaoParaBoletoCancelado(Boleto pagamento)
		{
			pagamento.BoeStatus = BoletoStatus.Cancelado.ToString();
			pagamento.BoeStatusEnum = BoletoStatus.Cancelado;
			pagamento.SituacaoDoBoleto = Convert.ToInt32(BoletoSituacao.Cancelado);
			return pagamento;
		}

		/// <summary>
		/// Throws for a forecast whose numeric situation is liquidated or scheduled, or whose
		/// status is paid or already cancelled. The situation checks come first, so a liquidated
		/// forecast reports the situation message even if it is also paid. Any other state passes
		/// silently.
		/// </summary>
		private static void ValidaStatusNoCancelamentoBoleto(Boleto pagamento)
		{
			if (pagamento.SituacaoDoBoleto == Convert.ToInt32(BoletoSituacao.Liquidado))
				throw new Exception($"Cancelamento Não Permitido para Boleto Nº [{pagamento.BoeNum}] com Situação [Liquidado]!");
			if (pagamento.SituacaoDoBoleto == Convert.ToInt32(BoletoSituacao.Agendado))
				throw new Exception($"Cancelamento Não Permitido para Boleto Nº [{pagamento.BoeNum}] com Situação [Agendado]!");
			if (pagamento.BoeStatusEnum == BoletoStatus.Pago)
				throw new Exception($"Cancelamento Não Permitido para Boleto Nº [{pagamento.BoeNum}] com Status [Pago]!");
			if (pagamento.BoeStatusEnum == BoletoStatus.Cancelado)
				throw new Exception($"Cancelamento Não Permitido para Boleto Nº [{pagamento.BoeNum}] com Status [Cancelado]!");
		}

		/// <summary>
		/// Does nothing when the parameter disabling the boleto feature is set. Otherwise it
		/// records one status transaction per group of accounts sharing a contract.
		/// </summary>
		private void CancelarPagamentos(List<ContaAPagarBoletoSap> listaDePagamento)
		{
			if (_parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap)
				return;

			var contratosId = listaDePagamento.GroupBy(p => p.Contrato);

			foreach (var contratoGrupo in contratosId)
			{
				// With `LancamentoPrevisaoDataPagamento` enabled, the payment date is the latest
				// `DataDeLancamento` over the whole list, not only the current group, so every
				// transaction gets the same date. Otherwise today's date is used.
				var data = _parametrosPagamento != null && _parametrosPagamento.LancamentoPrevisaoDataPagamento ? listaDePagamento.Max(x => x.DataDeLancamento) : DateTime.Now.Date;

				// The accounts for a transaction are selected by contract code, matching the group
				// key's `Codigo`.
				var contasAPagas = listaDePagamento.Where(p => p.Contrato.Codigo == contratoGrupo.Key.Codigo).ToList();

				var transacao = new TransacaoDeStatusDeBaixa
				{
					StatusDeOrigem = StatusDasTransacaosDeBaixa.Gerado,
					StatusDeDestino = StatusDasTransacaosDeBaixa.Cancelado,
					DataPagamento = data,
					ContasAPagas = contasAPagas,
					Contrato = contratoGrupo.Key
				};

				// The transition always goes from Gerado to Cancelado and is handed to the
				// repository one contract at a time.
				_todasAsTransacoesDeStatusDeBaixa.AtualizarStatus(transacao);
			}
		}

		/// <summary>
		/// Validates `pagamento` with `_validatorDePagamento`, restricted to the named rule sets.
		/// It throws a `ValidationException` carrying every error when the result is invalid, and
		/// returns quietly otherwise.
		/// </summary>
		private void ValidateAndThrow(Boleto pagamento, params string[] ruleSet)
		{
			IValidatorSelector validatorSelector = null;
			// A null `ruleSet` leaves the selector null, so FluentValidation falls back to its
			// default selector instead of filtering by rule set.
			if (ruleSet != null)
			{
				validatorSelector = new RulesetValidatorSelector(ruleSet);
			}
			// An empty `PropertyChain` makes error property names start from the root of `Boleto`.
			var context = new ValidationContext<Boleto>(pagamento, new PropertyChain(), validatorSelector);

			var result = _validatorDePagamento.Validate(context);

			if (!result.IsValid)
				throw new ValidationException(result.Errors);
		}
	}
}
