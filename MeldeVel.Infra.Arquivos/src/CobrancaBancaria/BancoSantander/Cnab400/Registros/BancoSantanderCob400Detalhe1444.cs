namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros
{
	/// <summary>
	/// Extends the base detail with a 44-digit key. Base fields are emitted first, so the key
	/// follows the sequence number and the line grows to 444 columns, not 400.
	/// </summary>
	[FileHelpers.FixedLengthRecordAttribute()]
	public class BancoSantanderCob400Detalhe1444 : BancoSantanderCob400Detalhe1
	{
		#region Seção Empresa

		[FileHelpers.FieldFixedLength(44), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string ChaveNfe;
		#endregion
	}
}
