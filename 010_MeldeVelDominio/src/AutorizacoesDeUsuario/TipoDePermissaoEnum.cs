namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
	// ReSharper disable once InconsistentNaming
	public enum TipoDePermissaoEnum
	{
		Nenhuma,
		Varias,
		Completa,
		SomenteLeitura,
		Indefinida
	}
}
