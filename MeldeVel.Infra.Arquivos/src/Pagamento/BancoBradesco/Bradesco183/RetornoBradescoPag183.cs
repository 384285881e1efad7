/*
 * Reads a return payment file and turns its parsed records into a ContaCorrente. The base reader
 * gets a MultiRecordEngine whose selector maps a first character of "0" to the header, "1" to a
 * detail and "9" to the trailer, and rejects any other line. Conversion first finds the single
 * header and trailer and fills the account data from the header. It then adds one payment per
 * detail, each dated with the header's settlement date, and appends one more entry holding the
 * trailer's record count.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Bradesco183
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Bancos;
	using Bradesco183.Registros;
	using Bradesco183.Registros.Retorno;
	using FileHelpers;
	using Tipos.Extensoes;

	public class RetornoBradescoPag183 : BaseLeitorDeArquivosDeRetorno
	{
		public RetornoBradescoPag183()
		{
			LayoutBancario = new BancoBradesco183Layout();
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
				typeof(BancoBradesco183HeaderRetorno),
				typeof(BancoBradesco183Registro1Retorno),
				typeof(BancoBradesco183TrailerRetorno)
			);
		}

		/// <summary>
		/// FileHelpers calls this for each line. The three checks cannot overlap, because each
		/// tests a different first character. An empty line, or one starting with any other
		/// character such as "5", matches none of them and stops the read with an exception that
		/// quotes the line.
		/// </summary>
		private Type RecordSelector(MultiRecordEngine engine, string recordString)
		{
			Type recordSelector;

#pragma warning disable IDE0078 // Use pattern matching
			if (ValidaHeaders(recordString, out recordSelector)) return recordSelector;
			if (ValidaDetalhes(recordString, out recordSelector)) return recordSelector;
			if (ValidaTraillers(recordString, out recordSelector)) return recordSelector;
#pragma warning restore IDE0078 // Use pattern matching

			throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
				$"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
		}

		private static bool ValidaHeaders(string recordString, out Type type)
		{
			if (!SeForHeaderDoArquivo(recordString))
			{
				type = null;
				return false;
			}

			type = typeof(BancoBradesco183HeaderRetorno);
			return true;
		}

		private static bool ValidaDetalhes(string recordString, out Type type1)
		{
			if (!SeForDetalheDoArquivo(recordString))
			{
				type1 = null;
				return false;
			}

			type1 = typeof(BancoBradesco183Registro1Retorno);
			return true;
		}

		private static bool ValidaTraillers(string recordString, out Type recordSelector1)
		{
			if (!SeForTraillerDoArquivo(recordString))
			{
				recordSelector1 = null;
				return false;
			}

			recordSelector1 = typeof(BancoBradesco183TrailerRetorno);
			return true;
		}

		private static bool SeForHeaderDoArquivo(string recordString)
		{
			return recordString.StartsWith("0");
		}

		private static bool SeForDetalheDoArquivo(string recordString)
		{
			return recordString.StartsWith("1");
		}

		private static bool SeForTraillerDoArquivo(string recordString)
		{
			return recordString.StartsWith("9");
		}
		
		/// <summary>
		/// Order matters: header first, then details, then the trailer entry. For example, a file
		/// with one header, three details and a trailer yields four entries in the payment list,
		/// and only the last one carries the record count.
		/// </summary>
		protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var contaCorrente = new ContaCorrente();

			var csvHeaderDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

			var trailerDoArquivo = BuscaTrailerDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

			PreencheHeader(csvHeaderDoArquivo, contaCorrente);

			PreencheDetalhes(listaDeRegistrosDoArquivoDeRetorno, contaCorrente, csvHeaderDoArquivo);

			PreencheTrailer(trailerDoArquivo, contaCorrente);

			return contaCorrente;
		}

		private static void PreencheHeader(BancoBradesco183HeaderRetorno csvHeaderDoArquivo, ContaCorrente contaCorrente)
		{
			// A file without a header leaves the remittance number and date unset.
			if (csvHeaderDoArquivo == null) return;

			contaCorrente.NumeroDaConta.CodigoDoBanco = "237";
			contaCorrente.NumeroDaRemessa = csvHeaderDoArquivo.NumeroSequencialDaRemessa;
			// The 10-character field matches the 10-character pattern dd.MM.yyyy passed to the
			// conversion.
			contaCorrente.DataEHoraDaRemessa = csvHeaderDoArquivo.DataDeEnvio.ConverteStringParaData("dd.MM.yyyy");
		}

		private static void PreencheDetalhes(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente, BancoBradesco183HeaderRetorno header)
		{
			var csvRegistros1 = BuscaDetalhe(listaDeRegistrosDoArquivoDeRetorno);

			foreach (var d in csvRegistros1)
			{
				PreencheDetalhe(d, contaCorrente, header);
			}
		}

		private static void PreencheDetalhe(BancoBradesco183Registro1Retorno retornoDeDetalhe, ContaCorrente contaCorrente, BancoBradesco183HeaderRetorno header)
		{
			if (retornoDeDetalhe == null) return;

			// Every detail becomes a payment at bank "237" whose payment date comes from the
			// header, not from the detail line. Both the cedent's CNPJ/CPF and SeuNumero take the
			// detail's CpfCnpj field.
			contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
			{
				Cedente = new EntidadeBancaria
				{
					CnpjCpf = retornoDeDetalhe.CpfCnpj
				},
				NumeroDaConta = new IdentificacaoDaContaCorrente
				{
					NumeroDaConta = retornoDeDetalhe.Conta,
					NumeroDaAgencia = retornoDeDetalhe.Agencia,
					CodigoDoBanco = "237"
				},
				ValorDoPagamento = retornoDeDetalhe.ValorDoTitulo,
				SeuNumero = retornoDeDetalhe.CpfCnpj,
				ValorDoDocumento = retornoDeDetalhe.ValorDoTitulo,
				FinalidadeDocTedTransferenciaPorBanco = retornoDeDetalhe.CodigoIspb,
				OcorrenciasDeRetorno = new List<string> { "00" },
				DataDePagamento = header.DataDeLiquidacao.ConverteStringParaData("dd.MM.yyyy")
			});
		}

		private static void PreencheTrailer(BancoBradesco183TrailerRetorno retornoDoArquivo, ContaCorrente contaCorrente)
		{
			if (retornoDoArquivo == null) return;

			// This entry carries only the trailer's record count in ValorOutrasEntidade and is
			// added after all detail payments.
			contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
			{
				ValorOutrasEntidade = retornoDoArquivo.QuantidadeDeRegistros
			});
		}

		static BancoBradesco183HeaderRetorno BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			// Matches the exact runtime type. SingleOrDefault gives null when the file has no
			// header and throws InvalidOperationException when it has more than one.
			return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoBradesco183HeaderRetorno)).Cast<BancoBradesco183HeaderRetorno>().SingleOrDefault();
		}

		static IEnumerable<BancoBradesco183Registro1Retorno> BuscaDetalhe(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			// Keeps the details in file order and builds the list once, before any payments are
			// added.
			return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoBradesco183Registro1Retorno)).Cast<BancoBradesco183Registro1Retorno>().ToList();
		}

		static BancoBradesco183TrailerRetorno BuscaTrailerDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoBradesco183TrailerRetorno)).Cast<BancoBradesco183TrailerRetorno>().SingleOrDefault();
		}
    }
}
