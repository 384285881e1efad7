/*
 * Maps the 240-column segment "5" detail line (record type "3") as a FileHelpers fixed-length
 * record. It repeats the shared leading columns, then adds debit list, document and emission-date
 * fields. Declaration order is the column order, and the widths sum to 240.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros
{
	[FixedLengthRecord]
	public class Tribanco240Segmento5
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
		public string Segmento = "5";

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		/// <summary>
		/// Left-aligned with '0' padding, so the zeros go on the right: "12" in these nine columns
		/// becomes "120000000". The other '0' left-aligned fields below behave the same way.
		/// </summary>
		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, '0')]
		public string NumeroListaDebito;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, '0')]
		public string HorarioDoDebito;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, '0')]
		public string ComplementoTipoServico;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, '0')]
		public string SegundaLinhaExtrato;

		[FieldFixedLength(50)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UsoDaEmpresa;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, '0')]
		public string TipoDeDocumento;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, '0')]
		public string NumeroDoDocumento;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string SerieDoDocumento;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		/// <summary>
		/// Written as day, month and four-digit year, ending at column 135.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDeEmissao;

		/// <summary>
		/// These 95 blanks fill columns 136-230, ahead of the 10 final occurrence columns.
		/// </summary>
		[FieldFixedLength(95)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Ocorrencias;
	}
}
