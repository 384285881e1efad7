namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Peru.Cbplp1024.Registros
{
	using System;
	using FileHelpers;

	using MeldeVel.Infra.Arquivos.Conversores;

	/// <summary>
	/// Fields are read in declaration order with the declared widths. A TRL line is only accepted
	/// by the selector when it is exactly 100 characters long.
	/// </summary>
	[FixedLengthRecord]
	public class TrailerRecordCbplt100
	{
		/// <summary>
		/// <para>Posição: Numérico, tamanho 15, posição 4 a 18.</para>
		/// <para>Número de transações no arquivo, opcional.</para>
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDeTransacoes;

		/// <summary>
		/// <para>Posição: Decimal, tamanho 15, posição 19 a 34.</para>
		/// <para>Valor total das transações no arquivo, 2 dígitos decimais, opcional.</para>
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorTotalTransacoes;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 15, posição 35 a 49.</para>
		/// <para>Número de registros no arquivo, opcional.</para>
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroRegistrosDeTerceiros;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 15, posição 50 a 64.</para>
		/// <para>Número de registros no arquivo, opcional.</para>
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroTotalDeRegistros;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 37, posição 65 a 228.</para>
		/// <para> Reservado para uso futuro. Alinhado à esquerda e completado com brancos.</para>
		/// </summary>
		[FieldFixedLength(37)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 3, posição 1 a 3.</para>
		/// <para>Registro tipo TRL: Valor “TRL”, identifica tipo do registro.</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoRegistro = "TRL";
	}
}
