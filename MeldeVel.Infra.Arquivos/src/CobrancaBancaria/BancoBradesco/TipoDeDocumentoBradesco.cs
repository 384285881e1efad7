namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;

/// <summary>
/// Document type codes for Bradesco.
/// </summary>
public class TipoDeDocumentoBradesco
{
    /// <summary>
    /// Titulo Tradicional
    /// </summary>
    public const string Tradicional = "1";

    /// <summary>
    /// Titulo Escritural
    /// </summary>
    public const string Escritural = "2";
}
