/*
 * Describes a T segment line of 240 columns with the letter T in column 14. Column 15 holds
 * BoletoDda and columns 16-17 the occurrence code. The fields after them hold the account, the
 * title identifiers, the due date, the amount, the receiving bank, the payer, the fees and the
 * reason codes. Columns follow from the declaration order and the widths, which add up to 240.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
	using FileHelpers;
	using MeldeVel.Infra.Arquivos.Conversores;
	using System;

	[FixedLengthRecord()]
	public class BancoBradescoCob240SegmentoTUni
	{ 
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] public string Banco;
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')] public string LoteDeServico;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "3";
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] public string SequencialRegistroLote;
		/// <summary>
		/// The record type and the letter T are columns 8 and 14.
		/// </summary>
		[FieldFixedLength(1)] public string Segmento = "T";
		/// <summary>
		/// BoletoDda takes column 15, which other segments leave blank.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string BoletoDda;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string Ocorrencia;
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] public string Agencia;
		/// <summary>
		/// The agency and account digits here are zero-padded, while the P segment pads its digits
		/// with spaces. A missing digit reads as "0", not a blank.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string AgenciaDigito;
		[FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')] public string Conta;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string ContaDigito;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string DigitoDaAgenciaEConta;
		/// <summary>
		/// NossoNumero takes columns 38-57, the same columns the P segment uses for its own number.
		/// </summary>
		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')] public string NossoNumero;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string Carteira;
		[FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')] public string NumeroDocumento;
		/// <summary>
		/// DataVencimento takes columns 74-81, in day, month, four-digit year order.
		/// </summary>
		[FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataVencimento;
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoTitulo;
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] public string BancoRecebimento;
		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')] public string AgenciaRecebimento;
		[FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')] public string SeuNumero;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string CodigoMoeda;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoDeInscricaoPagador;
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] public string NumeroInscricaoPagador;
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string NomeDoPagador;
		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')] public string NumeroContrato;
		/// <summary>
		/// ValorTarifas takes columns 199-213. It goes through TwoDecimalsConverter like
		/// ValorDoTitulo in columns 82-96.
		/// </summary>
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorTarifas;
		/// <summary>
		/// MotivosOcorrencia is one 10-column zero-padded string in columns 214-223. Any split into
		/// separate codes is up to the caller.
		/// </summary>
		[FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')] public string MotivosOcorrencia;
		/// <summary>
		/// Brancos8 takes columns 224-240.
		/// </summary>
		[FieldFixedLength(17), FieldAlign(AlignMode.Left, ' ')] public string Brancos8;
	}
}
