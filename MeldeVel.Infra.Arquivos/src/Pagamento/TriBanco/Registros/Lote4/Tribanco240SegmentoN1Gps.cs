/*
 * Maps one 240-column GPS payment detail line (record type "3", segment "N") as a FileHelpers
 * fixed-length record. FileHelpers reads and writes the fields in declaration order, so that order
 * is the column order. The widths below add up to exactly 240, so widening one field means
 * narrowing another. Fields with initializers supply their constant text for records built in
 * code, and reading a line replaces them with what the file holds.
 */
using System;
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote4
{
	[FixedLengthRecord]
	public class Tribanco240SegmentoN1Gps
	{
		[FieldFixedLength(3)]
		[CampoObrigatorio]
		public string CodigoDoBanco = "634";

		/// <summary>
		/// Right-aligned with '0', so lot 1 is written as "0001" and sequence number 3 below as
		/// "00003".
		/// </summary>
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

		[FieldFixedLength(2)]
		[CampoObrigatorio]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoDeInstrucaoParaMovimento;

		[FieldFixedLength(20)]
		public string NumeroDocAtribuidoPelaEmpresa;

		[FieldFixedLength(20)]
		public string NumeroaDocAtribuidoPeloBanco;

		[FieldFixedLength(30)]
		public string Contribuinte;

		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoPagamento;

		/// <summary>
		/// Fifteen columns holding the text TwoDecimalsConverter produces, with '0' added on the
		/// left to fill the width.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoPagamento;

		[FieldFixedLength(6)]
		public string CodigoDaReceita;

		[FieldFixedLength(2)]
		[CampoObrigatorio]
		[FieldAlign(AlignMode.Right, '0')]
		public int TipoDaInscricaoDaEmpresa;

		/// <summary>
		/// Declared before the inscription number, so in this segment the two-column tributo code
		/// takes columns 119-120 and the 14-column number takes 121-134.
		/// </summary>
		[FieldFixedLength(2)]
		[CampoObrigatorio]
		[FieldAlign(AlignMode.Right, '0')]
		public int Tributo = 17;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaInscricaoDaEmpresa;

		/// <summary>
		/// The "MMyyyy" pattern keeps only the month and the four-digit year, so a value read back
		/// lands on the first day of that month.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "MMyyyy")]
		public DateTime Competencia;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoTributo;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorOutraEntidade;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorAtualizacaoMonetaria;

		[FieldFixedLength(45)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string OcorrenciasDeRetorno;
	}
}
