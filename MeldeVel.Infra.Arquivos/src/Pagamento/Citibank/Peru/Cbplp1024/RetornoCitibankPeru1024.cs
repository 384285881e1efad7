/*
 * Reads a fixed-length Citibank return file and turns its payment lines into a ContaCorrente. The
 * engine built by CrieEngineDeGeracaoDoArquivo hands each line to RecordSelector, which picks a
 * record class from the line's first three characters and its exact length, and throws when none
 * fits. ConvertaListaDeRegistrosEmContaCorrente then keeps only the parsed PAY records and maps
 * each to one TransacaoDePagamento, while invoice, legal-document and trailer records are parsed
 * but not used.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Peru.Cbplp1024
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using FileHelpers;

	using MeldeVel.Infra.Arquivos.Bancos;
	using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Peru.Cbplp1024.Registros;
	using MeldeVel.Infra.Tipos.Extensoes;

	public class RetornoCitibankPeru1024 : BaseLeitorDeArquivosDeRetorno
	{
		public RetornoCitibankPeru1024()
		{
			LayoutBancario = new CitiBankPeru1024Layout();
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			// Registers the four record classes the selector may return; a type not listed here
			// could not be produced by RecordSelector.
			return new MultiRecordEngine(RecordSelector, typeof(PayRecordCbplp1024), typeof(LegalDocumentRecordCbpll250), typeof(InvoiceRecordCbpli250), typeof(TrailerRecordCbplt100));
		}

		private Type RecordSelector(MultiRecordEngine engine, string recordString)
		{
			Type type;

			if (ValidaDetalhes(recordString, out type))
			{
				return type;
			}

			throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
		}

		/// <summary>
		/// Tests PAY, VOI, LEG and TRL in that order, and each test needs both the prefix and an
		/// exact length: a 1024-character line starting with "PAY" becomes PayRecordCbplp1024,
		/// while a 1023-character one matches nothing and makes RecordSelector throw.
		/// </summary>
		private static bool ValidaDetalhes(string recordString, out Type type)
		{
			if (SeForPayRecord(recordString))
			{
				type = typeof(PayRecordCbplp1024);
				return true;
			}

			if (SeForInvoiceRecord(recordString))
			{
				type = typeof(InvoiceRecordCbpli250);
				return true;
			}

			if (SeForLegalDocumentRecord(recordString))
			{
				type = typeof(LegalDocumentRecordCbpll250);
				return true;
			}

			if (SeForTrailerRecord(recordString))
			{
				type = typeof(TrailerRecordCbplt100);
				return true;
			}

			type = null;
			return false;
		}

		private static bool SeForPayRecord(string recordString)
		{
			return recordString.StartsWith("PAY") && recordString.Length.Equals(1024);
		}

		private static bool SeForInvoiceRecord(string recordString)
		{
			return recordString.StartsWith("VOI") && recordString.Length.Equals(250);
		}

		private static bool SeForLegalDocumentRecord(string recordString)
		{
			return recordString.StartsWith("LEG") && recordString.Length.Equals(250);
		}

		private static bool SeForTrailerRecord(string recordString)
		{
			return recordString.StartsWith("TRL") && recordString.Length.Equals(100);
		}

		protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var contaCorrente = new ContaCorrente();

			PreencheRecords(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

			return contaCorrente;
		}

		private static void PreencheRecords(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
		{
			var registroPayRecords = BuscaPayRecord(listaDeRegistrosDoArquivoDeRetorno);

			foreach (var retornoPayRecord in registroPayRecords)
			{
				PreenchePayRecord(retornoPayRecord, contaCorrente);
			}
		}

		/// <summary>
		/// Null entries are skipped. CnpjCpf is the beneficiary identification with symbols and
		/// spaces removed, and both account identifications get bank code "007". Every payment
		/// carries the fixed occurrence "00", and the same ValorTotalTransacao fills both the
		/// document value and the payment value.
		/// </summary>
		private static void PreenchePayRecord(PayRecordCbplp1024 retornoPayRecord, ContaCorrente contaCorrente)
		{
			if (retornoPayRecord == null)
				return;

			contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
			{
				Cedente = new EntidadeBancaria { CnpjCpf = retornoPayRecord.IdentificacaoBeneficiario.RemovaSimbolos().RemovaEspacos(), Nome = retornoPayRecord.NomeBeneficiario },
				ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = "007" },
				NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = "007" },
				SeuNumero = retornoPayRecord.SuasReferencias.Trim(),
				DataDePagamento = retornoPayRecord.DataPagamento,
				DataDeVencimento = retornoPayRecord.DataVencimento,
				ValorDoDocumento = retornoPayRecord.ValorTotalTransacao,
				NomeDoFavorecido = retornoPayRecord.NomeBeneficiario,
				AutenticacaoDoPagamento = retornoPayRecord.CodigoTransacao,
				OcorrenciasDeRetorno = new List<string> { "00" },
				ValorDoPagamento = retornoPayRecord.ValorTotalTransacao
			});

			// Set once per PAY record; a file with no PAY records leaves the account's bank code
			// untouched.
			contaCorrente.NumeroDaConta.CodigoDoBanco = "007";
		}

		private static IEnumerable<PayRecordCbplp1024> BuscaPayRecord(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			// Filters by exact runtime type, so only PAY lines pass; ToList materializes the
			// result before the caller iterates.
			return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(PayRecordCbplp1024)).Cast<PayRecordCbplp1024>().ToList();
		}
	}
}
