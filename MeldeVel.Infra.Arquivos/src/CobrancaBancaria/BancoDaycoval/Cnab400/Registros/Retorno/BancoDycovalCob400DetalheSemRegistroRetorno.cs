/*
 * Maps a record one character wide whose only field is read right-aligned with space padding.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros.Retorno
{
	[FixedLengthRecord]
	public class BancoDycovalCob400DetalheSemRegistroRetorno
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string RegistroNulo;
	}
}
