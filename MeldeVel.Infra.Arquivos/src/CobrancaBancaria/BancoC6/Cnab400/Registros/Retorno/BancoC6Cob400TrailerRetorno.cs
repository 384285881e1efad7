using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400.Registros.Retorno
{
	/// <summary>
	/// Segmento Trailler
	/// </summary>
	[FixedLengthRecord]
	public class BancoC6Cob400TrailerRetorno
	{
		// Tipo de registro
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "9";

		#region Trailler com totalizadores gerais

		// Branco
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		// somatória dos boletos do arquivo
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ValorTotal;

		// Numero de registro
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeTotal;

		// Somatória dos boletos que foram pagos
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ValorTotalLiquidacao;

		// Numero de registros pagos
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeTotalLiquidacao;

		// Branco
		[FieldFixedLength(352)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos5;

		// numero sequencial do arquivo
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistro;

		#endregion
	}
}
