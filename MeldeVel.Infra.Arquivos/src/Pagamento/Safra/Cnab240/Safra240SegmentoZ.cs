/*
 * Maps a 240-character detail line, record type 3 segment Z, carrying a payment's electronic
 * authentication and the caller's own number; ExactLength requires the widths below to total 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240 {
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class Safra240SegmentoZ {

		[FieldFixedLength(3), CampoObrigatorio]
		public string CodigoDoBanco = "422";

		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoLote;

		[FieldFixedLength(1), CampoObrigatorio]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencialDoRegistro;

		[FieldFixedLength(1), CampoObrigatorio]
		public string Segmento = "Z";

		/// <summary>
		/// Without FieldAlign these two fields use the FileHelpers default of left alignment padded
		/// with spaces.
		/// </summary>
		[FieldFixedLength(64)]
		public string AutenticacaoEletronicaDoPagamento;

		[FieldFixedLength(25)]
		public string SeuNumero;

		[FieldFixedLength(127), FieldAlign(AlignMode.Left, ' ')]
		public string Reservado;

		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
		public string Ocorrrencia;
	}
}
