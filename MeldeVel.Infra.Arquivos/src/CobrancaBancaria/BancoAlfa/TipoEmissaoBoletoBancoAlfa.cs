namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa;
//Tipo de Emissão do Boleto – Posição 115 a 115 (Tamanho 001)
public class TipoEmissaoBoletoBancoAlfa
{
	/// <summary>
	/// Valor “1” – Emissão do Boleto e Processamento do Registro realizado pelo Banco (com emissão da Ficha de Compensação (SEM RECIBO))
	/// </summary>
	public const string BancoEmiteEProcessaRegistro = "1";
	/// <summary>
	/// Valor “2” – Emissão do Boleto e Processamento do Registro realizado pelo Cliente (com Emissão)
	/// </summary>
	public const string ClienteEmiteBancoProcessaRegistro = "2";
}
