/*
 * Maps the 240-column file header line (record type "0") as a FileHelpers fixed-length record. Its
 * widths sum to 240 and declaration order is the column order. Initializers give new records bank
 * code "634", bank name "TRIBANCO" and layout "087". The remaining values come from the caller or
 * from the line being read.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros
{
	[FixedLengthRecord]
	public class Tribanco240HeaderArquivo
	{
		[FieldFixedLength(3)]
		[CampoObrigatorio]
		public string CodigoDoBanco = "634";

		/// <summary>
		/// Held as text, so an empty value is written as "0000".
		/// </summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDoLote;

		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public string TipoDeRegistro = "0";

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		/// <summary>
		/// A single column here, while the N segments give their field of the same name two
		/// columns.
		/// </summary>
		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public int TipoDaInscricaoDaEmpresa;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaInscricaoDaEmpresa;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoDoConvenio;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		/// <summary>
		/// Right-aligned with spaces, so an empty digit becomes one blank column.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string DigitoDaAgencia;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Conta;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoDaConta;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string DigitoAgenciaEConta;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco = "TRIBANCO";

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(1)]
		public int CodigoDoArquivoRemessaRetorno;

		/// <summary>
		/// Date and time of generation are split: this field holds day, month and year, and the
		/// next holds only hours, minutes and seconds.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDeGeracao;

		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "HHmmss")]
		public DateTime HoraDaGeracao;

		/// <summary>
		/// Six columns, zero-filled on the left.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequenciaNsa;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LayoutDoArquivo = "087";

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DesidadeDoArquivo;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ResevadoBanco;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ReservadoEmpresa;

		[FieldFixedLength(29)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos7;
	}
}
