namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa;
//Tipo de Inscriação do Sacado – Posição 002 a 003 (Tamanho 002)
public class TipoInscriacaoBancoAlfa
{
	/// <summary>
	/// Payer registration type codes. The generic mapping only produces 0, 1 and 2.
	/// </summary>
	public const string NaoInformado = "0";
	public const string Cpf = "1";
	public const string Cnpj = "2";
	public const string CpfDoSacador = "3";
	public const string CnpjDoSacador = "4";
}
