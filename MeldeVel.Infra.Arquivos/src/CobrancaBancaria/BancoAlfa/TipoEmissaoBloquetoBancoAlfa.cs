namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa;

//Tipo de Emissão de Bloqueto – Posição: 111 a 111 (Tamanho 001)
public class TipoEmissaoBloquetoBancoAlfa
{
    /// <summary>
    /// Single-character codes for column 111, saying who distributes the slip.
    /// </summary>
    public const string BancoDistribui = "1";
    public const string ClienteDistribui = "2";
}
