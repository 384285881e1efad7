/*
 * Reads a bank 104 (Caixa) CNAB 240 return file and turns it into collection occurrences on the
 * inherited ContaCorrenteCobranca. The FileHelpers multi-record engine calls RecordSelector on
 * each line, which picks a record class from fixed character positions. The parsed records then go
 * to PreencheListaDeRegistro. It copies the file header's data onto the account and, batch by
 * batch, pairs each T segment with the U segment that follows it. Each pair becomes one
 * OcorrenciaCobranca.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240
{
	public class RetornoBancoCaixaCob240 : BaseLeitorDeArquivosCobranca
	{
		public RetornoBancoCaixaCob240()
		{
			LayoutBancario = new BancoCaixaCob240Layout();
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			// The engine can only build the types listed here, so a new record class must be added
			// both here and in the selector methods below.
			return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoCaixaCob240Header),
				typeof(BancoCaixaCob240HeaderLote),
				typeof(BancoCaixaCob240SegmentoT),
				typeof(BancoCaixaCob240SegmentoU),
				typeof(BancoCaixaCob240SegmentoY1),
				typeof(BancoCaixaCob240SegmentoY3),
				typeof(BancoCaixaCob240SegmentoY52),
				typeof(BancoCaixaCob240SegmentoY53),
				typeof(BancoCaixaCob240TrailerLote),
				typeof(BancoCaixaCob240Trailer));
		}

		private Type RecordSelector(MultiRecordEngine engine, string recordString)
		{
			// A line from any other bank aborts the whole read with an exception instead of being
			// skipped.
			if (!recordString.StartsWith("104"))
				throw new Exception("Os dados do arquivo não corresponde ao banco [104 - CAIXA ECONOMICA FEDERAL] selecionado");

			// Header and trailer checks run before the detail checks, and within each group the
			// first match wins.
			if (ValidaHeadersTrailers(recordString, out var type))
				return type;

			if (ValidaDetalhes(recordString, out var type1))
				return type1;

			// The full text of the unmatched line goes into the message so the faulty record can
			// be found.
			throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
		}

		private static bool ValidaHeadersTrailers(string recordString, out Type type)
		{
			if (SeForHeaderDoArquivo(recordString))
			{
				type = typeof(BancoCaixaCob240Header);
				return true;
			}

			if (SeForHeaderDoLote(recordString))
			{
				type = typeof(BancoCaixaCob240HeaderLote);
				return true;
			}

			if (SeForTrailerDoLote(recordString))
			{
				type = typeof(BancoCaixaCob240TrailerLote);
				return true;
			}

			if (SeForTrailerDoArquivo(recordString))
			{
				type = typeof(BancoCaixaCob240Trailer);
				return true;
			}

			type = null;
			return false;
		}

		private static bool ValidaDetalhes(string recordString, out Type type1)
		{
			if (SeForSegmentoT(recordString))
			{
				type1 = typeof(BancoCaixaCob240SegmentoT);
				return true;
			}

			if (SeForSegmentoU(recordString))
			{
				type1 = typeof(BancoCaixaCob240SegmentoU);
				return true;
			}

			if (SeForSegmentoY(recordString, "01"))
			{
				type1 = typeof(BancoCaixaCob240SegmentoY1);
				return true;
			}

			if (SeForSegmentoY(recordString, "03"))
			{
				type1 = typeof(BancoCaixaCob240SegmentoY3);
				return true;
			}

			// Y segments with option code "65" are parsed with the Y3 record layout.
			if (SeForSegmentoY65(recordString))
			{
				type1 = typeof(BancoCaixaCob240SegmentoY3);
				return true;
			}

			if (SeForSegmentoY52(recordString) || SeForSegmentoY65(recordString))
			{
				type1 = typeof(BancoCaixaCob240SegmentoY52);
				return true;
			}

			if (SeForSegmentoY53(recordString))
			{
				type1 = typeof(BancoCaixaCob240SegmentoY53);
				return true;
			}

			type1 = null;
			return false;
		}

		/// <summary>
		/// The checks read fixed positions: 0–2 are the bank code, 3–6 the batch, 7 the record
		/// type, 13 the segment letter and 17–18 the Y option code. A line too short for a
		/// Substring range makes Substring throw ArgumentOutOfRangeException rather than return
		/// false.
		/// </summary>
		private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("104") && recordString.Substring(3, 5).Equals("00000");
		private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("104") && recordString.Substring(7, 2).Equals("1T");
		/// <summary>
		/// Any record whose type character is "5" matches, so this must stay after the file header
		/// check, whose position 7 is "0".
		/// </summary>
		private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("104") && recordString.Substring(7, 1).Equals("5");
		private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("104") && recordString.Substring(3, 5).Equals("99999");
		private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("104") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");
		private static bool SeForSegmentoU(string recordString) => recordString.StartsWith("104") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");
		private static bool SeForSegmentoY(string recordString, string codigo) => recordString.StartsWith("104") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals(codigo);
		private static bool SeForSegmentoY52(string recordString) => SeForSegmentoY(recordString, "52");
		private static bool SeForSegmentoY53(string recordString) => SeForSegmentoY(recordString, "53");
		private static bool SeForSegmentoY65(string recordString) => SeForSegmentoY(recordString, "65");

		private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
		{
			// Clearing first means repeated conversions on the same instance don't pile up
			// occurrences.
			ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
			// Only the first file header is used; without one, the account's date, name and bank
			// keep their earlier values.
			var header = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoCaixaCob240Header)).Cast<BancoCaixaCob240Header>().FirstOrDefault();
			var headerlotes = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoCaixaCob240HeaderLote)).Cast<BancoCaixaCob240HeaderLote>();
			var listaDeDetalhesT = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoCaixaCob240SegmentoT)).Cast<BancoCaixaCob240SegmentoT>().ToList();
			var listaDeDetalhesU = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoCaixaCob240SegmentoU)).Cast<BancoCaixaCob240SegmentoU>().ToList();

			if (header != null)
			{
				ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
				// Only the file name is kept and any directory part is dropped.
				ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
				ContaCorrenteCobranca.Banco = header.Banco;
			}

			var ocorrenciaBancarias = new TabelasDoBancoCaixaCnab240().OcorrenciaBancarias();
			foreach (var headerLote in headerlotes)
			{
				// T segments are processed per batch header, so a T segment whose batch has no
				// header is never turned into an occurrence.
				var detalhesT = listaDeDetalhesT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();

				var contador = 0;
				var total = detalhesT.Count;
				foreach (var segmentoT in detalhesT)
				{
					contador++;
					// The counter restarts for each batch, so a batch with fewer than 500 T
					// segments reports no progress at all.
					if (contador % 500 == 0)
					{
						var texto = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {total}";
						progresso?.Invoke(contador, total, texto);
					}

					// The matching U is the one in the same batch whose sequence is one higher;
					// for example, T sequence "00004" pairs with U sequence 5. A T with no such U
					// is skipped silently.
					var segmentoU = listaDeDetalhesU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);
					if (segmentoU == null)
						continue;

					// The reason field is split into two-character codes that are looked up in the
					// table of the occurrence's movement code.
					var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
					var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);

					var motivosOcorrencia = new List<MotivoOcorrencia>();
					foreach (var motivo in motivos)
					{
						var motivoEncontrado = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
						// An unknown "00" is treated as empty padding and dropped. Any other
						// unknown code is kept with an empty description, and so is every code
						// when the movement code itself isn't in the table.
						if (motivoEncontrado == null && motivo == "00")
							continue;

						var motivoOcorrencia = new MotivoOcorrencia
						{
							Codigo = motivoEncontrado?.Codigo ?? motivo,
							Descricao = motivoEncontrado?.Descricao ?? ""
						};
						motivosOcorrencia.Add(motivoOcorrencia);
					}

					var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
					var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");
					BancoCaixaCob240SegmentoU u = segmentoU;
					// It counts as a payment only when the credit date isn't DateTime.MinValue and
					// the net credit is above zero.
					var pagamento = (dataCredito != DateTime.MinValue) && (u.ValorLiquidoCredito > 0M);
					// NumeroControle drops leading zeros and surrounding spaces, so "000123 "
					// becomes "123". ValorPago falls back to the title value when the U segment
					// reports zero paid.
					var item = new OcorrenciaCobranca
					{
						NossoNumero = segmentoT.NossoNumero,
						Banco = segmentoT.Banco,
						DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
						OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
						ValorCredito = segmentoU.ValorLiquidoCredito,
						Carteira = segmentoT.CodigoCarteira,
						ContaBancaria = segmentoT.CodigoConvenio,
						DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
						MotivosOcorrencia = motivosOcorrencia,
						NumeroControle = segmentoT.UsoEmpresa?.TrimStart('0').Trim(),
						NumeroDocumento = segmentoT.NumeroDocumento,
						ValorPago = segmentoU.ValorPago == 0 ? segmentoT.ValorDoTitulo : segmentoU.ValorPago,
						ValorMultaPaga = segmentoU.ValorJurosMulta,
						ValorAbatimento = segmentoU.ValorAbatimentos,
						ValorIof = segmentoU.ValorIof,
						ValorTaxaCobranca = segmentoT.ValorTarifas,
						ValorDesconto = segmentoU.ValorDescontos,
						Pagamento = pagamento,
					};
					ContaCorrenteCobranca.OcorrenciasCobranca.Add(item);
				}
			}
		}

		protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
		{
			// The returned object is the same shared instance that the fill step just rebuilt, not
			// a new one.
			PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
			return ContaCorrenteCobranca;
		}
	}
}
