namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;

/// <summary>
/// Codes for who issues the slip.
/// </summary>
public class TipoEmissaoBoletoBradesco
{
    /// <summary>
    /// Banco emite e processa registro
    /// </summary>
    public const string BancoEmiteEProcessaRegistro = "1";

    /// <summary>
    /// Cliente emite e Banco processa registro
    /// </summary>
    public const string ClienteEmiteBancoProcessaRegistro = "2";
}
