namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa;
//Tipo de Documento – Posição: 110 a 110 (Tamanho 001)
public class TipoDeDocumentoBancoAlfa
{
	/// <summary>
	/// Single-character codes for column 110 of the detail record.
	/// </summary>
	public const string Tradicional = "1";
	public const string Escritural = "2";
}
