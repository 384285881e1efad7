/*
 * Maps one 240-column DARF Simples detail line (record type "3", segment "N") as a FileHelpers
 * fixed-length record. It shares the first 116 columns with the other N segments. After that come
 * tributo code 18, the apuração period, gross revenue and its percentage, and three amounts.
 * Declaration order is the column order, and the widths sum to 240.
 */
using System;
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote4
{
	[FixedLengthRecord]
	public class Tribanco240SegmentoN3DarfSimples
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
		/// Defaults to 18, while the GPS segment defaults to 17. It is not marked CampoObrigatorio,
		/// unlike the Tributo fields of the other N segments.
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public int Tributo = 18;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaInscricaoDaEmpresa;

		/// <summary>
		/// Written as day, month and four-digit year.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime PeriodoDeApuracao;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ReceitaBruta;

		/// <summary>
		/// Only seven columns, so the text TwoDecimalsConverter produces for this percentage must
		/// fit in seven characters after '0' padding on the left.
		/// </summary>
		[FieldFixedLength(7)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal PercencualReceitaBruta;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorPrincipal;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorMulta;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDeJuros;

		/// <summary>
		/// The fields before this one end at column 209 and OcorrenciasDeRetorno takes 231-240.
		/// These 21 blanks fill columns 210-230.
		/// </summary>
		[FieldFixedLength(21)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string OcorrenciasDeRetorno;
	}
}
