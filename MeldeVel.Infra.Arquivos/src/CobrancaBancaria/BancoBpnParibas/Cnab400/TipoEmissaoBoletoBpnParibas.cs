namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400;

/// <summary>
/// Tipos de emissão do boleto do CNAB 400
/// </summary>
public class TipoEmissaoBoletoBpnParibas
{
    /// <summary>
    /// Banco emite e envia o boleto ao cliente (ênfase em contabilização).
    /// </summary>
    /// <remarks>'08'.Comandos de Instrução para Registro em Cobrança</remarks>
    public const string BancoEmiteEPosta = "08";
    /// <summary>
    /// Cliente emite e Banco posta
    /// </summary>
    /// <remarks>'09'. Comandos de Instrução para Registro em Cobrança</remarks>
    public const string ClienteEmiteEPosta = "09";
}
