namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;

/// <summary>
/// Registration type codes, for CPF or CNPJ of the payer or the drawer.
/// </summary>
public class TipoInscriacaoBancoBradesco
{
    /// <summary>
    /// Não informado
    /// </summary>
    public const string NaoInformado = "0";

    /// <summary>
    /// Cpf
    /// </summary>
    public const string Cpf = "1";

    /// <summary>
    /// Cnpj
    /// </summary>
    public const string Cnpj = "2";

    /// <summary>
    /// Cpf do sacador
    /// </summary>
    public const string CpfDoSacador = "3";

    /// <summary>
    /// Cnpj do sacador
    /// </summary>
    public const string CnpjDoSacador = "4";
}
