using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros
{
	/// <summary>
	/// Detalhe do arquivo - segmento Q
	/// </summary>
	[FixedLengthRecord()]
	public class BancoBradescoCob240SegmentoQ
	{
		/// <summary>
		/// Payer and guarantor details for the bill. The widths total 240, in declaration order.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

		/// <summary>
		/// Numbered in the same lot sequence as segment P, which it accompanies.
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;

		// Segmento para cada tipo de registro
		[FieldFixedLength(1)]
		public string Segmento = "Q";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// 01 - Entrada de Título, 02 - Pedido de Baixa (alteração somente de cadastro)
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AcaoRemessa;

		/// <summary>
		/// Documento do Sacado
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricaoSacado;

		/// <summary>
		/// Documento do Sacado
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string InscricaoSacado;

		/// <summary>
		/// Nome do Sacado
		/// </summary>
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoSacado;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EnderecoDoSacado;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string BairroSacado;

		/// <summary>
		/// Postal code written as 8 digits, right-aligned with zeros, so punctuation must be
		/// removed first.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CepSacado;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CidadeSacado;

		/// <summary>
		/// State abbreviation, two letters.
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UfSacado;


		/// <summary>
		/// Documento do Sacador (sempre colocar 3, quando não tiver)
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricaoSacador;

		/// <summary>
		/// Documento do Sacador (sempre colocar 3, quando não tiver)
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string InscricaoSacador;

		/// <summary>
		/// Nome do Sacador (sempre colocar nome fantasia empresa) 
		/// </summary>
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoSacador;

		/// <summary>
		/// Zero-padded. Empty means 000.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoCorrespondente;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumeroBancoCorrespondente;

		/// <summary>
		/// Trailing blanks that bring the line to 240 columns.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos5;
	}
}
