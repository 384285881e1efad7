/*
 * Builds the XML text for an incoming payment from a receivable (ContaReceber) about to be saved,
 * optionally paired with its stored counterpart. ObterXml wraps everything in a BOM envelope, and
 * AppendPayments fills it in a fixed order: a single Payments header row, then optional credit
 * card, check and account groups, then an always-present invoices group. For each child line, a
 * matching stored line is looked up by key, or a fresh empty object is used. Every field Append
 * call that takes two objects therefore always gets a non-null counterpart.
 */
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Xmls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasRecebers
{
	/// <summary>
	/// Stateless converter: the only field is a constant, so one instance can serve many calls.
	/// </summary>
	public class ConversaoDeContasAReceberEmXml
	{
		/// <summary>
		/// Threshold for the cash and transfer checks; a value must be strictly greater than this
		/// to count.
		/// </summary>
		private const int Zero = 0;

		/// <summary>
		/// The stored counterpart is optional; passing null means there is no stored record to pair
		/// with.
		/// </summary>
		public string ObterXml(ContaReceber parceiroDoSap, ContaReceber parceiroDoBancoDeDados = null)
		{
			// Replacing null with an empty receivable keeps the later lookups and two-object
			// Append calls working without null checks.
			parceiroDoBancoDeDados ??= new ContaReceber();

			// The value 24 is passed unchanged to the BOM helper, which calls AppendPayments to
			// write the body.
			var xml = new StringBuilder()
				.AppendXmlBomFor(24, it => AppendPayments(parceiroDoSap, parceiroDoBancoDeDados, it))
				.ToString();

			return xml;
		}
		
		/// <summary>
		/// Group order is fixed here. Payments comes first and Payments_Invoices last, and the
		/// three groups between them appear only when their condition holds.
		/// </summary>
		private void AppendPayments(ContaReceber parceiroDoSap, ContaReceber parceiroDoBancoDeDados, StringBuilder bom)
		{
			bom.AppendGroup("Payments", payment => payment
				.AppendRow(row => AppendPayments(row, parceiroDoSap, parceiroDoBancoDeDados)));
			// Skipped entirely when there are no cards, so no empty Payments_CreditCards group is
			// written.
			if (parceiroDoSap.CartoesCredito.Any())
				bom.AppendGroup("Payments_CreditCards", paymentCreditCardsSb =>
					AppendPaymentsCreditCards(paymentCreditCardsSb, parceiroDoSap, parceiroDoBancoDeDados));
			PreencherDadosDeChequesCasoNecessario(parceiroDoSap, parceiroDoBancoDeDados, bom);
			// The single accounts row is written only for the Activity type, where the header gets
			// DocType rAccount.
			if (parceiroDoSap.TipoObjeto == ContaReceberTipoEnum.Activity)
			{
				bom.AppendGroup("Payments_Accounts", paymentAccountsSb =>
					AppendPaymentsAccounts(paymentAccountsSb, parceiroDoSap, parceiroDoBancoDeDados));
			}

			bom.AppendGroup("Payments_Invoices", paymentsInvoicesSb =>
				AppendPaymentsInvoices(paymentsInvoicesSb, parceiroDoSap, parceiroDoBancoDeDados));
		}

		/// <summary>
		/// Returns without writing anything when Cheques is null or empty, so an empty
		/// Payments_Checks group never appears.
		/// </summary>
		private void PreencherDadosDeChequesCasoNecessario(ContaReceber contaAReceberParaSalvar,
			ContaReceber contaAReceberBancoDeDados, StringBuilder stringBuilder)
		{
			if (contaAReceberParaSalvar?.Cheques == null || !contaAReceberParaSalvar.Cheques.Any())
				return;
			stringBuilder.AppendGroup("Payments_Checks", stringChechs =>
				AppendChecks(contaAReceberParaSalvar, contaAReceberBancoDeDados, stringChechs));
		}

		private void AppendChecks(ContaReceber contaAReceberParaSalvar, ContaReceber contaAReceberBancoDeDados,
			StringBuilder stringChechs)
		{
			foreach (var chequeSap in contaAReceberParaSalvar.Cheques)
			{
				// A stored check matches only when bank code, current account, branch and ledger
				// account are all equal. Without a match, an empty check takes its place, so the
				// row is still written.
				var chequeBancoDeDados = contaAReceberBancoDeDados.Cheques.FirstOrDefault(c =>
					                         c.CodigoDoBanco == chequeSap.CodigoDoBanco &&
					                         c.ContaCorrente == chequeSap.ContaCorrente &&
					                         c.Agencia == chequeSap.Agencia && c.ContaContabil == chequeSap.ContaContabil) ??
				                         new ContaAReceberCheque();

				// One row is written per check, in the order of the source collection.
				stringChechs.AppendRow(stringBuilder => AppendCheques(stringBuilder, chequeSap, chequeBancoDeDados));
			}
		}

		private void AppendCheques(StringBuilder stringBuilder, ContaAReceberCheque chequeSap,
			ContaAReceberCheque chequeBancoDeDados)
		{
			stringBuilder
				.Append("BankCode", chequeSap, chequeBancoDeDados, x => x.CodigoDoBanco)
				.Append("AccounttNum", chequeSap, chequeBancoDeDados, x => x.ContaCorrente)
				.Append("CountryCode", chequeSap, chequeBancoDeDados, x => x.PaisDoBanco)
				.Append("Branch", chequeSap, chequeBancoDeDados, x => x.Agencia)
				.Append("DueDate", chequeSap, chequeBancoDeDados, x => x.DataVencimento)
				.Append("Details", chequeSap, chequeBancoDeDados, x => x.Observacao)
				.Append("CheckAccount", chequeSap, chequeBancoDeDados, x => x.ContaContabil)
				.Append("CheckSum", chequeSap, chequeBancoDeDados, x => x.Valor.To<double>())
				.Append("ManualCheck", chequeSap, chequeBancoDeDados, x => ObterChequeManual(x.ChequeManual))
				.Append("CheckNumber", chequeSap, chequeBancoDeDados, x => x.NumeroCheque);
			// User fields are appended after the fixed fields under their own keys, with values
			// turned into strings (null stays null).
			foreach (var campoDeUsuario in chequeSap.CamposDeUsuario)
			{
				stringBuilder.Append(campoDeUsuario.Key, campoDeUsuario.Value?.ToString());
			}
		}

		/// <summary>
		/// Maps the flag to the literal tYES or tNO text.
		/// </summary>
		private string ObterChequeManual(bool ehChequeManul)
		{
			return ehChequeManul ? "tYES" : "tNO";
		}

		private void AppendPaymentsInvoices(StringBuilder stringBuilder, ContaReceber parceiroDoSap,
			ContaReceber parceiroDoBancoDeDados)
		{
			// Rows are sorted by document, then installment. For example, pairs (7,2), (5,1) and
			// (7,1) come out as (5,1), (7,1), (7,2).
			foreach (var invoiceDoSap in parceiroDoSap.Notas
				         .OrderBy(c => c.DocumentoId)
				         .ThenBy(c => c.ParcelaId))
			{
				// The stored line must match both DocumentoId and ParcelaId; otherwise an empty
				// ContaReceberNota stands in.
				var docLineFromDb =
					parceiroDoBancoDeDados.Notas.FirstOrDefault(c =>
						c.DocumentoId == invoiceDoSap.DocumentoId && c.ParcelaId == invoiceDoSap.ParcelaId) ??
					new ContaReceberNota();
				stringBuilder.AppendRow(xb =>
					AppendPaymentInvoices(xb, invoiceDoSap, docLineFromDb, parceiroDoSap));
			}
		}

		private void AppendPaymentInvoices(StringBuilder stringBuilder, ContaReceberNota invoiceDoSap,
			ContaReceberNota invoiceDoBancoDeDados, ContaReceber contasReceber)
		{
			// The distribution rules come from the header receivable, not the invoice line. A new
			// empty receivable is the counterpart, so no stored value is ever paired with them.
			var dummyContaReceber = new ContaReceber();
			stringBuilder
				.Append("DocEntry", invoiceDoSap, invoiceDoBancoDeDados, x => x.DocumentoId)
				.Append("InvoiceType", GetInvoiceType(invoiceDoSap))
				.Append("InstallmentId", invoiceDoSap, invoiceDoBancoDeDados, x => GetInstallmentId(x))
				.Append("DocLine", invoiceDoSap, invoiceDoBancoDeDados, x => GetDocLine(x))
				.Append("SumApplied", invoiceDoSap, invoiceDoBancoDeDados, x => x.ValorTotal)
				.Append("PaidSum", invoiceDoSap, invoiceDoBancoDeDados, x => x.ValorPago)
				.Append("AppliedFC", invoiceDoSap, invoiceDoBancoDeDados, x => x.ValorMotantePagamento)
				.Append("TotalDiscount", invoiceDoSap, invoiceDoBancoDeDados, x => x.ValorDesconto)
				.Append("DistributionRule", contasReceber, dummyContaReceber, x => x.CentroDeCusto)
				.Append("DistributionRule2", contasReceber, dummyContaReceber, x => x.CentroDeCusto2)
				.Append("DistributionRule3", contasReceber, dummyContaReceber, x => x.CentroDeCusto3)
				.Append("DistributionRule4", contasReceber, dummyContaReceber, x => x.CentroDeCusto4)
				.Append("DistributionRule5", contasReceber, dummyContaReceber, x => x.CentroDeCusto5);
			// Unlike the check rows, these values are passed as they are, without a ToString
			// conversion.
			foreach (var campoDeUsuario in invoiceDoSap.CamposDeUsuario)
			{
				stringBuilder.Append(campoDeUsuario.Key, campoDeUsuario.Value);
			}
		}

		/// <summary>
		/// Every branch, including the fallback, returns ParcelaId, so DocLine always equals the
		/// installment number.
		/// </summary>
		private int GetDocLine(ContaReceberNota contaReceberNota)
		{
			switch (contaReceberNota.TipoDeDocumentoEnum)
			{
				case ObjetoDeDocumentoEnum.Invoice:
					return contaReceberNota.ParcelaId;
				case ObjetoDeDocumentoEnum.oJournalEntry:
					return contaReceberNota.ParcelaId;
			}

			return contaReceberNota.ParcelaId;
		}

		/// <summary>
		/// Invoice, LayaAway and oJournalEntry yield ParcelaId; any other type, CreditNote
		/// included, yields 0.
		/// </summary>
		private int GetInstallmentId(ContaReceberNota contaReceberNota)
		{
			switch (contaReceberNota.TipoDeDocumentoEnum)
			{
				case ObjetoDeDocumentoEnum.Invoice:
				case ObjetoDeDocumentoEnum.LayaAway:
					return contaReceberNota.ParcelaId;
				case ObjetoDeDocumentoEnum.oJournalEntry:
					return contaReceberNota.ParcelaId;
			}

			return 0;
		}

		/// <summary>
		/// Any type not listed falls back to it_JournalEntry.
		/// </summary>
		private string GetInvoiceType(ContaReceberNota contaReceberNota)
		{
			switch (contaReceberNota.TipoDeDocumentoEnum)
			{
				case ObjetoDeDocumentoEnum.Invoice:
					return "it_Invoice";
				case ObjetoDeDocumentoEnum.LayaAway:
					return "it_DownPayment";
				case ObjetoDeDocumentoEnum.oJournalEntry:
					return "it_JournalEntry";
				case ObjetoDeDocumentoEnum.CreditNote:
					return "it_CredItnote";
			}

			return "it_JournalEntry";
		}

		private void AppendPaymentsAccounts(StringBuilder stringBuilder, ContaReceber parceiroDoSap,
			ContaReceber parceiroDoBancoDeDados)
		{

			// Exactly one row is written, built from the header receivable and its stored
			// counterpart.
			stringBuilder.AppendRow(xb => AppendPaymentAccounts(xb, parceiroDoSap, parceiroDoBancoDeDados));
		}

		private void AppendPaymentAccounts(StringBuilder stringBuilder, ContaReceber endereco, ContaReceber enderecoDoBancoDados)
		{
			// SumPaid and GrossAmount get the same value. If there are cards, it is the sum of
			// their ValorRecebido; otherwise it is ValorPago. For example, cards of 100 and 50
			// give 150 whatever ValorPago holds.
			stringBuilder
				.Append("AccountCode", endereco, enderecoDoBancoDados, x => x.ContaContabil)
				.Append("SumPaid", endereco, enderecoDoBancoDados, x => x.CartoesCredito.Any() ? x.CartoesCredito.Sum(d=> d.ValorRecebido) : x.ValorPago)
				.Append("GrossAmount", endereco, enderecoDoBancoDados, x => x.CartoesCredito.Any() ? x.CartoesCredito.Sum(d=> d.ValorRecebido) : x.ValorPago);
		}

		private void AppendPaymentsCreditCards(StringBuilder stringBuilder, ContaReceber parceiroDoSap,
			ContaReceber parceiroDoBancoDeDados)
		{
			// Cards are written in LinhaId order. A stored card must match both LinhaId and
			// Comprovante; otherwise an empty ContaReceberCartao is used.
			foreach (var formasDePagamentoDoParceiroDoSap in parceiroDoSap.CartoesCredito.OrderBy(c => c.LinhaId))
			{
				var docLineFrom =
					parceiroDoBancoDeDados.CartoesCredito.FirstOrDefault(c =>
						c.LinhaId == formasDePagamentoDoParceiroDoSap.LinhaId &&
						c.Comprovante == formasDePagamentoDoParceiroDoSap.Comprovante) ??
					new ContaReceberCartao();
				stringBuilder.AppendRow(xb =>
					AddAppendPaymentCreditCards(xb, formasDePagamentoDoParceiroDoSap, docLineFrom));
			}
		}

		private void AppendPayments(StringBuilder stringBuilder, ContaReceber parceiroParaSalvar, ContaReceber parceiroDoBanco)
		{
			// Most flags are written as fixed literals. ObrerDocType runs for both DocType and
			// DocTypte, so an unsupported TipoObjeto throws before the row is finished.
			stringBuilder
				.Append("DocType", parceiroParaSalvar, parceiroDoBanco, x => ObrerDocType(x.TipoObjeto))
				.Append("HandWritten", "tNO")
				.Append("Printed", "tNO")
				.Append("DocDate", parceiroParaSalvar, parceiroDoBanco, x => x.DataLancamento)
				.Append("LocalCurrency", "tNO")
				.Append("SplitTransaction", "tNO")
				.Append("ApplyVAT", "tNO")
				.Append("CurrencyIsLocal", "tNO")
				.Append("Proforma", "tNO")
				.Append("IsPayToBank", "tNO")
				.Append("PaymentPriority", "bopp_Priority_6")
				.Append("PaymentType", "bopt_None")
				.Append("DocObjectCode", "bopot_IncomingPayments")
				.Append("TaxDate", parceiroParaSalvar, parceiroDoBanco, x => x.DataDocumento)
				.Append("ProjectCode", parceiroParaSalvar, parceiroDoBanco, x => x.Projeto)
				.Append("BPLID", parceiroParaSalvar, parceiroDoBanco, x => x.FilialCodigo)
				.Append("DocTypte", parceiroParaSalvar, parceiroDoBanco, x => ObrerDocType(x.TipoObjeto))
				.Append("JournalRemarks", parceiroParaSalvar, parceiroDoBanco, x => x.ObservacaoDiario)
				.Append("DocCurrency", parceiroParaSalvar, parceiroDoBanco, x => x.Moeda)
				.Append("DocRate", parceiroParaSalvar, parceiroDoBanco, x => x.TaxaMoeda);
			// Due date and business partner code and name are written only for Cliente and
			// Fornecedor, never for Activity.
			var tipos = new List<ContaReceberTipoEnum>
			{
				ContaReceberTipoEnum.Cliente,
				ContaReceberTipoEnum.Fornecedor
			};
			if (tipos.Contains(parceiroParaSalvar.TipoObjeto))
			{
				stringBuilder
					.Append("DueDate", parceiroParaSalvar, parceiroDoBanco, x => x.DataVencimento)
					.Append("CardCode", parceiroParaSalvar, parceiroDoBanco, x => x.ParceiroCodigo)
					.Append("CardName", parceiroParaSalvar, parceiroDoBanco, x => x.ParceiroNome);
			}

			// Cash fields need three things: a non-empty ledger account, ValorPago above zero, and
			// no credit cards. Any card suppresses the cash fields completely.
			var possuiValorEContaContabilEhPagamentoPorValor = !String.IsNullOrEmpty(parceiroParaSalvar.ContaContabil) &&
			                                                   parceiroParaSalvar.ValorPago > Zero &&
			                                                   !parceiroParaSalvar.CartoesCredito.Any();
			if (possuiValorEContaContabilEhPagamentoPorValor)
			{
				// A non-empty ContaContabilDinheiro overrides the trimmed ContaContabil.
				// CashAccount uses the two-argument Append, so no stored value is paired with it.
				var contaContabil = parceiroParaSalvar.ContaContabil?.Trim();
				if (!string.IsNullOrEmpty(parceiroParaSalvar.ContaContabilDinheiro))
				{
					contaContabil = parceiroParaSalvar.ContaContabilDinheiro;
				}
				// CashSum prefers ValorPagoDinheiro when it is positive. For example, ValorPago
				// 200 with ValorPagoDinheiro 0 writes 200, and with ValorPagoDinheiro 80 it writes
				// 80.
				stringBuilder
					.Append("CashAccount", contaContabil)
					.Append("CashSum", parceiroParaSalvar, parceiroDoBanco,
						x => x.ValorPagoDinheiro > Zero ? x.ValorPagoDinheiro : x.ValorPago);
			}

			// The null-safe check skips CheckAccount when Cheques is null or empty, the same
			// condition that guards the Payments_Checks group.
			if (parceiroParaSalvar.Cheques?.Any() == true)
			{
				stringBuilder
					.Append("CheckAccount", parceiroParaSalvar, parceiroDoBanco, c => c.ContaContabilCheque);
			}

			// A null Transferencia counts as zero, so transfer fields are written only when a
			// transfer exists and its total is strictly positive.
			var ExistsTransfer = (parceiroParaSalvar.Transferencia?.ValorTotal ?? Zero) > Zero;
			if (ExistsTransfer)
			{
				var contaAReceberTransferenciaParaSalvar = parceiroParaSalvar.Transferencia;
				// A missing stored transfer is replaced with an empty one, so the paired Append
				// calls still get an object.
				var dbContaReceberTransferenciaEntity = parceiroDoBanco.Transferencia ??
				                                        new ContaAReceberTransferencia();
				stringBuilder
					.Append("TransferAccount", contaAReceberTransferenciaParaSalvar, dbContaReceberTransferenciaEntity,
						x => x.ContaContabil)
					.Append("TransferSum", contaAReceberTransferenciaParaSalvar, dbContaReceberTransferenciaEntity,
						x => x.ValorTotal.To<double>())
					.Append("TransferDate", contaAReceberTransferenciaParaSalvar, dbContaReceberTransferenciaEntity,
						x => x.DataTransferencia)
					.Append("TransferReference", contaAReceberTransferenciaParaSalvar, dbContaReceberTransferenciaEntity,
						x => x.Referencia);
				
			}
		}

		/// <summary>
		/// Only Cliente, Activity and Fornecedor are mapped; any other value throws
		/// ArgumentOutOfRangeException and aborts the whole conversion.
		/// </summary>
		private string ObrerDocType(ContaReceberTipoEnum contaReceberTipoEnum)
		{
			switch (contaReceberTipoEnum)
			{
				case ContaReceberTipoEnum.Cliente:
					return "rCustomer";
				case ContaReceberTipoEnum.Activity:
					return "rAccount";
				case ContaReceberTipoEnum.Fornecedor:
					return "rSupplier";
				default:
					throw new ArgumentOutOfRangeException(nameof(contaReceberTipoEnum), contaReceberTipoEnum, null);
			}
		}

		private void AddAppendPaymentCreditCards(StringBuilder stringBuilder, ContaReceberCartao formasDePagamentoDoParceiroDoSap,
			ContaReceberCartao fromDbLine)
		{
			// CreditAcct, CreditType and CreditCard use the Append overload without the stored
			// line; every later field is paired with it. Math.Round with two digits uses the
			// default to-even midpoint rule, so a decimal 10.125 becomes 10.12.
			stringBuilder
				.Append("CreditAcct", formasDePagamentoDoParceiroDoSap, x => x.CreditAcct)
				.Append("CreditType", formasDePagamentoDoParceiroDoSap, x => GetCardType(x.MeioCaptura))
				.Append("CreditCard", formasDePagamentoDoParceiroDoSap, x => x.CartaoId)
				.Append("VoucherNum", formasDePagamentoDoParceiroDoSap, fromDbLine, x => x.Comprovante)
				.Append("PaymentMethodCode", formasDePagamentoDoParceiroDoSap, fromDbLine, x => x.MeioDePagamentoId)
				.Append("CardValidUntil", formasDePagamentoDoParceiroDoSap, fromDbLine, x => x.ValidadeCartao)
				.Append("CreditCardNumber", formasDePagamentoDoParceiroDoSap, fromDbLine, x => x.NumeroDoCartao)
				.Append("NumOfPayments", formasDePagamentoDoParceiroDoSap, fromDbLine, x => x.Parcelas)
				.Append("FirstPaymentDue", formasDePagamentoDoParceiroDoSap, fromDbLine, x => x.VecimentoParcela1)
				.Append("ConfirmationNum", formasDePagamentoDoParceiroDoSap, fromDbLine, x => x.NumeroNsu)
				.Append("CreditSum", formasDePagamentoDoParceiroDoSap, fromDbLine, x => Math.Round(x.ValorRecebido, 2))
				.Append("FirstPaymentSum", formasDePagamentoDoParceiroDoSap, fromDbLine, x => Math.Round(x.ValorParcela1, 2))
				.Append("AdditionalPaymentSum", formasDePagamentoDoParceiroDoSap, fromDbLine, x => Math.Round(x.ValorDemaisParcelas, 2))
				.Append("SplitPayments", formasDePagamentoDoParceiroDoSap, fromDbLine, x => x.GerarComprovantes);
		}

		
		/// <summary>
		/// Unmapped capture modes yield an empty string instead of throwing, unlike ObrerDocType.
		/// </summary>
		private static String GetCardType(TipoRecebimentoCartaoEnum xCardType)
		{
			switch (xCardType)
			{
				case TipoRecebimentoCartaoEnum.Presencial:
					return "cr_Regular";
				case TipoRecebimentoCartaoEnum.Telefone:
					return "cr_Telephone";
				case TipoRecebimentoCartaoEnum.Internet:
					return "cr_InternetTransaction";
				default:
					return string.Empty;
			}
		}
	}
}
