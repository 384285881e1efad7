/*
 * Reads a bank collection return file in the 240-character layout and turns it into the
 * occurrences of one ContaCorrenteCobranca. The engine built here passes every line to
 * RecordSelector, which picks the record type from fixed positions. The parsed records then go to
 * the conversion step, which groups segment T records by batch, pairs each one with the segment U
 * that follows it, and builds one OcorrenciaCobranca per pair. The ContaCorrenteCobranca from the
 * base class is the shared state: its occurrence list is cleared and refilled on each conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI
{
	public class RetornoBancoBradescoCob240Uni : BaseLeitorDeArquivosCobranca
	{
		public RetornoBancoBradescoCob240Uni()
		{
			LayoutBancario = new BancoBradescoCob240LayoutUni();
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			return new MultiRecordEngine(RecordSelector,

				typeof(BancoBradescoCob240HeaderUni),
				typeof(BancoBradescoCob240HeaderLoteUni),
				typeof(BancoBradescoCob240SegmentoTUni),
				typeof(BancoBradescoCob240SegmentoUUni),
				typeof(BancoBradescoCob240SegmentoYUni),
				typeof(BancoBradescoCob240TrailerLoteUni),
				typeof(BancoBradescoCob240TrailerUni));
		}

		/// <summary>
		/// Rejects any line that doesn't start with 237, then tries the header and trailer types
		/// before the detail segments. A line matching none of them stops the read with an
		/// exception that quotes the line.
		/// </summary>
		private Type RecordSelector(MultiRecordEngine engine, string recordString)
		{
			if (!recordString.StartsWith("237"))
				throw new Exception("Os dados do arquivo não corresponde ao banco [237 - BANCO BRADESCO S.A] selecionado");

			if (ValidaHeadersTrailers(recordString, out var typeHeaderTrailer))
				return typeHeaderTrailer;

			if (ValidaDetalhes(recordString, out var type))
				return type;

			throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
		}

		/// <summary>
		/// The four tests each need a different character at index 7 ("0", "1", "5" or "9"), so at
		/// most one of them can match a given line.
		/// </summary>
		private static bool ValidaHeadersTrailers(string recordString, out Type type)
		{
			if (SeForHeaderDoArquivo(recordString))
			{
				type = typeof(BancoBradescoCob240HeaderUni);
				return true;
			}

			if (SeForHeaderDoLote(recordString))
			{
				type = typeof(BancoBradescoCob240HeaderLoteUni);
				return true;
			}

			if (SeForTrailerDoLote(recordString))
			{
				type = typeof(BancoBradescoCob240TrailerLoteUni);
				return true;
			}

			if (SeForTrailerDoArquivo(recordString))
			{
				type = typeof(BancoBradescoCob240TrailerUni);
				return true;
			}

			type = null;
			return false;
		}

		private static bool ValidaDetalhes(string recordString, out Type type1)
		{
			if (SeForSegmentoT(recordString))
			{
				type1 = typeof(BancoBradescoCob240SegmentoTUni);
				return true;
			}

			if (SeForSegmentoU(recordString))
			{
				type1 = typeof(BancoBradescoCob240SegmentoUUni);
				return true;
			}

			if (SeForSegmentoY(recordString))
			{
				type1 = typeof(BancoBradescoCob240SegmentoYUni);
				return true;
			}

			type1 = null;
			return false;
		}

		private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("237") && recordString.Substring(3, 5).Equals("00000");

		private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("237") && recordString.Substring(7, 2).Equals("1T");
		
		private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("237") && recordString.Substring(7, 1).Equals("5");

		private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("237") && recordString.Substring(3, 5).Equals("99999");

		/// <summary>
		/// Detail segments carry the record type "3" at index 7 and the segment letter at index 13,
		/// so a line shorter than 14 characters makes Substring throw ArgumentOutOfRangeException.
		/// </summary>
		private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("237") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");

		private static bool SeForSegmentoU(string recordString) => recordString.StartsWith("237") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");

		private static bool SeForSegmentoY(string recordString) => recordString.StartsWith("237") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y");

		private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
		{
			// Cleared first because every conversion returns the same ContaCorrenteCobranca;
			// without this, a second read would append to the first read's occurrences.
			ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

			// Only the first file header is used; without one, the date, bank and file name keep
			// whatever values they already had.
			var header = listaDeRegistrosDoArquivoDeExtrato
				.Where(c => c.GetType() == typeof(BancoBradescoCob240HeaderUni))
				.Cast<BancoBradescoCob240HeaderUni>()
				.FirstOrDefault();

			var headerLotes = listaDeRegistrosDoArquivoDeExtrato
				.Where(c => c.GetType() == typeof(BancoBradescoCob240HeaderLoteUni))
				.Cast<BancoBradescoCob240HeaderLoteUni>();

			var segmentoTUni = listaDeRegistrosDoArquivoDeExtrato
				.Where(c => c.GetType() == typeof(BancoBradescoCob240SegmentoTUni))
				.Cast<BancoBradescoCob240SegmentoTUni>()
				.ToList();

			var segmentoUUni = listaDeRegistrosDoArquivoDeExtrato
				.Where(c => c.GetType() == typeof(BancoBradescoCob240SegmentoUUni))
				.Cast<BancoBradescoCob240SegmentoUUni>()
				.ToList();

			if (header != null)
			{
				ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
				ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
				ContaCorrenteCobranca.Banco = header.Banco;
			}

			// Constroi lista de ocorrencias
			var ocorrenciasBancarias =
				new TabelasDoBancoBradescoCob240().OcorrenciaBancarias();

			foreach (var headerLote in headerLotes)
			{
				// T segments are attached to the batch whose header has the same LoteDeServico
				// text, so a T segment whose batch has no header is never read.
				var segmentosT = segmentoTUni.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();

				var count = 0;
				var cont = segmentosT.Count;

				foreach (var segmentoT in segmentosT)
				{

					count++;

					// Progress is reported on every 500th segment of a batch: 1200 segments report
					// at 500 and 1000, and a batch of fewer than 500 reports nothing.
					if (count % 500 == 0)
					{
						var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {count} de {cont}";
						progresso?.Invoke(count, cont, mensagem);
					}

					// The matching U is the one in the same batch whose sequential number is one
					// higher, so T 00007 pairs with U 00008. A T segment without such a U is
					// skipped and yields no occurrence.
					var segmentoU = segmentoUUni
						.FirstOrDefault(u =>
							u.LoteDeServico == segmentoT.LoteDeServico &&
							u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);

					if (segmentoU == null)
						continue;

					var codigosDeMotivosDaOcorrencia = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);

					var ocorrencia =
						ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == segmentoT.Ocorrencia);

					var motivoOcorrencias = new List<MotivoOcorrencia>();

					foreach (var motivo in codigosDeMotivosDaOcorrencia)
					{
						// If the occurrence code isn't in the table, no motivo can match. An
						// unmatched "00" is dropped, while any other unmatched code is kept with
						// an empty description.
						var motivoEncontrado = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

						if (motivoEncontrado == null && motivo == "00")
							continue;

						var motivoOcorrencia = new MotivoOcorrencia
						{
							Codigo = motivoEncontrado?.Codigo ?? motivo,
							Descricao = motivoEncontrado?.Descricao ?? "",
						};

						motivoOcorrencias.Add(motivoOcorrencia);
					}

					var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
					var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

					var creditar = segmentoU.ValorLiquidoCredito;

					// A payment needs a converted credit date other than DateTime.MinValue and a
					// positive net credit. Failing that, an occurrence with status 4 and a
					// positive paid value also counts: a net credit of 0 and a paid value of 150
					// under status 4 give Pagamento true.
					var temCredito = dataCredito != DateTime.MinValue && creditar > 0;

					if (!temCredito && ocorrencia?.StatusTitulo == 4 && segmentoU.ValorPago > 0)
					{
						temCredito = true;
					}

					string nossoNumero = segmentoT.NossoNumero.Trim();

					// Keeps the last 12 characters, so the 15-character "000001234567890" becomes
					// "001234567890".
					if (nossoNumero.Length > 12)
					{
						nossoNumero = nossoNumero.Substring(nossoNumero.Length - 12, 12);
					}
					
					// NumeroControle drops leading zeros and then surrounding spaces, so "000123
					// " becomes "123" and an all-zero value becomes empty, while a null SeuNumero
					// stays null.
					var ocorrenciaCobranca = new OcorrenciaCobranca
					{
						NossoNumero = nossoNumero,
						Banco = segmentoT.Banco,
						DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
						OcorrenciaCodigo = segmentoT.Ocorrencia,
						ValorCredito = creditar,
						Carteira = segmentoT.Carteira,
						Agencia = segmentoT.Agencia,
						ContaBancaria = segmentoT.Conta,
						DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
						MotivosOcorrencia = motivoOcorrencias,
						NumeroControle = segmentoT.SeuNumero?.TrimStart('0').Trim(),
						NumeroDocumento = segmentoT.NumeroDocumento,
						ValorPago = segmentoU.ValorPago,
						ValorMultaPaga = segmentoU.ValorJurosMulta,
						ValorAbatimento = segmentoU.ValorAbatimentos,
						ValorIof = segmentoU.ValorIof,
						ValorTaxaCobranca = segmentoT.ValorTarifas,
						ValorDesconto = segmentoU.ValorDescontos,
						Pagamento = temCredito
					};

					ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
				}
			}
		}

		/// <summary>
		/// Overrides the base conversion step. It returns the same shared instance every time, so
		/// an earlier result changes when another file is converted.
		/// </summary>
		protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
		{
			PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

			return ContaCorrenteCobranca;
		}
	}
}
