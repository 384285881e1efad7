namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400;

/// <summary>
/// Tipos de obtenção do código de barras.
/// Cnab400 linha 298.
/// </summary>
public static class BanestesTiposDeObtencaoDoCodigoDeBarras
{
    /// <summary>
    /// Single-character flag: "0" means typed, and "1" means read optically.
    /// </summary>
    public const string Digitacao = "0";
    public const string LeituraOtica = "1";
}
