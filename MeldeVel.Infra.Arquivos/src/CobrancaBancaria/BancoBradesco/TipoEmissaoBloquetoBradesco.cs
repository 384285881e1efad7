namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;

/// <summary>
/// Codes for who distributes the slip.
/// </summary>
public class TipoEmissaoBloquetoBradesco
{
    /// <summary>
    /// DISTRIBÚI O BANCO
    /// </summary>
    public const string BancoDistribui = "1";

    /// <summary>
    /// DISTRIBÚI O CLIENTE
    /// </summary>
    public const string ClienteDistribui = "2";
}
