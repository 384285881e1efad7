/*
 * Sim equals FullNone and Leitura equals FullReadNone, so each pair is one value at run time.
 */
namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
	public enum TipoDeOpcaoEnum
	{
		FullReadNone = 0,
		FullNone = 1,
		Sim = FullNone,
		Leitura = FullReadNone
	}
}
