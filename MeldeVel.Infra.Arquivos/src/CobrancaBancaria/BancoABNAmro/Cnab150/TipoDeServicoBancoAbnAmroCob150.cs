/*
 * Holds the text used to name the automatic debit service.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150
{
	public class TipoDeServicoBancoAbnAmroCob150
	{
		public const string DEBITOAUTOMATICO = "DEBITO AUTOMATICO";

	}
}
