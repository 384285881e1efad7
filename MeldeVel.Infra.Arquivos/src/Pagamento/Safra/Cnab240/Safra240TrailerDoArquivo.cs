/*
 * Maps the 240-character file trailer, record type 9, which holds the lot, record and
 * reconciliation counts; ExactLength requires the widths to total 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240 {
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class Safra240TrailerDoArquivo {

		[FieldFixedLength(3), CampoObrigatorio]
		public string CodigoDoBanco = "422";

		/// <summary>
		/// Padding here uses '9' rather than '0', so a short value such as "1" is written as
		/// "9991".
		/// </summary>
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
		public string CodigoDoLote;

		[FieldFixedLength(1), CampoObrigatorio]
		public string TipoDeRegistro = "9";

		[FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
		public int TotalDaQuantidadeDeLotes;

		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
		public int TotalDaQuantidadeDeRegistros;

		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
		public int TotalDaRegistroConciliacao;

		[FieldFixedLength(205), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
	}
}
