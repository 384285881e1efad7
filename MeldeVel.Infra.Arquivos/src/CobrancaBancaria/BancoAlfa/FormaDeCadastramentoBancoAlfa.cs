namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa;
//Forma de Cadastramento do Título A
public class FormaDeCadastramentoBancoAlfa
{
	/// <summary>
	/// Valor “1” – com cadastramento com emissão da Ficha de Compensação (SEM RECIBO)
	/// </summary>
	public const string ComCadastramento = "1";
	/// <summary>
	/// Valor “2” – sem cadastramento
	/// </summary>
	public const string SemCadastramento = "2";
	/// <summary>
	/// Valor “3” – com cadastramento para o Débito Automático, com emissão da Ficha de Compensaçao (SEM RECIBO)
	/// </summary>
	public const string ComCadastramentoRecusaDebitoAutomatico = "3";
}
