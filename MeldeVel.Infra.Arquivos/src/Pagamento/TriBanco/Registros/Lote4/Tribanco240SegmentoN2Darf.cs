/*
 * Maps one 240-column DARF detail line (record type "3", segment "N") as a FileHelpers
 * fixed-length record. Up to CodigoDaReceita, which ends at column 116, the columns match the
 * other N segments. After that come the inscription number, tributo code, apuração period,
 * reference number, three amounts and due date. Declaration order is the column order, and the
 * widths sum to 240.
 */
using System;
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote4
{
	[FixedLengthRecord]
	public class Tribanco240SegmentoN2Darf
	{
		[FieldFixedLength(3)]
		[CampoObrigatorio]
		public string CodigoDoBanco = "634";

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoLote;

		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencialDoRegistro;

		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public string Segmento = "N";

		[FieldFixedLength(1)]
		[CampoObrigatorio]
		[FieldAlign(AlignMode.Right, '0')]
		public int TipoDeMovimento;

		/// <summary>
		/// Held as text here, so the right '0' alignment turns "5" into "05".
		/// </summary>
		[FieldFixedLength(2)]
		[CampoObrigatorio]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDeInstrucaoParaMovimento;

		[FieldFixedLength(20)]
		public string NumeroDocAtribuidoPelaEmpresa;

		[FieldFixedLength(20)]
		public string NumeroaDocAtribuidoPeloBanco;

		[FieldFixedLength(30)]
		public string Contribuinte;

		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoPagamento;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoPagamento;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoDaReceita;

		[FieldFixedLength(2)]
		[CampoObrigatorio]
		[FieldAlign(AlignMode.Right, '0')]
		public int TipoDaInscricaoDaEmpresa;

		/// <summary>
		/// Comes before Tributo in this segment, taking columns 119-132 and leaving Tributo at
		/// 133-134.
		/// </summary>
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaInscricaoDaEmpresa;

		[FieldFixedLength(2)]
		[CampoObrigatorio]
		[FieldAlign(AlignMode.Right, '0')]
		public string Tributo;

		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime PeriodoDeApuracao;

		/// <summary>
		/// Seventeen columns; a shorter reference such as "123" is written with fourteen leading
		/// zeros.
		/// </summary>
		[FieldFixedLength(17)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDeReferencia;

		/// <summary>
		/// The three amounts each take 15 columns through TwoDecimalsConverter, padded with '0' on
		/// the left.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorPrincipal;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDeMulta;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDeJuros;

		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataVencimento;

		/// <summary>
		/// The fields before this one end at column 212 and OcorrenciasDeRetorno takes the final
		/// 10. These 18 blanks fill columns 213-230 to keep the line at 240.
		/// </summary>
		[FieldFixedLength(18)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string OcorrenciasDeRetorno;
	}
}
