/*
 * Describes the 400-character detail line whose first column is "3", for FileHelpers. It shares
 * the leading identification columns of the type 2 line. It then holds two percentage fields,
 * single-character flags, eight-column date text and a 13-column text value, with two long space
 * fillers before the six-digit sequence number.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400.Registros
{
	[FixedLengthRecord]
	public class BancoCitibankCob400Detalhe3
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EmpresaTipoInscricao;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EmpresaInscricao;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Convenio;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroControle;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EspecieTitulo;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Ocorrencia;

		/// <summary>
		/// These percentages go through FourDecimalConverter rather than the two-decimal converter
		/// used for money in the type 1 line, and that converter alone decides how the decimal maps
		/// to the 13 columns.
		/// </summary>
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(FourDecimalConverter))]
		public decimal PercentualMinimoPagamento;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(FourDecimalConverter))]
		public decimal PercentualMaximoPagamento;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AceitaPagamentoDivergente;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMulta;

		/// <summary>
		/// Dates here are eight-column zero-filled text, not six-column DateTime fields as in the
		/// type 1 line, so no date format is applied and an empty string becomes eight zeros.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataMulta;

		/// <summary>
		/// Kept as text, so the caller must supply the digits already formatted, and anything
		/// shorter than 13 characters is zero-filled on the left.
		/// </summary>
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ValorPercentualMulta;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataJurosMora;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string PeriodicidadeDeJuros;

		/// <summary>
		/// The 165-column and 77-column fillers place ApresentarMinimo at column 317 of the 400.
		/// </summary>
		[FieldFixedLength(165)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ApresentarMinimo;

		[FieldFixedLength(77)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
