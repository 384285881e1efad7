/*
 * Reads a Citibank Colombia return file back into a current account. The engine's selector picks
 * each line's layout from its leading tag and length, and throws on any line it cannot match. The
 * parsed records then go to the conversion, which turns only PAY lines into payment transactions
 * and ignores invoice, legal and trailer lines.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Colombia.PayLink1024
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using FileHelpers;

	using MeldeVel.Infra.Arquivos.Bancos;
	using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Colombia.PayLink1024.Registros;
	using MeldeVel.Infra.Tipos.Extensoes;

	public class RetornoCitibankColombia1024 : BaseLeitorDeArquivosDeRetorno
	{
		public RetornoCitibankColombia1024()
		{
			this.LayoutBancario = new CitiBankColombia1024Layout();
		}
		#region Overrides of BaseDeLeituraDeArquivoDeRetorno

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
			new RecordTypeSelector(this.RecordSelector),
			typeof(PayRecord1024), 
			typeof(InvoiceRecord250), 
			typeof(LegalDocumentRecord250), 
			typeof(TrailerRecord100));

		/// <summary>
		/// Any unmatched line aborts the read with an exception that carries the line's text.
		/// </summary>
		private Type RecordSelector(
			MultiRecordEngine engine,
			string recordString)
		{
			
			if (ValidaDetalhes(recordString, out Type type))
				return type;
			
			throw new Exception(
				$"Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [{recordString}]");
		}

		/// <summary>
		/// Tests run in the order PAY, VOI, LEG, TRL, and the first match wins.
		/// </summary>
		private static bool ValidaDetalhes(
			string recordString,
			out Type type)
		{
			if (SeForPayRecord(recordString))
			{
				type = typeof(PayRecord1024);
				return true;
			}

			if (SeForInvoiceRecord(recordString))
			{
				type = typeof(InvoiceRecord250);
				return true;
			}

			if (SeForLegalDocumentRecord(recordString))
			{
				type = typeof(LegalDocumentRecord250);
				return true;
			}

			if (SeForTrailerRecord(recordString))
			{
				type = typeof(TrailerRecord100);
				return true;
			}

			type = null;
			return false;
		}

		/// <summary>
		/// Only the PAY test skips the length check, so any line starting with PAY is accepted; the
		/// others need exactly 250 or 100 characters.
		/// </summary>
		private static bool SeForPayRecord(
			string recordString) => recordString.StartsWith("PAY");

		private static bool SeForInvoiceRecord(
			string recordString) => recordString.StartsWith("VOI") &&
									recordString.Length.Equals(250);

		private static bool SeForLegalDocumentRecord(
			string recordString) => recordString.StartsWith("LEG") &&
									recordString.Length.Equals(250);

		private static bool SeForTrailerRecord(
			string recordString) => recordString.StartsWith("TRL") &&
									recordString.Length.Equals(100);

		protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var contaCorrente = new ContaCorrente();

			PreencheRecords(
				listaDeRegistrosDoArquivoDeRetorno,
				contaCorrente);

			return contaCorrente;
		}

		private static void PreencheRecords(
			object[] listaDeRegistrosDoArquivoDeRetorno,
			ContaCorrente contaCorrente)
		{
			var retornosPayRecord = BuscaPayRecord(
				listaDeRegistrosDoArquivoDeRetorno);

			foreach (var retornoPayRecord in retornosPayRecord)
			{
				PreenchePayRecord(
					retornoPayRecord,
					contaCorrente);
			}
		}

		/// <summary>
		/// Null entries are skipped. Each PAY line becomes a transaction with status "00", and its
		/// amount is copied into both the document value and the paid value. The reference is
		/// trimmed of padding, and bank code "009" is set on the payee, on the transaction's
		/// account and on the current account.
		/// </summary>
		private static void PreenchePayRecord(
			PayRecord1024 retornoPayRecord,
			ContaCorrente contaCorrente)
		{
			if (retornoPayRecord == null)
				return;

			contaCorrente.ListaDePagamentos.Add(
				new TransacaoDePagamento
				{
					Cedente = new EntidadeBancaria
					{
						CnpjCpf = retornoPayRecord.IdentificacaoBeneficiario
							.RemovaSimbolos()
							.RemovaEspacos(),
						Nome = retornoPayRecord.NomeBeneficiario
					},
					ContaFavorecido = new IdentificacaoDaContaCorrente
					{
						CodigoDoBanco = "009"
					},
					NumeroDaConta = new IdentificacaoDaContaCorrente
					{
						CodigoDoBanco = "009"
					},
					SeuNumero = retornoPayRecord.SuasReferencias.Trim(),
					DataDePagamento = retornoPayRecord.DataPagamento,
					DataDeVencimento = retornoPayRecord.DataVencimento,
					ValorDoDocumento = retornoPayRecord.ValorTotalTransacao,
					NomeDoFavorecido = retornoPayRecord.NomeBeneficiario,
					AutenticacaoDoPagamento = retornoPayRecord.CodigoTransacao,
					OcorrenciasDeRetorno = new List<string> { "00" },
					ValorDoPagamento = retornoPayRecord.ValorTotalTransacao
				});

			// Set on each call, so an account built from a file without PAY lines keeps its
			// default bank code.
			contaCorrente.NumeroDaConta.CodigoDoBanco = "009";
		}

		/// <summary>
		/// The comparison uses exact types, so only objects whose runtime type is PayRecord1024 are
		/// kept; the list is built once.
		/// </summary>
		private static IEnumerable<PayRecord1024> BuscaPayRecord(object[] listaDeRegistrosDoArquivoDeRetorno) =>
			listaDeRegistrosDoArquivoDeRetorno
				.Where(c => c.GetType() == typeof(PayRecord1024))
				.Cast<PayRecord1024>()
				.ToList();

		#endregion
	}

	/// <summary>
	/// Two-digit account type codes written by the sender, "01" for ContaCorrente and "02" for
	/// ContaPoupanca.
	/// </summary>
	public class TipoContaCitibankColombia
	{
		public const string ContaCorrente = "01";
		public const string ContaPoupanca = "02";
	}
}
