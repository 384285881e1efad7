/*
 * Turns a fixed-width, 240-column bank return file into a ContaCorrente that holds the account
 * data and one TransacaoDePagamento per payment. FileHelpers' MultiRecordEngine calls
 * RecordSelector once per line, and that method picks the record class from literal prefixes and
 * fixed character offsets, trying headers first, then details, then trailers.
 * ConvertaListaDeRegistrosEmContaCorrente then receives the parsed records as an object array. It
 * copies account and company fields from the first file header and builds payments from segments
 * A, J, O and N. Each payment takes its payment form from the header of its own lot and its
 * authentication from the Z segment that follows it.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240
{
	public class RetornoSafraCnab240 : BaseLeitorDeArquivosDeRetorno
	{
		public RetornoSafraCnab240()
		{
			// Sets the inherited LayoutBancario, so each reader instance carries its own layout
			// object.
			LayoutBancario = new SafraCnab240Layout();
		}

		#region Construtor para Retorno
		/// <summary>
		/// Every class that RecordSelector can return has to appear in this list, because
		/// FileHelpers only maps a line onto a type that was registered with the engine.
		/// </summary>
		protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
			new MultiRecordEngine(
				new RecordTypeSelector(RecordSelector),
				typeof(Safra240HeaderArquivo),
				typeof(Safra240TrailerDoArquivo),
				typeof(Safra240TrailerDoLote),

				typeof(Safra240HeaderDoLoteV020),
				typeof(Safra240HeaderDoLoteV040),
				typeof(Lote1.Safra240HeaderDoLoteV045),
				typeof(Lote3.Safra240HeaderDoLoteV012),

				typeof(Lote1.Safra240SegmentoA),
				typeof(Lote1.Safra240SegmentoB),
				typeof(Lote1.Safra240SegmentoC),

				typeof(Safra240SegmentoJ),
				typeof(Safra240SegmentoJ52),
				typeof(Safra240SegmentoO),
				typeof(Safra240SegmentoW),
				typeof(Safra240SegmentoN1Gps),
				typeof(Safra240SegmentoN2Darf),
				typeof(Safra240SegmentoN3DarfSimples),
				typeof(Safra240SegmentoN4GareSp),
				typeof(Safra240SegmentoN5Ipva),
				typeof(Safra240SegmentoN6Dpvat),
				typeof(Safra240SegmentoN7Licenc),
				typeof(Safra240SegmentoN8DarJ),
				typeof(Safra240SegmentoZ)
			);

		/// <summary>
		/// The first group that recognises the line decides its type. A line that no group
		/// recognises stops the read with an exception that quotes the whole line. A non-empty line
		/// shorter than 16 characters never reaches that message, because the Substring calls in
		/// the lot-header checks throw ArgumentOutOfRangeException first.
		/// </summary>
		private Type RecordSelector(MultiRecordEngine engine, string recordString)
		{
			if (ValidaHeaders(recordString, out var type)) return type;
			if (ValidaDetalhes(recordString, out var type1)) return type1;
			if (ValidaTrailer(recordString, out Type recordSelector1)) return recordSelector1;

			throw new Exception(
				"Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" +
				recordString + "]");
		}

		/// <summary>
		/// The file header is matched by its literal prefix. Lot headers need "1C" at offsets 7–8
		/// and a three-digit layout version at offsets 13–15, and that version decides which of the
		/// four lot-header classes is used.
		/// </summary>
		private static bool ValidaHeaders(string recordString, out Type type)
		{
			if (SeForHeaderDoArquivo(recordString))
			{
				type = typeof(Safra240HeaderArquivo);
				return true;
			}

			if (SeForHeaderDoLoteV012(recordString))
			{
				type = typeof(Lote3.Safra240HeaderDoLoteV012);
				return true;
			}

			if (SeForHeaderDoLoteV020(recordString))
			{
				type = typeof(Safra240HeaderDoLoteV020);
				return true;
			}

			if (SeForHeaderDoLoteV040(recordString))
			{
				type = typeof(Safra240HeaderDoLoteV040);
				return true;
			}

			if (SeForHeaderDoLoteV045(recordString))
			{
				type = typeof(Lote1.Safra240HeaderDoLoteV045);
				return true;
			}

			type = null;
			return false;
		}

		private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("42200000");
		/// <summary>
		/// The integer literal 012 prints as "12", so PadLeft(3, '0') turns it back into "012"
		/// before it is compared with offsets 13–15. For 020 the same steps give "20" and then
		/// "020".
		/// </summary>
		private static bool SeForHeaderDoLoteV012(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == 012.ToString().PadLeft(3, '0');
		private static bool SeForHeaderDoLoteV020(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == 020.ToString().PadLeft(3, '0');
		private static bool SeForHeaderDoLoteV040(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == 040.ToString().PadLeft(3, '0');
		private static bool SeForHeaderDoLoteV045(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == 045.ToString().PadLeft(3, '0');

		/// <summary>
		/// For a detail line, the segment letter at offset 13 selects the class. J and J52 can
		/// never both match, because they test the same two characters for opposite results, so
		/// their order here does not change the outcome.
		/// </summary>
		private static bool ValidaDetalhes(string recordString, out Type type1)
		{
			if (SeforSegmentoA(recordString))
			{
				type1 = typeof(Lote1.Safra240SegmentoA);
				return true;
			}

			if (SeForSegmentoB(recordString))
			{
				type1 = typeof(Lote1.Safra240SegmentoB);
				return true;
			}

			if (SeForSegmentoC(recordString))
			{
				type1 = typeof(Lote1.Safra240SegmentoC);
				return true;
			}

			if (SeForSegmentoJ52(recordString))
			{
				type1 = typeof(Safra240SegmentoJ52);
				return true;
			}

			if (SeForSegmentoJ(recordString))
			{
				type1 = typeof(Safra240SegmentoJ);
				return true;
			}

			if (SeForSegmentoO(recordString))
			{
				type1 = typeof(Safra240SegmentoO);
				return true;
			}

			if (SeForSegmentoW(recordString))
			{
				type1 = typeof(Safra240SegmentoW);
				return true;
			}

			// Every N segment, whatever its subtype, is mapped to Safra240SegmentoN2Darf, so all N
			// lines are read with that one layout.
			if (SeForSegmentoN(recordString))
			{
				type1 = typeof(Safra240SegmentoN2Darf);
				return true;
			}

			if (SeForSegmentoZ(recordString))
			{
				type1 = typeof(Safra240SegmentoZ);
				return true;
			}

			type1 = null;
			return false;
		}

		private static bool SeforSegmentoA(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";
		private static bool SeForSegmentoB(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
		private static bool SeForSegmentoC(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "C";
		/// <summary>
		/// A J line counts as J52 only when offsets 17–18 hold "52". Any other value there makes it
		/// a plain J segment.
		/// </summary>
		private static bool SeForSegmentoJ(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";
		private static bool SeForSegmentoJ52(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";
		private static bool SeForSegmentoO(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";
		private static bool SeForSegmentoW(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "W";
		private static bool SeForSegmentoZ(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";
		private static bool SeForSegmentoN(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "N";

		/// <summary>
		/// A detail line starts with "422" and has record type '3' at offset 7. StartsWith runs
		/// first, so Substring is never reached on a line that does not start with that prefix.
		/// </summary>
		private static bool SeForTipoDeRegistroDetalhe(string recordString) => recordString.StartsWith("422") && recordString.Substring(7, 1) == "3";

		/// <summary>
		/// A lot trailer has '5' at offset 7. The file-trailer prefix has '9' at that offset, so no
		/// line can satisfy both checks.
		/// </summary>
		private static bool ValidaTrailer(string recordString, out Type recordSelector1)
		{
			if (SeForTrailerDoLote(recordString))
			{
				recordSelector1 = typeof(Safra240TrailerDoLote);
				return true;
			}

			if (SeForTrailerDoArquivo(recordString))
			{
				recordSelector1 = typeof(Safra240TrailerDoArquivo);
				return true;
			}

			recordSelector1 = null;
			return false;
		}

		private static bool SeForTrailerDoLote(string recordString) => recordString.Substring(0, 3) == "422" && recordString.Substring(7, 1) == "5";
		private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("42299999");
		#endregion

		#region	Traduções
		/// <summary>
		/// The header is filled before the payments, but the payments do not depend on it. If the
		/// file has no header, the account fields keep their defaults and the payments are still
		/// added.
		/// </summary>
		protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var result = new ContaCorrente();

			var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
			PreencheHeader(headerDoArquivo, result);
			PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, result);

			return result;
		}

		/// <summary>
		/// Records are filtered by their exact runtime type (GetType ==), so a subclass of one of
		/// these record types would be skipped. Only the Z list is sorted and materialised. The A,
		/// J, O and N queries are deferred and run over the whole array again each time they are
		/// enumerated, including inside the Z lookups.
		/// </summary>
		private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
		{
			var registrosSegmentoA = listaDeRegistrosDoArquivoDeRetorno
				.Where(c => c.GetType() == typeof(Lote1.Safra240SegmentoA))
				.Cast<Lote1.Safra240SegmentoA>();

			var registrosSegmentoJ = listaDeRegistrosDoArquivoDeRetorno
				.Where(c => c.GetType() == typeof(Safra240SegmentoJ))
				.Cast<Safra240SegmentoJ>();

			var registrosSegmentoO = listaDeRegistrosDoArquivoDeRetorno
				.Where(c => c.GetType() == typeof(Safra240SegmentoO))
				.Cast<Safra240SegmentoO>();

			var registrosSegmentoN = listaDeRegistrosDoArquivoDeRetorno
				.Where(c => c.GetType() == typeof(Safra240SegmentoN2Darf))
				.Cast<Safra240SegmentoN2Darf>();

			var registrosSegmentoZ = listaDeRegistrosDoArquivoDeRetorno
				.Where(c => c.GetType() == typeof(Safra240SegmentoZ))
				.Cast<Safra240SegmentoZ>().OrderBy(x => x.NumeroSequencialDoRegistro).ToList();


			#region segmentos A
			foreach (var segmentoA in registrosSegmentoA)
			{
				// The lot headers are looked up by CodigoDoLote for each segment. If the lot has
				// both a V045 and a V020 header, the V020 value wins because it is assigned last.
				// If the lot has neither, the payment form stays 0.
				var headersLote045 = listaDeRegistrosDoArquivoDeRetorno
					.Where(c => c.GetType() == typeof(Lote1.Safra240HeaderDoLoteV045))
					.Cast<Lote1.Safra240HeaderDoLoteV045>()
					.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);

				var headersLote020 = listaDeRegistrosDoArquivoDeRetorno
					.Where(c => c.GetType() == typeof(Safra240HeaderDoLoteV020))
					.Cast<Safra240HeaderDoLoteV020>()
					.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);

				EnumFormaDePagamento formaDePagamento = 0;
				if (headersLote045 != null) formaDePagamento = (EnumFormaDePagamento)headersLote045.FormaDePagamento;
				if (headersLote020 != null) formaDePagamento = (EnumFormaDePagamento)headersLote020.FormaDePagamento;

				// This picks the first Z in the same lot whose sequence number is above this A,
				// unless another A of that lot lies between them. Example: A1, Z2, A3, Z4 gives
				// A1→Z2 and A3→Z4. With A1, A2, Z3, the segment A1 gets no Z because A2 lies in
				// between, while A2→Z3. B or C lines in between never block the match, because
				// only A records are checked.
				var segmentoZ = registrosSegmentoZ.Where(x => x.CodigoDoLote == segmentoA.CodigoDoLote)
					.OrderBy(x => x.NumeroSequencialDoRegistro)
					.FirstOrDefault(x => x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
						&& !registrosSegmentoA.Any(p => p.CodigoDoLote == segmentoA.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

				// For segment A the due date is filled with the payment date. Both account
				// identifications receive only the bank code, and a missing Z leaves the
				// authentication as an empty string.
				contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
				{

					TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
					DataDePagamento = segmentoA.DataDoPagamento,
					DataDeVencimento = segmentoA.DataDoPagamento,
					Cedente = new EntidadeBancaria { Nome = segmentoA.NomeDoFavorecido },
					ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoA.CodigoDoBanco },
					NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoA.CodigoDoBanco },
					SeuNumero = segmentoA.SeuNumero,
					ValorDoPagamento = segmentoA.ValorDoPagamento,
					NossoNumero = segmentoA.NossoNumero,
					OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
					FormaDePagamento = formaDePagamento,
					AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
				});
			}
			#endregion

			#region Segmentos J

			foreach (var segmentoJ in registrosSegmentoJ)
			{
				// This is the same pairing as for segment A, but with V040 and V020 headers, where
				// V020 again wins. Here the due date comes from the segment's own
				// DataDeVencimento.
				var headersLote040 = listaDeRegistrosDoArquivoDeRetorno
					.Where(c => c.GetType() == typeof(Safra240HeaderDoLoteV040))
					.Cast<Safra240HeaderDoLoteV040>()
					.FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);

				var headersLote020 = listaDeRegistrosDoArquivoDeRetorno
					.Where(c => c.GetType() == typeof(Safra240HeaderDoLoteV020))
					.Cast<Safra240HeaderDoLoteV020>()
					.FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);

				EnumFormaDePagamento formaDePagamento = 0;
				if (headersLote040 != null) formaDePagamento = (EnumFormaDePagamento)headersLote040.FormaDePagamento;
				if (headersLote020 != null) formaDePagamento = (EnumFormaDePagamento)headersLote020.FormaDePagamento;

				// Only other plain J records stop a J from reaching a Z. J52 lines are a different
				// type and are not in registrosSegmentoJ, so a J52 between a J and its Z does not
				// block the match.
				var segmentoZ = registrosSegmentoZ.Where(x => x.CodigoDoLote == segmentoJ.CodigoDoLote)
					.OrderBy(x => x.NumeroSequencialDoRegistro)
					.FirstOrDefault(x => x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
						&& !registrosSegmentoJ.Any(p => p.CodigoDoLote == segmentoJ.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

				contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
				{

					TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento,
					DataDePagamento = segmentoJ.DataDoPagamento,
					DataDeVencimento = segmentoJ.DataDeVencimento,
					Cedente = new EntidadeBancaria { Nome = segmentoJ.NomeDoFavorecido },
					ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoJ.CodigoDoBanco },
					NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoJ.CodigoDoBanco },
					SeuNumero = segmentoJ.SeuNumero,
					ValorDoPagamento = segmentoJ.ValorDoPagamento,
					NossoNumero = segmentoJ.NossoNumero,
					OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
					FormaDePagamento = formaDePagamento,
					AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
				});
			}

			#endregion

			#region Segmentos O

			foreach (var segmentoO in registrosSegmentoO)
			{
				// Segment O payments take their payment form only from a V012 lot header. If the
				// lot has none, the form is 0.
				var headersLote012 = listaDeRegistrosDoArquivoDeRetorno
					.Where(c => c.GetType() == typeof(Lote3.Safra240HeaderDoLoteV012))
					.Cast<Lote3.Safra240HeaderDoLoteV012>()
					.FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);

				EnumFormaDePagamento formaDePagamento = 0;
				if (headersLote012 != null) formaDePagamento = (EnumFormaDePagamento)headersLote012.FormaDePagamento;

				// The Z pairing here follows the same rule as for segment A, with other O records
				// of the same lot as the only blockers.
				var segmentoZ = registrosSegmentoZ.Where(x => x.CodigoDoLote == segmentoO.CodigoDoLote)
					.OrderBy(x => x.NumeroSequencialDoRegistro)
					.FirstOrDefault(x => x.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro
						&& !registrosSegmentoO.Any(p => p.CodigoDoLote == segmentoO.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

				contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
				{
					TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento,
					DataDePagamento = segmentoO.DataDoPagamento,
					DataDeVencimento = segmentoO.DataDoVencimento,
					Cedente = new EntidadeBancaria { Nome = segmentoO.NomeDaConcessionariaOuOrgao },
					ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoO.CodigoDoBanco },
					NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoO.CodigoDoBanco },
					SeuNumero = segmentoO.NumeroDocAtribuidoPelaEmpresa,
					ValorDoPagamento = segmentoO.ValorAPagar,
					NossoNumero = segmentoO.NumeroaDocAtribuidoPeloBanco,
					OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
					FormaDePagamento = formaDePagamento,
					AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
				});
			}

			#endregion

			#region Segmentos N

			// This loop covers every N subtype, because the selector read all of them as N2Darf.
			// Like segment O, it looks up only the V012 lot header.
			foreach (var segmentoN2 in registrosSegmentoN)
			{
				var headersLote012 = listaDeRegistrosDoArquivoDeRetorno
					.Where(c => c.GetType() == typeof(Lote3.Safra240HeaderDoLoteV012))
					.Cast<Lote3.Safra240HeaderDoLoteV012>()
					.FirstOrDefault(x => x.CodigoDoLote == segmentoN2.CodigoDoLote);

				EnumFormaDePagamento formaDePagamento = 0;
				if (headersLote012 != null) formaDePagamento = (EnumFormaDePagamento)headersLote012.FormaDePagamento;

				// A Z is blocked only by another N record of the same lot whose sequence number
				// lies between this record and that Z.
				var segmentoZ = registrosSegmentoZ.Where(x => x.CodigoDoLote == segmentoN2.CodigoDoLote)
					.OrderBy(x => x.NumeroSequencialDoRegistro)
					.FirstOrDefault(x => x.NumeroSequencialDoRegistro > segmentoN2.NumeroSequencialDoRegistro
						&& !registrosSegmentoN.Any(p => p.CodigoDoLote == segmentoN2.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoN2.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

				contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
				{
					TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN2.TipoDeMovimento,
					DataDePagamento = segmentoN2.DataDoPagamento,
					DataDeVencimento = segmentoN2.DataVencimento,
					Cedente = new EntidadeBancaria { Nome = segmentoN2.Contribuinte },
					ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoN2.CodigoDoBanco },
					NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoN2.CodigoDoBanco },
					SeuNumero = segmentoN2.NumeroDocAtribuidoPelaEmpresa,
					ValorDoPagamento = segmentoN2.ValorDoPagamento,
					NossoNumero = segmentoN2.NumeroaDocAtribuidoPeloBanco,
					OcorrenciasDeRetorno = segmentoN2.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
					FormaDePagamento = formaDePagamento,
					AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
				});
			}

			#endregion
		}


		/// <summary>
		/// This returns the first file header in the array, or null when the array has none.
		/// </summary>
		private static Safra240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
		{
			var result = listaDeRegistrosDoArquivoDeRetorno
				.Where(c => c.GetType() == typeof(Safra240HeaderArquivo))
				.Cast<Safra240HeaderArquivo>()
				.FirstOrDefault();
			return result;
		}

		private static void PreencheHeader(Safra240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
		{
			// With no header, the method returns before touching the account, so the caller's
			// ContaCorrente keeps whatever values it already had.
			if (headerDoArquivo == null) return;

			contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
			// The numeric inscription type is cast straight to the enum. A C# enum cast keeps
			// values that are not defined in the enum rather than rejecting them.
			contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
			contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
			contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
			contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
			contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
			contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
			contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
			contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
			contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno;

		}
		#endregion
	}
}
