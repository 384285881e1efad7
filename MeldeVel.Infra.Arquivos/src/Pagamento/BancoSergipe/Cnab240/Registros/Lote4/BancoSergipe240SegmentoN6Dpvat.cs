/*
 * Lays out a 240-column segment N line with the same fields, widths and order as
 * BancoSergipe240SegmentoN5Ipva. It has shared header and payment data up to column 134, then
 * vehicle data from base year through the twelve-column registry number ending at 174. Blanks fill
 * 175-230 and return codes fill 231-240. FileHelpers builds the columns from the fields in
 * declaration order, and ExactLength makes reading fail on any line that is not exactly 240 long.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote4
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoSergipe240SegmentoN6Dpvat
	{
		[FieldFixedLength(3), CampoObrigatorio]
		public String CodigoDoBanco;

		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public Int32 CodigoDoLote;
		/// <summary>
		/// The record type (column 8); the segment letter stands in column 14.
		/// </summary>
		[FieldFixedLength(1), CampoObrigatorio]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public Int32 NumeroSequencialDoRegistro;
		[FieldFixedLength(1), CampoObrigatorio]
		public string Segmento = "N";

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

		[FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoPagamento;

		[FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)),
		FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDoPagamento;

		[FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
		public String CodigoDaReceita;

		[FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
		public Int32 TipoDaInscricaoDaEmpresa;

		[FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
		public String NumeroDaInscricaoDaEmpresa;

		[FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
		public Int32 Tributo;

		/// <summary>
		/// Columns 135-138, zero-padded, so "24" would be written as "0024".
		/// </summary>
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public String AnoBase;

		[FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
		public String Renavam;

		[FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
		public String EstadoUf;

		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public String CodigoMunicipio;

		/// <summary>
		/// The plate occupies columns 155-161, left-aligned with trailing blanks.
		/// </summary>
		[FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
		public String Placa;

		/// <summary>
		/// A single free-text column at 162; any longer value does not fit the layout.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public String OpcaoDePagamento;

		[FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
		public String NovoRenavam;

		/// <summary>
		/// Columns 175-230; its width depends on the vehicle fields before it.
		/// </summary>
		[FieldFixedLength(56), FieldAlign(AlignMode.Left, ' ')]
		public String Brancos;

		/// <summary>
		/// Columns 231-240 are read back from return files; left-aligned with blank padding when
		/// written.
		/// </summary>
		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
		public String OcorrenciasDeRetorno;


	}
}
