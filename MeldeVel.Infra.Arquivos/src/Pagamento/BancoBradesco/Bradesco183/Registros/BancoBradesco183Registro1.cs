/*
 * Lays out one detail line of a remittance file: the paying account's identification, the amount
 * and the counterparty account. It has 22 fixed-width fields totalling 182 characters, the same
 * width as the header and trailer records.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Bradesco183.Registros
{
	using Conversores;
	using FileHelpers;

	[FixedLengthRecord]
	public class BancoBradesco183Registro1
	{
		/// <summary>
		/// Initialized to "1", so each new detail is written with the first character the return
		/// reader uses to recognize detail lines.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CpfCnpj;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Filial;
		
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Controle;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoDaConta;

		/// <summary>
		/// Defaults to "237", the code the return reader assigns to every account it builds; the
		/// counterparty bank below has no default and must be set.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco = "237";

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Conta;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Razao;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Modalidade;

		/// <summary>
		/// Formatting goes through TwoDecimalsConverter rather than FileHelpers' default decimal
		/// handling, and the 17 characters are zero-padded on the left.
		/// </summary>
		[FieldFixedLength(17)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoTitulo;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CpfCnpjContraparte;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string FilialContraparte;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ControleContraparte;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoDaContaContraparte;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoContraparte;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaContraparte;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaContraparte;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string RazaoContraparte;

		/// <summary>
		/// Free-text fields are left-aligned and padded with spaces, unlike the identifier fields
		/// above, which are right-aligned and padded with zeros.
		/// </summary>
		[FieldFixedLength(42)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Observacao;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoIspb;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Identificador;
	}
}
