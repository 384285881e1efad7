/*
 * String codes "1" to "3" for Santander write-off and return options.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander;

public class TipoBaixaDevolucaoSantander
{
	public const string BaixarDevolver = "1";
	public const string NaoBaixarNaoDevolver = "2";
	public const string UtilizarPerfilBeneficiario = "3";
}
