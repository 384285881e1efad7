namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Peru.Cbplp1024.Registros
{
	using FileHelpers;

	using MeldeVel.Infra.Arquivos.Conversores;

	/// <summary>
	/// FileHelpers reads fixed-length fields in declaration order. Each field consumes its declared
	/// width from the line, so reordering or resizing any field shifts every field after it.
	/// </summary>
	[FixedLengthRecord]
	public class InvoiceRecordCbpli250
	{
		/// <summary>
		/// <para>Posição: Numérico, tamanho 10, posição 4 a 10.</para>
		/// <para>Número código do cliente atribuído pelo banco.</para>
		/// <para>O cliente deve fornecer o número assignado pelo banco no campo 1 do 
		/// registro tipo HDR.</para>
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroContaCliente;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 15, posição 11 a 25.</para>
		/// <para>O cliente deve preencher cada transação com um número de referência único.</para>
		/// <para>Como alternativa será utilizado o numero de referência único do banco, devolvido 
		/// no Arquivo CONFIRMATION FILE</para>
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ReferenciasTransacao;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 8, posição 28 a 35.</para>
		/// <para>Número sequencial dos registros no arquivo, este é único.</para>
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencial;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 4, posição 36.</para>
		/// <para>Número Sub-Sequencial: Campo utilizado quando a linha deste registro deve 
		/// ser considerada como um registro adicional da linha deste sequencial.</para>
		/// <para>Campo “000”: identifica uma nova remessa.</para>
		/// <para>Campo “1-N”. Identifica campo aditivo, remetido no mesmo dia.</para>
		/// </summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public int SubSequencia;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 75, posição 37 a 79.</para>
		/// <para>Informação contendo detalhes do pagamento (opcional).</para>
		/// </summary>
		[FieldFixedLength(75)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DetalhesDoPagamento;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 132, posição 25 a 228.</para>
		/// <para>Reservado para uso futuro. Alinhado à esquerda e completado com brancos.</para>
		/// </summary>
		[FieldFixedLength(132)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 3, posição 1 a 3.</para>
		/// <para>Registro tipo VOI: Valor “VOI”, identifica tipo do registro.</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoRegistro = "VOI";

		/// <summary>
		/// <para> Posição: Numérico, tamanho 3, posição 227 a 229.</para>
		/// <para>Registro tipo VOI: Valor “604”, identifica o país do cliente.</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroPaisCliente = "604";
	}
}
