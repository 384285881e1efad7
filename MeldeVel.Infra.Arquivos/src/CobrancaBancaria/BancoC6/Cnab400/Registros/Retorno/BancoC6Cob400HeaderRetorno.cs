using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400.Registros.Retorno
{
	/// <summary>
	/// Segmento Header
	/// </summary>
	[FixedLengthRecord]
	public class BancoC6Cob400HeaderRetorno
	{
		/// <summary>
		/// Record type code: "0" marks the header, as "1" marks the detail and "9" the trailer, so
		/// a multi-record reader can tell the three layouts apart by the first column. The
		/// initializer only matters when writing; reading overwrites it with the file's value.
		/// FileHelpers maps fields in declaration order, so each field's position comes from the
		/// widths before it. These widths add up to exactly 400 columns
		/// (1+1+7+2+8+2+5+12+12+26+3+25+4+12+4+6+264+6). Changing one width or the order shifts
		/// every later column.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "0";

		#region Header Logo

		// Header logo de cobrança
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int Operacao;

		// Texto de identificação do lay-out
		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string LiteralRetorno;

		// Código do Tipo de Serviço
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public int TipoDeServico;

		// Literal de serviço
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string LiteralServico;

		// Espaço reservado
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		// Contador de arquivo
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContadorArquivo;

		// Conta de Cobrança
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaCobranca;

		// Código do convênio da empresa com o Banco
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoConvenio;

		// Brancos
		[FieldFixedLength(26)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		// Código do banco
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoBanco;

		// nome de extenso do banco
		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco;

		// Branco
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		// Nº da conta de cobranca direta
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaCobrancaDireta;

		// Branco
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4;

		// data da geração do arquivo
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataMovimento;

		// Branco
		[FieldFixedLength(264)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos5;

		// Sequencial registro
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistro;

		#endregion
	}
}
