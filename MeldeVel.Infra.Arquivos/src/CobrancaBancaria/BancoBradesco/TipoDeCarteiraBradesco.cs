namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;

/// <summary>
/// Carteira type codes for Bradesco collection.
/// </summary>
public class TipoDeCarteiraBradesco
{
    /// <summary>
    /// Cobrança Simples ( sem Registro )
    /// </summary>
    public const string CobrancaSimples = "1";

    /// <summary>
    /// Cobrança Vinculada ( COm Registro )
    /// </summary>
    public const string CobrancaVinculada = "2";

    /// <summary>
    /// Cobrança Caucionada ( Com Registro )
    /// </summary>
    public const string CobrancaCaucionada = "3";

    /// <summary>
    /// Cobrança Descontada
    /// </summary>
    public const string CobrancaDescontada = "4";

    /// <summary>
    /// Cobrança Vendor
    /// </summary>
    public const string CobrancaVendor = "5";
}
