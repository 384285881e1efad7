/*
 * Maps detail record type "3", segment "Q", which holds the payer's and the drawer's registration,
 * name and address. FileHelpers places its 21 fields in declaration order across 240 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240SegmentoQ
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;

		[FieldFixedLength(1)]
		public string Segmento = "Q";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRemessa;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricaoSacado;

		/// <summary>
		/// Fifteen characters, left-padded with zeros. TipoInscricaoSacado just before it is a
		/// separate one-character column.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string InscricaoSacado;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoSacado;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EnderecoDoSacado;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string BairroSacado;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CepSacado;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CidadeSacado;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UfSacado;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricaoSacador;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string InscricaoSacador;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoSacador;

		/// <summary>
		/// Right-aligned with spaces, so a short or empty bank code becomes leading blanks, not
		/// zeros.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string BancoCorrespondente;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumBcoCorrepondente;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
	}
}
