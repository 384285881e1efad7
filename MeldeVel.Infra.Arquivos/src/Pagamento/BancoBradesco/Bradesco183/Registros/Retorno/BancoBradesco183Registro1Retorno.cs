/*
 * Lays out a detail line of a return file, chosen when a line starts with "1". It has the 22
 * remittance detail fields followed by three status fields, so each line is 182 + 16 = 198
 * characters.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Bradesco183.Registros.Retorno
{
	using Conversores;
	using FileHelpers;
	
	[FixedLengthRecord]
	public class BancoBradesco183Registro1Retorno
	{
		/// <summary>
		/// Unlike the remittance record, no default is set, because the value comes from the file
		/// being read.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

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

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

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
		/// Parsed through TwoDecimalsConverter; RetornoBradescoPag183 copies this one value into
		/// both the payment amount and the document amount.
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
		public string ControleContrparte;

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

		[FieldFixedLength(42)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Observacao;

		/// <summary>
		/// RetornoBradescoPag183 stores this value in the payment's DOC/TED purpose field.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoIspb;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Identificador;

		/// <summary>
		/// These three status fields are parsed but not consulted when payments are built; each
		/// payment gets the fixed occurrence code "00" instead.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SituacaoRemessa;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DescricaoSituacao;
		
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoErro;
	}
}
