/*
 * Reads a Santander CNAB 240 return file into the collection account's list of occurrences.
 * FileHelpers' MultiRecordEngine calls RecordSelector for each line, which picks a record class
 * from the bank prefix, the record type at zero-based position 7 and, for detail lines, the
 * segment letter at position 13. ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes the
 * parsed records and rebuilds ContaCorrenteCobranca.OcorrenciasCobranca. It pairs each T segment
 * with the U segment and optional Y segment that follow it in the same batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantanderJalravio.Cnab240JALRAVIO
{
	public class RetornoBancoSantanderJalravioJalravioCob240 : BaseLeitorDeArquivosCobranca
	{
		#region Constructor

		/// <summary>
		/// Sets the layout on the base reader before any file is read.
		/// </summary>
		public RetornoBancoSantanderJalravioJalravioCob240()
		{
			this.LayoutBancario = new BancoSantanderJalravioCob240Layout();
		}

		#endregion Constructor
		
		#region Metodos Protected

		/// <summary>
		/// Builds the engine with one typed record class per supported line layout, with
		/// RecordSelector choosing among them line by line.
		/// </summary>
		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
		{
			return new MultiRecordEngine(
				new RecordTypeSelector(RecordSelector),
				typeof(BancoSantanderJalravioCob240RetornoHeader),
				typeof(BancoSantanderJalravioCob240RetornoHeaderLote),
				typeof(BancoSantanderJalravioCob240SegmentoT),
				typeof(BancoSantanderJalravioCob240SegmentoU),
				typeof(BancoSantanderJalravioCob240SegmentoY03Retorno),
				typeof(BancoSantanderJalravioCob240SegmentoS1),
				typeof(BancoSantanderJalravioCob240SegmentoS2),
				typeof(BancoSantanderJalravioCob240RetornoTrailerLote),
				typeof(BancoSantanderJalravioCob240Trailer));
		}

		/// <summary>
		/// Any line not starting with bank code 033 stops the read at once. Header and trailer
		/// checks run before detail checks. A line matching none of them throws with the line's
		/// text, so one unknown record aborts the whole file.
		/// </summary>
		private Type RecordSelector(MultiRecordEngine engine, String recordString)
		{
			if (!recordString.StartsWith("033"))
				throw new Exception("Os dados do arquivo não corresponde ao banco [033 - BANCO SANTANDER] selecionado");

			Type type;

			if (ValidaHeadersTrailers(recordString, out type))
				return type;

			if (ValidaDetalhes(recordString, out type))
				return type;

			throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
		}

		/// <summary>
		/// Returns true with the record type for file and batch headers and trailers, or false with
		/// a null type so the caller can try the detail checks.
		/// </summary>
		private static bool ValidaHeadersTrailers(String recordString, out Type type)
		{
			if (SeForHeaderDoArquivo(recordString))
			{
				type = typeof(BancoSantanderJalravioCob240RetornoHeader);
				return true;
			}

			if (SeForHeaderDoLote(recordString))
			{
				type = typeof(BancoSantanderJalravioCob240RetornoHeaderLote);
				return true;
			}

			if (SeForTrailerDoLote(recordString))
			{
				type = typeof(BancoSantanderJalravioCob240RetornoTrailerLote);
				return true;
			}

			if (SeForTrailerDoArquivo(recordString))
			{
				type = typeof(BancoSantanderJalravioCob240Trailer);
				return true;
			}

			type = null;
			return false;
		}

		private static Boolean ValidaDetalhes(String recordString, out Type type)
		{
			if (SeForSegmentoT(recordString))
			{
				type = typeof(BancoSantanderJalravioCob240SegmentoT);
				return true;
			}

			if (SeForSegmentoU(recordString))
			{
				type = typeof(BancoSantanderJalravioCob240SegmentoU);
				return true;
			}

			if (SeForSegmentoY(recordString))
			{
				type = typeof(BancoSantanderJalravioCob240SegmentoY03Retorno);
				return true;
			}

			type = null;
			return false;
		}

		/// <summary>
		/// Positions 3 to 7 being all zeros means batch 0000 with record type 0. For example,
		/// "03300000..." is the file header.
		/// </summary>
		private static Boolean SeForHeaderDoArquivo(String recordString)
		{
			return recordString.StartsWith("033")
					&& recordString.Substring(3, 5).Equals("00000");
		}

		/// <summary>
		/// Record type 1 followed by operation "T" at position 8 marks a batch header. A line
		/// shorter than 9 characters makes Substring throw.
		/// </summary>
		private static Boolean SeForHeaderDoLote(String recordString)
		{
			return recordString.StartsWith("033")
					&& recordString.Substring(7, 2).Equals("1T");
		}

		/// <summary>
		/// Only the record-type digit is checked here. That is enough because the header checks
		/// have already run and detail lines carry type 3.
		/// </summary>
		private static Boolean SeForTrailerDoLote(String recordString)
		{
			return recordString.StartsWith("033")
					&& recordString.Substring(7, 1).Equals("5");
		}

		private static Boolean SeForTrailerDoArquivo(String recordString)
		{
			return recordString.StartsWith("033")
					&& recordString.Substring(7, 1).Equals("9");
		}

		/// <summary>
		/// Detail lines need at least 14 characters, because the segment letter is read at position
		/// 13.
		/// </summary>
		private static Boolean SeForSegmentoT(String recordString)
		{
			return recordString.StartsWith("033")
					&& recordString.Substring(7, 1).Equals("3")
					&& recordString.Substring(13, 1).Equals("T");
		}

		private static Boolean SeForSegmentoU(String recordString)
		{
			return recordString.StartsWith("033")
					&& recordString.Substring(7, 1).Equals("3")
					&& recordString.Substring(13, 1).Equals("U");
		}

		private static bool SeForSegmentoY(String recordString)
		{
			return recordString.StartsWith("033")
					&& recordString.Substring(7, 1).Equals("3")
					&& recordString.Substring(13, 1).Equals("Y");
		}
		#endregion Metodos Protected

		#region Metodos Private

		/// <summary>
		/// Rebuilds the shared occurrence list from the parsed records. It walks every batch
		/// header, and within it every T segment whose batch number matches, in file order.
		/// </summary>
		private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, String> progresso)
		{
			// Clears the list first so that reading a second file on the same instance does not
			// keep the previous file's occurrences.
			this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

			// Only the first file header is used. If none exists, the file date, name and bank are
			// left as they were.
			var headerArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoSantanderJalravioCob240RetornoHeader)).Cast<BancoSantanderJalravioCob240RetornoHeader>().FirstOrDefault();
			var headersLote = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoSantanderJalravioCob240RetornoHeaderLote)).Cast<BancoSantanderJalravioCob240RetornoHeaderLote>();
			var segmentosT = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoSantanderJalravioCob240SegmentoT)).Cast<BancoSantanderJalravioCob240SegmentoT>().ToList();
			var segmentosU = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoSantanderJalravioCob240SegmentoU)).Cast<BancoSantanderJalravioCob240SegmentoU>().ToList();
			var segmentosY = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoSantanderJalravioCob240SegmentoY03Retorno)).Cast<BancoSantanderJalravioCob240SegmentoY03Retorno>().ToList();

			if (headerArquivo != null)
			{
				this.ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao.ConverteStringParaData();
				// Keeps just the file name, so a path such as retornos/arq.ret becomes arq.ret.
				this.ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
				this.ContaCorrenteCobranca.Banco = headerArquivo.Banco;
			}

			var tabelaDOcorrencias = new TabelasDoBancoSantanderJalravio240().OcorrenciaBancarias();
			
			foreach (var headerLote in headersLote)
			{
				// T segments are reached only through a matching batch header. A T segment whose
				// batch has no header produces no occurrence.
				var linhasT = segmentosT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
				var linhasTCount = linhasT.Count;
				var contador = 0;
				
				foreach (var segmentoT in linhasT)
				{
					contador++;

					// Progress is reported only on every 500th T segment. With 1200 segments it
					// fires at 500 and 1000, not at the end.
					if (contador % 500 == 0)
						progresso?.Invoke(contador, linhasTCount, $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {linhasTCount}");
					
					// The U segment must carry the T segment's sequence number plus one, compared
					// as integers. For example, T "00007" pairs with U "00008".
					var segmentoU = segmentosU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);

					// A T segment without its U segment is dropped and yields no occurrence.
					if(segmentoU == null)
						continue;

					// This takes the Y segment right after the paired U: 9 for T=7.
					var segmentoY = segmentosY.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 2);

					var motivosOcorrencia = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
					// If the movement code is not in the table, ocorrencia is null. Every reason
					// then keeps its raw code with an empty description, and the status check
					// below is false.
					var ocorrencia = tabelaDOcorrencias.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);
					var motivosDeOcorrencia = new List<MotivoOcorrencia>();

					// Reason codes not found in the table are still kept, with an empty
					// description. The only exception is "00", which is skipped when it has no
					// table entry.
					foreach (var motivo in motivosOcorrencia)
					{
						var motivoTemOcorrenciaTabelada = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

						if (motivoTemOcorrenciaTabelada == null &&  motivo == "00") //Quando o motivo de ocorrência esta vazio, o layout falso o motivo como 00.
							continue;

						var motivoOcorrencia = new MotivoOcorrencia {Codigo = motivoTemOcorrenciaTabelada?.Codigo ?? motivo, Descricao = motivoTemOcorrenciaTabelada?.Descricao ?? ""};
						motivosDeOcorrencia.Add(motivoOcorrencia);
					}

					var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");

					// A payment needs both a credit date that does not convert to
					// DateTime.MinValue and a net credit above zero. A zero credit with a valid
					// date is not a payment.
					var foiPago = dataCredito != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0;

					var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

					// tem situações que a ocorrencia pode não ter data do crédito, mas o valor acrescido de juros, desconto é informado, como exemplo, o cliente pagou em um casa lotérica, o banco fica R$ 1,00 estimativa de Pagamento DDA
					if (!foiPago && (ocorrencia?.StatusTitulo == 4 || ocorrencia?.StatusTitulo == 7) )
					{
						foiPago = true;
					}
                    
                    // ValorPago falls back to the title's face value when the U segment reports
                    // zero paid. NumeroControle strips leading zeros and then blanks, so "000123 "
                    // becomes "123", while "  0012" stays "0012".
                    OcorrenciaCobranca ocorrenciaTratadaICob = new OcorrenciaCobranca()
                    {
                        NossoNumero = segmentoT.NossoNumero,
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.Agencia,
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivosDeOcorrencia,
                        NumeroControle = segmentoT.UsoEmpresa?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago == 0 ? segmentoT.ValorDoTitulo : segmentoU.ValorPago,
                        ValorMultaPaga = 0,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        ValorJurosPago = segmentoU.ValosAcrescimos,
                        ValorOutrosAcrescimos = segmentoU.OutrosCreditos,
                        ValorOutrasDespesas = segmentoU.OutrasDespesas,
                        ContaBancaria = segmentoT.ContaCobranca,
                        Pagamento = foiPago,

                    };
                    // The Pix fields are filled only when a matching Y segment exists. Otherwise
                    // they keep their defaults.
                    if (segmentoY != null)
                    {
                        ocorrenciaTratadaICob.QrCodePix = segmentoY.LinkUrlPix?.Trim();
                        ocorrenciaTratadaICob.LinkUrlPix = segmentoY.LinkUrlPix?.Trim();
                        ocorrenciaTratadaICob.TxIdPix = segmentoY.TxIdPix?.Trim();
                    };

                    // Occurrences are added in batch-header order and then in T-segment order
                    // within each batch.
                    this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaTratadaICob);
				}
			}
		}

		#endregion Metodos Private

		#region Implementacao das Abstracoes

		/// <summary>
		/// Fills the shared ContaCorrenteCobranca in place and returns that same instance, not a
		/// copy.
		/// </summary>
		protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(Object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, String> progresso)
		{
			PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

			return this.ContaCorrenteCobranca;
		}

		#endregion Implementacao das Abstracoes
	}
}
