/*
 * Reads a return file for the debit layout and turns its F segments into occurrences on
 * ContaCorrenteCobranca. RecordSelector picks a record type for each line by its first character.
 * The base class parses the lines and passes the objects to
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca. The header, if present, fills the file date, the
 * file name and the bank. Each F detail is matched against the bank's occurrence table to get its
 * motives and payment status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using FileHelpers;

using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150
{
	public class RetornoBancoTornevioCob150 : BaseLeitorDeArquivosCobranca
	{
		public RetornoBancoTornevioCob150()
		{
			LayoutBancario = new BancoTornevioCob150Layout();
		}

		protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(Object[] listaDeRegistrosDoArquivo, Action<Int32, Int32, String> progresso)
		{
			PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

			return ContaCorrenteCobranca;
		}

		private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
		{
			// Clearing the list first keeps a repeated read on the same instance from adding to
			// earlier results.
			ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

			var cabecalhoArquivo = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoTornevioCob150SegmentoAHeader)).Cast<BancoTornevioCob150SegmentoAHeader>().FirstOrDefault();

			var detalhesDoRetorno = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoTornevioCob150SegmentoF)).Cast<BancoTornevioCob150SegmentoF>().ToList();

			if (cabecalhoArquivo != null)
			{
				ContaCorrenteCobranca.DataDoArquivo = cabecalhoArquivo.DataGeracao;
				// Only the file name is kept, without the directory, and only when a header was
				// found.
				ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
				ContaCorrenteCobranca.Banco = cabecalhoArquivo.Banco;
			}

			var tiposDeOcorrenciaNoBanco = new TabelasDoBancoTornevio150().OcorrenciaBancarias();

			var contadorInicial = 0;

			var quantidadeDeRegistros = detalhesDoRetorno.Count;

			foreach (var detalhe1Retorno in detalhesDoRetorno)
			{
				contadorInicial++;

				// Progress is reported only at every 500th detail, so a file with 499 details
				// reports nothing.
				if (contadorInicial % 500 == 0)
				{
					var mensagem = String.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", contadorInicial, quantidadeDeRegistros);

					progresso?.Invoke(contadorInicial, quantidadeDeRegistros, mensagem);
				}

				var motivoOcorrencias = detalhe1Retorno.CodigoDeRetorno.ListaDeStringsPorGroupDe(2);

				// The occurrence is looked up by the whole return code. If the code is not in the
				// table, every motive below goes unmatched.
				var ocorrencia = tiposDeOcorrenciaNoBanco.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoDeRetorno);

				var motivosEncontrados = new List<MotivoOcorrencia>();

				foreach (var motivo in motivoOcorrencias)
				{
					var ocorrenciaMotivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

					// An unmatched "00" motive is dropped. Other unmatched codes are kept with an
					// empty description.
					if (ocorrenciaMotivo == null && motivo == "00")
						continue;

					var motivoOcorrencia = new MotivoOcorrencia
					{
						Codigo = ocorrenciaMotivo?.Codigo ?? motivo,
						Descricao = ocorrenciaMotivo?.Descricao ?? ""
					};
					motivosEncontrados.Add(motivoOcorrencia);
				}

				var data = detalhe1Retorno.DataVencimento.ConverteStringParaData("yyyyMMdd");

				// Only a status of 4 counts as a payment. Then the credit date is the detail's
				// date; otherwise DateTime.MinValue is formatted.
				var pagamento = ocorrencia?.StatusTitulo == 4;
				var dataCredito = DateTime.MinValue;
				if (pagamento)
				{
					dataCredito = data;
				}

				var ocorrenciaCobranca = new OcorrenciaCobranca
				{
					DataOcorrencia = data.ConverteDataParaString("dd/MM/yyyy"),
					DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
					OcorrenciaCodigo = detalhe1Retorno.CodigoDeRetorno,
					ValorCredito = detalhe1Retorno.ValorOriginalDebitado,
					Agencia = detalhe1Retorno.AgenciaDebito,
					MotivosOcorrencia = motivosEncontrados,
					NumeroControle = detalhe1Retorno.UsoDaEmpresa?.TrimStart('0').Trim(),
					Banco = ContaCorrenteCobranca.Banco,
					Pagamento = pagamento
				};
				ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
			}
		}

		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoTornevioCob150SegmentoAHeader),
				typeof(BancoTornevioCob150SegmentoB),
				typeof(BancoTornevioCob150SegmentoE),
				typeof(BancoTornevioCob150SegmentoF),
				typeof(BancoTornevioCob150SegmentoZTrailer));
		}

		/// <summary>
		/// Only lines starting with F, B, A or Z are recognized. Any other first character stops
		/// the read with an exception that shows the line.
		/// </summary>
		private Type RecordSelector(MultiRecordEngine engine, String recordString)
		{
			if (ValidaDetalhes(recordString, out Type type2))
				return type2;
			if (ValidaHeadersTrailers(recordString, out Type type1))
				return type1;
			throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
		}

		private bool ValidaDetalhes(string recordString, out Type type2)
		{
			if (SeForSegmentoF(recordString))
			{
				type2 = typeof(BancoTornevioCob150SegmentoF);
				return true;
			}
			if (SeForSegmentoB(recordString))
			{
				type2 = typeof(BancoTornevioCob150SegmentoB);
				return true;
			}

			type2 = null;
			return false;
		}

		private Boolean SeForSegmentoB(String recordString)
		{
			return recordString.StartsWith("B");
		}

		private Boolean SeForSegmentoF(String recordString)
		{
			return recordString.StartsWith("F");
		}

		private bool ValidaHeadersTrailers(string recordString, out Type type1)
		{
			if (SeForHeaderDoArquivo(recordString))
			{
				type1 = typeof(BancoTornevioCob150SegmentoAHeader);
				return true;
			}
			if (SeForTrailerDoArquivo(recordString))
			{
				type1 = typeof(BancoTornevioCob150SegmentoZTrailer);
				return true;
			}

			type1 = null;
			return false;
		}

		private Boolean SeForTrailerDoArquivo(String recordString)
		{
			return recordString.StartsWith("Z");
		}

		private Boolean SeForHeaderDoArquivo(String recordString)
		{
			return recordString.StartsWith("A");
		}

		/// <summary>
		/// This reader only parses files. Asking it to build records always throws.
		/// </summary>
		protected override IEnumerable CrieListaDeRegistros()
		{
			throw new NotSupportedException();
		}
	}
}
