/*
 * Reads a fixed-width return file into ContaCorrenteCobranca. The engine built here sends each
 * line through RecordSelector, which classifies it as header, trailer or detail by its leading
 * characters and by the text "745" at a fixed position, and rejects any other line with an
 * exception. The conversion step takes the parsed record array and uses the first header for
 * file-level data. Each detail record becomes one OcorrenciaCobranca, with reason codes described
 * from the occurrence tables. ContaCorrenteCobranca is inherited state, cleared and refilled on
 * each conversion.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400
{
	public class RetornoBancoCitibankCob400 : BaseLeitorDeArquivosCobranca
	{
		public RetornoBancoCitibankCob400()
		{
			LayoutBancario = new BancoCitibankCob400Layout();
		}

		protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
		{
			PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
			return ContaCorrenteCobranca;
		}

		/// <summary>
		/// Builds the occurrence list from the parsed records, reporting progress every 500
		/// details.
		/// </summary>
		private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
		{
			// Clearing first keeps a second conversion from appending to the previous file's
			// occurrences.
			ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
			// Exact type comparison picks only the first header, and trailers are ignored here.
			var header = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoCitibankCob400HeaderRetorno))
				.Cast<BancoCitibankCob400HeaderRetorno>().FirstOrDefault();

			var registros = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoCitibankCob400Detalhe1Retorno))
				.Cast<BancoCitibankCob400Detalhe1Retorno>()
				.ToList();

			if (header != null)
			{
				ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao.ConverteStringParaData("ddMMyy");
				// Keeps only the part after the last directory separator of the name already
				// stored.
				ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
				ContaCorrenteCobranca.Banco = header.CodigoDoBanco;
			}

			int quantidadeDeRegistrosLido = 0;
			int totalDeRegistros = registros.Count();
			var tabelasDoCitibank = new TabelasDoBancoCitibankCbo();
			var cobrancasBancarias = tabelasDoCitibank.OcorrenciaBancarias();
			// When the header step leaves the date at DateTime.MinValue, the earliest detail
			// occurrence date is used instead. With no detail records, Min throws
			// InvalidOperationException.
			if (ContaCorrenteCobranca.DataDoArquivo == DateTime.MinValue)
				ContaCorrenteCobranca.DataDoArquivo = registros.Min(x => x.DataOcorrencia.ConverteStringParaData("ddMMyy"));

			foreach (var detalhe1Retorno in registros)
			{
				quantidadeDeRegistrosLido++;
				// Reports at 500, 1000 and so on, so a file with 499 details never reports
				// progress.
				if (quantidadeDeRegistrosLido % 500 == 0)
				{
					var msg = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}",
						quantidadeDeRegistrosLido, totalDeRegistros);

					progresso?.Invoke(quantidadeDeRegistrosLido, totalDeRegistros, msg);
				}

				var motivosOcorrencia = detalhe1Retorno.MotivoRejeicao;
				// Each piece returned is treated as one reason code and looked up in the table of
				// the matching occurrence code; when that code is missing from the table, every
				// reason keeps an empty description.
				var motivos = motivosOcorrencia.ListaDeStringsPorGroupDe(2);
				var ocorrenciaBancaria = cobrancasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoOcorrencia);

				var motivoOcorrenciaRetorno = new System.Collections.Generic.List<MotivoOcorrencia>();
				foreach (var motivo in motivos)
				{
					OcorrenciaBancariaMotivo ocorrenciaBancariaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
					// Code "00" is skipped only when it is not in the table. Unknown codes are
					// still kept, with an empty description.
					if (ocorrenciaBancariaMotivo == null && motivo == "00") continue;
					var motivoOcorrencia = new MotivoOcorrencia
					{
						Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
						Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
					};
					motivoOcorrenciaRetorno.Add(motivoOcorrencia);
				}

				var dataCred = detalhe1Retorno.DataCretido.ConverteStringParaData("ddMMyy");
				// A record counts as a payment only with a credit date other than
				// DateTime.MinValue and a positive paid amount.
				var pagamento = dataCred != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;
				var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteStringParaData("ddMMyy");
				// ValorPago falls back to the face value when nothing was paid, but ValorCredito
				// keeps the raw paid amount. For example, paid 0 with a face value of 150.00 gives
				// ValorPago 150.00, ValorCredito 0 and Pagamento false. NumeroControle loses
				// leading zeros before being trimmed, so "000123  " becomes "123", while "  00123"
				// only becomes "00123".
				var ocorrencia = new OcorrenciaCobranca
				{
					NossoNumero = detalhe1Retorno.NossoNumero,
					Banco = detalhe1Retorno.BancoCobranca,
					DataCredito = dataCred.ConverteDataParaString("dd/MM/yyyy"),
					OcorrenciaCodigo = detalhe1Retorno.CodigoOcorrencia,
					ValorCredito = detalhe1Retorno.ValorPago,
					Carteira = detalhe1Retorno.CodigoCarteira,
					DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
					MotivosOcorrencia = motivoOcorrenciaRetorno,
					NumeroControle = detalhe1Retorno.NumeroControle?.TrimStart('0').Trim(),
					NumeroDocumento = detalhe1Retorno.NumeroDoDocumento,
					ValorPago = detalhe1Retorno.ValorPago == 0 ? detalhe1Retorno.ValorDoTitulo : detalhe1Retorno.ValorPago,
					ValorAbatimento = detalhe1Retorno.ValorAbatimento,
					ValorIof = detalhe1Retorno.ValorIof,
					ValorTaxaCobranca = detalhe1Retorno.ValorDespesasCobranca,
					ValorDesconto = detalhe1Retorno.ValorDesconto,
					ValorJurosPago = detalhe1Retorno.ValorJuros,
					Pagamento = pagamento
				};


				ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
			}
		}

		/// <summary>
		/// RecordSelector must return one of the three types registered here, since these are the
		/// only types the engine knows.
		/// </summary>
		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			var engine = new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
				typeof(BancoCitibankCob400Detalhe1Retorno), typeof(BancoCitibankCob400HeaderRetorno), typeof(BancoCitibankCob400TrailerRetorno)
			);
			return engine;
		}

		/// <summary>
		/// Header and trailer checks run before the detail check, so a line matching both is read
		/// as a header or trailer.
		/// </summary>
		private Type RecordSelector(MultiRecordEngine engine, string recordString)
		{
			if (ValidaHeadersTrailers(recordString, out var type1)) return type1;
			if (ValidaDetalhes(recordString, out var type2)) return type2;
			throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
		}

		private bool ValidaDetalhes(string recordString, out Type type2)
		{
			if (SeForDetalhe1(recordString))
			{
				type2 = typeof(BancoCitibankCob400Detalhe1Retorno);
				return true;
			}

			type2 = null;
			return false;
		}

		private static bool SeForDetalhe1(string recordString)
		{
			// Columns 1 and 2 must read "01" or "02" and columns 165 to 167 must read "745". A
			// line shorter than 168 characters makes Substring throw.
			return (recordString.Substring(1, 2).StartsWith("01") ||
			        recordString.Substring(1, 2).StartsWith("02"))
			       && recordString.Substring(165, 3).StartsWith("745");
		}

		private bool ValidaHeadersTrailers(string recordString, out Type type1)
		{
			try
			{
				if (SeForHeaderDoArquivo(recordString))
				{
					type1 = typeof(BancoCitibankCob400HeaderRetorno);
					return true;
				}

				if (SeForTrailerDoArquivo(recordString))
				{
					type1 = typeof(BancoCitibankCob400TrailerRetorno);
					return true;
				}

				type1 = null;
				return false;
			}
			catch (Exception e)
			{
				// The exception is written to the console and then rethrown, so a line too short
				// for Substring still stops the read.
				Console.WriteLine(e);
				throw;
			}
		}

		private bool SeForTrailerDoArquivo(string recordString)
		{
			// Substring is reached only for lines starting with "9", and such a line must be at
			// least 7 characters long.
			return recordString.StartsWith("9") && recordString.Substring(4, 3).Equals("745");
		}

		private bool SeForHeaderDoArquivo(string recordString)
		{
			// Substring is reached only for lines starting with "0", and such a line must be at
			// least 79 characters long.
			return recordString.StartsWith("0") && recordString.Substring(76, 3).Equals("745");
		}
	}
}
