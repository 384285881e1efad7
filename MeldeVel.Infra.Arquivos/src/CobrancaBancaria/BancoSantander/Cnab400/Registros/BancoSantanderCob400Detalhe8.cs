/*
 * Lays out one detail line of type "8" as a FileHelpers fixed-length record, binding fields to
 * consecutive columns in declaration order. Amounts and percentages become text through
 * TwoDecimalsConverter. Codes are zero-filled on the left and text is padded with spaces on the
 * right. The class holds no link to any other record, so its sequence number is set like any other
 * field.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros
{
	/// <summary>
	/// Instant-payment detail line, type "8". Widths sum to 400 with the type in column 1.
	/// </summary>
	[FileHelpers.FixedLengthRecordAttribute()]
	public class BancoSantanderCob400Detalhe8
	{
		#region Seção Empresa

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string TipoDeRegistro = "8";

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string TipoDePagamento;

		/// <summary>
		/// An int zero-filled into columns 4-5, so 1 is written as "01".
		/// </summary>
		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public int QuantidadeDePagamentos;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string TipoValorInformado;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorMaximo;

		/// <summary>
		/// Percentages take five columns, 20-24 and 38-42, while the amounts beside them take 13.
		/// </summary>
		[FileHelpers.FieldFixedLength(5), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal PercentualMaximo;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorMinimo;

		[FileHelpers.FieldFixedLength(5), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal PercentualMinimo;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string TipoChavePix;

		/// <summary>
		/// ChavePix fills columns 44-120 and Txid fills 121-155; shorter values are followed by
		/// spaces.
		/// </summary>
		[FileHelpers.FieldFixedLength(77), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string ChavePix;

		[FileHelpers.FieldFixedLength(35), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Txid;

		/// <summary>
		/// 239 blanks pad the line from column 156 to 394 so the sequence lands at 395.
		/// </summary>
		[FileHelpers.FieldFixedLength(239), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos;

		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string SequencialArquivo;
		#endregion
	}
}
