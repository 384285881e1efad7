namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica;

/// <summary>
/// Values are the payment-form codes written to the remittance file, not a sequence. The number in
/// the comment above each member is a separate code for that tribute. Members are not in numeric
/// order: 22 to 24 come after 27. Cast by value, never by position.
/// </summary>
public enum EnumTributoBankOfAmerica
{
    /// <summary>
    /// FGTS - Fundo de Garantia do Tempo de Serviço - GFIP, SEFIP
    /// </summary>
    /// //040
    TributoFgts = 1,

    /// <summary>
    /// DARF Normal
    /// </summary>
    //040
    TributoDarfNormal = 16,

    /// <summary>
    /// GPS - Guia da Previdência Social
    /// </summary>
    //050
    TributoGps = 17,

    /// <summary>
    /// DARF Simples
    /// </summary>
    //061
    TributoDarfSimples = 18,

    /// <summary>
    /// IPTU Prefeituras
    /// </summary>
    //067
    TributoIptu = 19,

    /// <summary>
    /// DARJ - Documento de Arrecadação do Est. do Rio de Janeiro
    /// </summary>
    //106
    TributoDarj = 21,

    /// <summary>
    /// IPVA - Governo do Estado de São Paulo - Secretaria da Fazenda
    /// </summary>
    // 101
    TributoIpva = 25,

    /// <summary>
    /// Licenciamento e/ou Emissão do Primeiro Licenciamento - Estado de São Paulo - Secretaria da Fazenda
    /// </summary>
    // 101
    TributoLicenciamento = 26,

    /// <summary>
    /// DPVAT - Seguro Obrigatório DPVAT SEGUROS
    /// </summary>
    // 057
    TributoDpvat = 27,

    /// <summary>
    /// GARE-SP ICMS - Guia de Arrecadação Estadual - Governo do Estado de São Paulo - Secretaria da Fazenda
    /// Envio do Código de Barras
    /// </summary>
    //057
    TributoGareSpIcms = 22,

    /// <summary>
    /// GARE-SP DR - Guia de Arrecadação Estadual - Governo do Estado de São Paulo - Secretaria da Fazenda
    /// Envio do Código de Barras
    /// </summary>
    //057
    TributoGareSpDr = 23,

    /// <summary>
    /// GARE-SP ITCMD - Guia de Arrecadação Estadual - Governo do Estado de São Paulo - Secretaria da Fazenda
    /// Envio do Código de Barras
    /// </summary>
    //057
    TributoGareSpItcmd = 24
}
