namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs;

/// <summary>
/// Codes the DDA files use.
/// </summary>
public static class DdaEnumerador
{
    /// <summary>
    /// Registration type of the company a DDA slip names (1 CPF, 2 CNPJ).
    /// </summary>
    public enum TipoInscricaoEmpresaDeDda
    {
        Cpf = 1,
        Cnpj = 2
    }
}
