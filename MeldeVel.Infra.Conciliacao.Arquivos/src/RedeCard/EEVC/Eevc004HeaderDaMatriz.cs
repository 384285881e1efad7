/*
 * Fixed-width line of 34 characters (3+9+22) read by FileHelpers in field order; the trailing name
 * field is marked optional.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
	[FixedLengthRecord]
	public class Eevc004HeaderDaMatriz
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaFilial;

		[FieldFixedLength(22)]
		[FieldAlign(AlignMode.Left, ' ')]
		[FieldOptional]
		public string NomeDaFilial;
	}
}
