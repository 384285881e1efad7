/*
 * Describes a 240-column segment N line for a vehicle licensing payment, parsed and produced by
 * FileHelpers from the fields in declaration order. The layout matches the other vehicle segments
 * through the payment option at column 162. It then adds a one-column document withdrawal option
 * at 163, which pushes the twelve-column registry number to 164-175. The blank run narrows to
 * 176-230 so the return codes still end at 240, and ExactLength enforces that total when reading.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote4
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoSergipe240SegmentoN7Licenciamento
	{
		[FieldFixedLength(3), CampoObrigatorio]
		public String CodigoDoBanco;

		/// <summary>
		/// Lot number is zero-padded to four columns at 4-7.
		/// </summary>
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

		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public String AnoBase;

		[FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
		public String Renavam;

		[FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
		public String EstadoUf;

		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public String CodigoMunicipio;

		[FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
		public String Placa;

		/// <summary>
		/// The payment option sits in column 162, directly before the one-column withdrawal option.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public String OpcaoDePagamento;

		/// <summary>
		/// This extra one-column field is why the filler below is 55 wide rather than 56. Both
		/// sizes must change together.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public String OpcaoRetiradaCrlv;

		/// <summary>
		/// Columns 164-175, one column later than in the other vehicle segments.
		/// </summary>
		[FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
		public String NovoRenavam;

		/// <summary>
		/// Columns 176-230.
		/// </summary>
		[FieldFixedLength(55), FieldAlign(AlignMode.Left, ' ')]
		public String Brancos;

		/// <summary>
		/// Columns 231-240, padded with blanks when written.
		/// </summary>
		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
		public String OcorrenciasDeRetorno;


	}
}
