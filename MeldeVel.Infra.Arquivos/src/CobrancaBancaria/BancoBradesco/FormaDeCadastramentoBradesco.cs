namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;

/// <summary>
/// Registration form codes.
/// </summary>
public class FormaDeCadastramentoBradesco
{
    /// <summary>
    /// Gerar o nosso número
    /// </summary>
    public const string ComCadastramento = "1";

    /// <summary>
    /// Não gerar nosso número
    /// </summary>
    public const string SemCadastramento = "2";

    /// <summary>
    /// Com cadastramento e com recusa de débito automático
    /// </summary>
    public const string ComCadastramentoRecusaDebitoAutomatico = "3";
}
