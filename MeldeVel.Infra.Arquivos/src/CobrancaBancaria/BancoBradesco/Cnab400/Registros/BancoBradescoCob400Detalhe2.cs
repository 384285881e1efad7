/*
 * Maps the type "2" line of the Bradesco CNAB 400 file: four 80-character free-text message
 * columns, two further discount dates and amounts, then the carteira, account and NossoNumero
 * columns, and finally the sequence field. The widths sum to 400, and ExactLength makes a line of
 * any other length fail on read.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob400Detalhe2
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "2";

		[FieldFixedLength(80)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem1;

		[FieldFixedLength(80)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem2;

		[FieldFixedLength(80)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem3;

		[FieldFixedLength(80)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem4;

		/// <summary>
		/// The date is kept as text, so the caller formats its six characters. An empty value is
		/// written as six zeros, as is DataDesconto3.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto2;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDesconto2;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto3;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDesconto3;

		/// <summary>
		/// Seven characters of filler keep the later columns at their fixed positions. A shorter
		/// value is right-padded with spaces.
		/// </summary>
		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroCarteira;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaCorrente;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ContaCorrenteDigito;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NossoNumero;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
