namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400;

using System;

/// <summary>
/// Contém os elementos de tabela da entidade <see cref="TipoEmissaoDaPapeletaDeCobrancaBpnParibas"/>
/// </summary>
public class TipoEmissaoDaPapeletaDeCobrancaBpnParibas
{

    /// <summary>
    /// 1 - Banco Emite e Processa o Registro
    /// </summary>
    public const String BancoEmiteEProcessaRegistro = "1";

    /// <summary>
    /// 2 - Cliente Emite e o Banco Somente Processa o Registro
    /// </summary>
    public const String ClienteEmiteBancoProcessaRegistro = "2";

}
