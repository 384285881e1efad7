/*
 * Describes a 240-column segment W line with two 80-column complementary text blocks, a revenue
 * code, a registration, guarantee-fund identifier and seal fields, read and written by FileHelpers
 * in field declaration order. The widths sum to 240, which ExactLength enforces when reading.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote4
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoSergipe240SegmentoW
	{
		[FieldFixedLength(3), CampoObrigatorio]
		public string CodigoDoBanco;

		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoLote;
		/// <summary>
		/// The record type (column 8); the letter "W" stands in column 14 and the two-digit tribute
		/// identifier in 229-230.
		/// </summary>
		[FieldFixedLength(1), CampoObrigatorio]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencialDoRegistro;
		[FieldFixedLength(1), CampoObrigatorio]
		public string Segmento = "W";

		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public string ComplementodeRegistro;

		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public string IdentificaUsoDaInformacao;

		/// <summary>
		/// With no FieldAlign, FileHelpers' default left alignment with space padding applies to
		/// columns 17-96.
		/// </summary>
		[FieldFixedLength(80)]
		public string InformacaoComplementar1;

		/// <summary>
		/// Columns 97-176, the second 80-column text block.
		/// </summary>
		[FieldFixedLength(80)]
		public string InformacaoComplementar2;

		[FieldFixedLength(6)]
		public string CodigoDaReceita;

		[FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
		public int TipoDaInscricaoDaEmpresa;

		[FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaInscricaoDaEmpresa;

		/// <summary>
		/// Columns 199-214, left-aligned and blank-padded.
		/// </summary>
		[FieldFixedLength(16), FieldAlign(AlignMode.Left, ' ')]
		public string IdentificadorDoFgts;

		[FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
		public string LacreConectividadeSocial;

		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		[FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		/// <summary>
		/// Defaults to 1, which is written zero-padded as "01".
		/// </summary>
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
		public int IdentificacaoDoTributo = 1;

		/// <summary>
		/// Columns 231-240, blank-padded on write.
		/// </summary>
		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
		public string Ocorrencias;



	}
}
