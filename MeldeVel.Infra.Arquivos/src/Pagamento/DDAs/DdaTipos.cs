namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs;

/// <summary>
/// Optional record types are compared as two-character text.
/// </summary>
public static class DdaTipoDeRegistroOpcional
{
    public const string TIPO_REGISTRO_OPCIONAL_02 = "02";

    public const string TIPO_REGISTRO_OPCIONAL_03 = "03";

    public const string TIPO_REGISTRO_OPCIONAL_51 = "51";
}

/// <summary>
/// Same letters as TipoDaOperacao.CAPTURA and the T in TipoDaOperacao.
/// </summary>
public static class DdaTipoOperacao
{
    public const string Captura = "I";

    public const string ArquivoRetorno = "T";
}
