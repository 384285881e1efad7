/*
 * String codes for Santander protest instructions; "3" defers to the beneficiary profile and "9"
 * cancels automatic protest.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander;

public class TipoDeProtestoSantander
{
	public const string NaoProtestar = "0";
	public const string ProtestarEmDiasCorridos = "1";
	public const string ProtestarEmDiasUteis = "2";
	public const string UtilizarPerfilBeneficiario = "3";
	public const string CancelamentoProtestoAutomatico = "9";
}
