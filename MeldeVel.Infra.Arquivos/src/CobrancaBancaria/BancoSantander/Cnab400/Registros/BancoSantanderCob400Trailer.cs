/*
 * Lays out the trailer as a FileHelpers fixed-length record; none of its values are computed here,
 * so the count, total and sequence are written exactly as set.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros
{
	/// <summary>
	/// File trailer, type "9", always the last line. 1 + 6 + 13 + 374 + 6 = 400 columns.
	/// </summary>
	[FileHelpers.FixedLengthRecordAttribute()]
	public class BancoSantanderCob400Trailer
	{
		#region Rodapé-Arquivo

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string TipoDeRegistro = "9";

		/// <summary>
		/// Six zero-filled columns, 2-7, so a count of 12 is written as "000012".
		/// </summary>
		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public int QuantidadeRegistroArquivo;

		/// <summary>
		/// Fills columns 8-20 through TwoDecimalsConverter.
		/// </summary>
		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorTotalTitulos;

		/// <summary>
		/// An empty value is written as 374 zeros, filling columns 21-394.
		/// </summary>
		[FileHelpers.FieldFixedLength(374), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Zeros;
		#endregion

		#region Rodapé-Registro

		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string SequencialArquivo;
		#endregion
	}
}
