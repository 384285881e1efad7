/*
 * Maps one 240-column segment N line for a vehicle tax payment, read and written by FileHelpers in
 * field declaration order. The shared header and payment columns run up to 134, followed by base
 * year, vehicle registry number, state, municipality, plate, payment option and a longer registry
 * number. A 56-column blank run from 175 to 230 pads the line so the return codes land at 231-240.
 * ExactLength rejects any line whose length differs from 240.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote4
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoSergipe240SegmentoN5Ipva
	{
		[FieldFixedLength(3), CampoObrigatorio]
		public String CodigoDoBanco;

		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public Int32 CodigoDoLote;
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
		/// Base year fills columns 135-138 as zero-padded text.
		/// </summary>
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public String AnoBase;

		[FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
		public String Renavam;

		/// <summary>
		/// The state letters are left-aligned and padded with blanks, unlike the zero-padded codes
		/// around them.
		/// </summary>
		[FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
		public String EstadoUf;

		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public String CodigoMunicipio;

		[FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
		public String Placa;

		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public String OpcaoDePagamento;

		/// <summary>
		/// Columns 163-174; the nine-column registry number above stays in 139-147.
		/// </summary>
		[FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
		public String NovoRenavam;

		/// <summary>
		/// Widening any field in this class means shrinking this one by the same amount to keep the
		/// 240-column total.
		/// </summary>
		[FieldFixedLength(56), FieldAlign(AlignMode.Left, ' ')]
		public String Brancos;

		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
		public String OcorrenciasDeRetorno;


	}
}
