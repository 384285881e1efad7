/*
 * Reads a CNAB 400 return file into the inherited ContaCorrenteCobranca, producing one
 * OcorrenciaCobranca per type-1 detail line. The MultiRecordEngine created here picks the record
 * type of each line from its leading characters: header, type-1 detail or trailer. The parsed
 * records then reach ConvertaListaDeRegistrosEmOcorrenciaCobranca, which rebuilds the occurrence
 * list. For each detail it looks up the occurrence and motive codes in TabelasDoBancoItau and
 * decides whether the detail counts as a payment. It then copies the values across.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI
{
	public class RetornoBancoItauCob400LsInt : BaseLeitorDeArquivosCobranca
	{
		public RetornoBancoItauCob400LsInt()
		{
			// The layout is assigned to the inherited LayoutBancario as soon as the instance is
			// constructed.
			LayoutBancario = new BancoItauCob400LayoutLsInt();
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			// Only these three record types are registered, so only header, type-1 detail and
			// trailer lines can be parsed.
			return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
				typeof(BancoItauCob400HeaderRetornoLsInt),
				typeof(BancoItauCob400Detalhe1RetornoLsInt),
				typeof(BancoItauCob400TrailerRetornoLsInt));
		}

		/// <summary>
		/// Checks header and trailer first, then the type-1 detail. A line that matches none, such
		/// as one starting with "2", throws instead of returning null.
		/// </summary>
		Type RecordSelector(MultiRecordEngine engine, string recordString)
		{
			Type type;

			if (ValidaHeadersTrailers(recordString, out type))
				return type;
			Type type1;

			if (ValidaDetalhes(recordString, out type1))
				return type1;

			throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
		}

		private static bool ValidaDetalhes(string recordString, out Type type1)
		{
			if (SeForDetalhe1(recordString))
			{
				type1 = typeof(BancoItauCob400Detalhe1RetornoLsInt);
				return true;
			}

			type1 = null;
			return false;
		}

		private static bool ValidaHeadersTrailers(string recordString, out Type type)
		{
			if (SeForHeaderDoArquivo(recordString))
			{
				type = typeof(BancoItauCob400HeaderRetornoLsInt);
				return true;
			}

			if (SeForTrailerDoArquivo(recordString))
			{
				type = typeof(BancoItauCob400TrailerRetornoLsInt);
				return true;
			}

			type = null;
			return false;
		}

		/// <summary>
		/// A header must begin with "0", then the integer value of EnumTipoDeArquivo.Retorno, then
		/// RETORNO. A line starting with "0" without this full prefix is not recognized and throws.
		/// </summary>
		private static bool SeForHeaderDoArquivo(string recordString) =>
			recordString.StartsWith("0" + EnumTipoDeArquivo.Retorno.To<int>() + "RETORNO");

		/// <summary>
		/// The trailer and detail checks look only at the first character of the line.
		/// </summary>
		private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

		private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("1");

		private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
		{
			// The occurrence list lives on the shared ContaCorrenteCobranca. Clearing it first
			// keeps a second read on the same instance from appending to the first read's list.
			ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
			var header =
				listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400HeaderRetornoLsInt)).Cast<BancoItauCob400HeaderRetornoLsInt>()
					.FirstOrDefault();

			// Trailer records are parsed but not used anywhere below.
			var registrosDetalhe1 =
				listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400Detalhe1RetornoLsInt)).Cast<BancoItauCob400Detalhe1RetornoLsInt>()
					.ToList();

			// The header only matters as a presence check. When it exists, the stored file name
			// loses its directory part and the bank code is set. Without a header, both values
			// stay as they were.
			if (header != null)
			{
				ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
				ContaCorrenteCobranca.Banco = "341";
			}

			var bancos = new TabelasDoBancoItau();
			var ocorrencias = bancos.OcorrenciaBancarias();
			var contador = 0;
			var total = registrosDetalhe1.Count;
			foreach (var detalhe1Retorno in registrosDetalhe1)
			{
				contador++;
				// Progress is reported only on every 500th detail. With 1,200 details, calls
				// happen at 500 and 1,000 and none at the end. With fewer than 500 details there
				// is no call at all.
				if (contador % 500 == 0)
					progresso?.Invoke(contador, total, $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {total}");
				var listaDeMotivos = detalhe1Retorno.MotivoRejeicoes.ListaDeStringsPorGroupDe(2);
				var ocoBancaria =
					ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.IdentificacaoOcorrencia);
				var motivoRetornos = new List<MotivoOcorrencia>();
				foreach (var motivo in listaDeMotivos)
				{
					var ret =
						ocoBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
					// An unknown "00" means no motive and is dropped. Any other unknown code is
					// kept with an empty description. This includes every code when the occurrence
					// code is missing from the table.
					if (ret == null && motivo == "00") continue;
					var m = new MotivoOcorrencia
					{
						Codigo = ret?.Codigo ?? motivo,
						Descricao = ret?.Descricao ?? ""
					};
					motivoRetornos.Add(m);
				}

				var dataPagamento = detalhe1Retorno.DataPagamento.ConverteStringParaData("ddMMyy");
				var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteStringParaData("ddMMyy");
				// && binds before ||. So a payment is either a converted payment date together
				// with a positive principal, or an occurrence whose table status is 4, whatever
				// the dates are.
				var pagamento = dataPagamento != DateTime.MinValue && detalhe1Retorno.ValorPrincipal > 0 ||
								ocoBancaria?.StatusTitulo == 4;
				// Only the status-4 branch can reach this with no payment date. For example, if
				// DataPagamento converts to DateTime.MinValue and the status is 4, DataCredito
				// takes the occurrence date.
				if (dataPagamento == DateTime.MinValue && pagamento) // situação de liquidação
					dataPagamento = detalhe1Retorno.DataOcorrencia.ConverteStringParaData("ddMMyy");

				// ValorCredito comes from ValorPrincipal while ValorPago comes from ValorTitulo.
				// NumeroControle stays null when ControleEmpresa is null.
				var ocorrencia = new OcorrenciaCobranca{
					Banco = "341",
					DataCredito = dataPagamento.ConverteDataParaString("dd/MM/yyyy"),
					OcorrenciaCodigo = detalhe1Retorno.IdentificacaoOcorrencia,
					NumeroControle = detalhe1Retorno.ControleEmpresa?.Trim(),
					NossoNumero = detalhe1Retorno.IdentificacaoTitulo,
					NumeroDocumento = detalhe1Retorno.NumeroTitulo,
					ValorCredito = detalhe1Retorno.ValorPrincipal,
					DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),

					MotivosOcorrencia = motivoRetornos,
					ValorPago = detalhe1Retorno.ValorTitulo,
					ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
					ValorAbatimento = detalhe1Retorno.ValorAbatimento.Trim().ConvertTo2Decimal(),
					ValorDesconto = detalhe1Retorno.Descontos.To<decimal>(),
					Pagamento = pagamento
				};
				ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
			}
		}

		protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
			object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
		{
			// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro just
			// filled.
			PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
			return ContaCorrenteCobranca;
		}
	}
}
