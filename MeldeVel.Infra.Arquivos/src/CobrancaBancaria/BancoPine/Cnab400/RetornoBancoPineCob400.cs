/*
 * Reads a Banco Pine Cnab400 return file into the inherited ContaCorrenteCobranca. A FileHelpers
 * MultiRecordEngine calls RecordSelector on each line to choose a header, detail or trailer record
 * type from its leading characters, and throws on a line matching none. The parsed records then go
 * to PreencheListaDeRegistro, which takes file data from the first header and turns each detail
 * into an OcorrenciaCobranca. Reason codes and descriptions come from the Banco Pine occurrence
 * table.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400
{
	public class RetornoBancoPineCob400 : BaseLeitorDeArquivosCobranca
	{
		public RetornoBancoPineCob400()
		{
			LayoutBancario = new BancoPineCob400Layout();
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			return new MultiRecordEngine(RecordSelector, typeof(BancoPineCob400HeaderRetorno),
				typeof(BancoPineCob400Detalhe1Retorno),
				typeof(BancoPineCob400TrailerRetorno));
		}

		/// <summary>
		/// Header and trailer tests run before the detail test. An unrecognised line stops the
		/// whole read with an exception instead of being skipped.
		/// </summary>
		private Type RecordSelector(MultiRecordEngine engine, string recordString)
		{
			if (ValidaHeadersTrailers(recordString, out var type)) return type;
			if (ValidaDetalhes(recordString, out type)) return type;

			throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
		}

		private static bool ValidaHeadersTrailers(string recordString, out Type type)
		{
			if (SeForHeaderDoArquivo(recordString))
			{
				type = typeof(BancoPineCob400HeaderRetorno);
				return true;
			}

			if (SeForTrailerDoArquivo(recordString))
			{
				type = typeof(BancoPineCob400TrailerRetorno);
				return true;
			}

			type = null;
			return false;
		}

		private static bool ValidaDetalhes(string recordString, out Type type)
		{
			if (SeForDetalhe1(recordString))
			{
				type = typeof(BancoPineCob400Detalhe1Retorno);
				return true;
			}

			type = null;
			return false;
		}

		protected override IEnumerable CrieListaDeRegistros()
		{
			throw new NotImplementedException();
		}

		private static bool SeForHeaderDoArquivo(string recordString)
		{
			// A line is a header only if it starts with "0", the integer value of
			// EnumTipoDeArquivo.Retorno and "RETORNO", and holds "643" at index 76. Substring runs
			// only after the prefix matches, and it throws if such a line is shorter than 79
			// characters.
			return recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") &&
				   recordString.Substring(76, 3).Equals("643");
		}

		private static bool SeForTrailerDoArquivo(string recordString)
		{
			// A trailer starts with "9" plus the Retorno value and holds "643" at index 4, so it
			// needs at least 7 characters once the prefix matches.
			return recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}") &&
				   recordString.Substring(4, 3).Equals("643");
		}

		private static bool SeForDetalhe1(string recordString)
		{
			// Only lines starting with "101" or "102" count as detail records.
			return recordString.StartsWith("101") || recordString.StartsWith("102");
		}

		private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
		{
			// Clearing first stops a reused reader from adding this file's occurrences to those of
			// an earlier file.
			ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
			// Only the first header is used. Without one, the date, name and bank fields keep
			// their earlier values, and each occurrence takes its Banco from
			// ContaCorrenteCobranca.
			var resultado =
				listaDeRegistrosDoArquivoDeExtrato
					.Where(c => c.GetType() == typeof(BancoPineCob400HeaderRetorno))
					.Cast<BancoPineCob400HeaderRetorno>().FirstOrDefault();
			var ocorrenciaDoChorinho =
				listaDeRegistrosDoArquivoDeExtrato
					.Where(c => c.GetType() == typeof(BancoPineCob400Detalhe1Retorno))
					.Cast<BancoPineCob400Detalhe1Retorno>().ToList();
			if (resultado != null)
			{
				ContaCorrenteCobranca.DataDoArquivo = resultado.DataGeracao;
				// Cuts any directory off the stored name, so "C:\in\ret.txt" becomes "ret.txt".
				ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
				ContaCorrenteCobranca.Banco = resultado.Banco;
			}

			var ocorrenciasBancariasDoBancoPine = new TabelasDoBancoPineCob400().OcorrenciaBancarias();
			var num = 0;
			var count = ocorrenciaDoChorinho.Count;
			foreach (var detalhe1Retorno in ocorrenciaDoChorinho)
			{
				num++;
				// Progress is reported only at every 500th detail. With 1200 details it fires at
				// 500 and 1000, and with fewer than 500 it never fires.
				if (num % 500 == 0)
					progresso?.Invoke(num, count,
						$"Realizando a leitura do arquivo, ocorrências lidas {num} de {count}");
				var codigosDosMotivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
				var ocorrenciaBancaria =
					ocorrenciasBancariasDoBancoPine.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
				var motivosOcorrencia = new List<MotivoOcorrencia>();
				foreach (var motivo in codigosDosMotivos)
				{
					var ocorrenciaBancariaMotivo =
						ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
					// An "00" code with no table entry is dropped. Any other unmatched code is
					// kept with an empty description.
					if (ocorrenciaBancariaMotivo == null && motivo == "00")
						continue;
					var motivoOcorrencia = new MotivoOcorrencia
					{
						Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
						Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
					};
					motivosOcorrencia.Add(motivoOcorrencia);
				}

				var dateTime =
					detalhe1Retorno
						.DataCredito
						.ConverteStringParaData("ddMMyy");
				var ocorr = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
				// A detail is marked paid when the credit date does not parse to DateTime.MinValue
				// and ValorPago is positive. When the occurrence's status is Baixado and an amount
				// was paid, DataOcorrencia becomes the credit date instead.
				var pago = dateTime != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;
				if (!pago && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() &&
					detalhe1Retorno.ValorPago > 0)
				{
					dateTime = detalhe1Retorno.DataOcorrencia;
					pago = true;
				}

				// Abatement, IOF and fee stay zero. Only interest can get a value, and only for
				// carteira "00" or "GF".
				var valorJurosPago = 0.0M;
				var valorAbatimento = 0.0M;
				var valorIof = 0.0M;
				var valorTaxaCobranca = 0.0M;
				var contaBancaria = detalhe1Retorno.TipoCarteira?.Trim();
				var carteirasComJuros = new List<string> { "00", "GF" };
				if (carteirasComJuros.Contains(detalhe1Retorno.TipoCarteira))
					valorJurosPago = detalhe1Retorno.ValorJurosEMulta;

				// ValorCredito takes the detail's ValorPago and ValorPago takes ValorDoTitulo.
				// NumeroControle drops leading zeros and spaces, so "000123 " becomes "123".
				var ocorrenciaCobranca = new OcorrenciaCobranca
				{
					NossoNumero = detalhe1Retorno.NossoNumero,
					Banco = resultado?.Banco ?? ContaCorrenteCobranca.Banco,
					ContaBancaria = contaBancaria,
					DataCredito = dateTime.ConverteDataParaString("dd/MM/yyyy"),
					OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
					ValorCredito = detalhe1Retorno.ValorPago,
					Carteira = detalhe1Retorno.CodigoCarteira,
					Agencia = detalhe1Retorno.AgenciaCobradora,
					DataOcorrencia = ocorr,
					MotivosOcorrencia = motivosOcorrencia,
					NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
					NumeroDocumento = detalhe1Retorno.NumeroDocumento,
					ValorPago = detalhe1Retorno.ValorDoTitulo,
					ValorAbatimento = valorAbatimento,
					ValorJurosPago = valorJurosPago,
					ValorIof = valorIof,
					ValorTaxaCobranca = valorTaxaCobranca,
					ValorDesconto = detalhe1Retorno.ValorDesconto,
					Pagamento = pago
				};
				ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
			}
		}

		/// <summary>
		/// Returns the same inherited instance that PreencheListaDeRegistro filled.
		/// </summary>
		protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
			object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
		{
			PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
			return ContaCorrenteCobranca;
        }
    }
}
