/*
 * Describes one 240-column fixed-width line for a segment N record: shared header and payment
 * columns, then a tax slip's due date, registration, reference period, installment and revenue,
 * interest and fine amounts, for FileHelpers to read and write. FileHelpers maps the public fields
 * to columns in declaration order, so moving a field moves every column after it. ExactLength
 * makes a line of any other length fail to read, and the widths here add up to exactly 240.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote4
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoSergipe240SegmentoN4GareSp
	{
		[FieldFixedLength(3), CampoObrigatorio]
		public String CodigoDoBanco;

		/// <summary>
		/// Numbers are zero-padded on the left when written: lot 1 becomes "0001" in columns 4-7.
		/// </summary>
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public Int32 CodigoDoLote;

		/// <summary>
		/// The record type and segment letter go in columns 8 and 14, after the lot number and the
		/// record sequence number. The defaults "3" and "N" mean new instances need no setup for them.
		/// </summary>
		[FieldFixedLength(1), CampoObrigatorio]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public Int32 NumeroSequencialDoRegistro;

		[FieldFixedLength(1), CampoObrigatorio]
		public string Segmento = "N";

		/// <summary>
		/// Column 15 holds a single digit, so only movement types 0 to 9 fit.
		/// </summary>
		[FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
		public Int32 TipoDeMovimento;

		[FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
		public Int32 CodigoDeInstrucaoParaMovimento;

		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
		public String NumeroDocAtribuidoPelaEmpresa;

		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
		public String NumeroaDocAtribuidoPeloBanco;

		[FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
		public String Contribuinte;

		/// <summary>
		/// Columns 88-95 hold day, month and four-digit year with no separators.
		/// </summary>
		[FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoPagamento;

		/// <summary>
		/// Columns 96-110; the text form passes through TwoDecimalsConverter, which decides how the
		/// decimal places are written.
		/// </summary>
		[FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)),
		FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDoPagamento;

		[FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
		public String CodigoDaReceita;

		[FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
		public Int32 TipoDaInscricaoDaEmpresa;

		/// <summary>
		/// Kept as a string, so the zeros are only padding: "12345" becomes "00000000012345" and no
		/// numeric parsing happens.
		/// </summary>
		[FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
		public String NumeroDaInscricaoDaEmpresa;

		[FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
		public Int32 Tributo;

		[FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime Vencimento;

		[FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
		public String IeCodMunicipioNumeroDeclaracao;

		[FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
		public String DividaAtivaEtiqueta;

		/// <summary>
		/// Only month and year are kept in columns 168-173, so the day of a written value is
		/// dropped and a value read back falls on the first of the month.
		/// </summary>
		[FieldFixedLength(6), FieldConverter(ConverterKind.Date, "MMyyyy")]
		public DateTime Referencia;

		[FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
		public String NumeroDaParcela;

		[FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)),
		FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDaReceita;

		[FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)),
		FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorJuros;

		[FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)),
		FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorMulta;

		/// <summary>
		/// This single blank at column 230 keeps the return codes in 231-240.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public String Brancos;

		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
		public String OcorrenciasDeRetorno;
	}
}
