/*
 * Ways a title is issued and distributed are enumerated as seven base values, 0 to 6, each with a
 * Portuguese Description, followed by alias names that reuse those values. Because aliases share
 * numbers, converting a stored number back to a name yields one name per value, and the
 * Description on an alias repeats that of its base value.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  public enum TipoEmissaoDistribuicaoTituloGenericoEnum
  {
    [Description("Empresa emite e envia")]
    EmpresaEmiteEnvia = 0,
    [Description("Banco emite e envia")]
    BancoEmiteEnvia = 1,
    [Description("Banco emite e envia e-mail")]
    BancoEmiteEnviaEmail = 2,
    [Description("Empresa emite e banco envia e-mail")]
    EmpresaEmiteBancoEnviaEmail = 3,
    [Description("Empresa emite e banco envia")]
    EmpresaEmiteBancoEnvia = 4,
    /// <summary>
    /// ImpressoBanco is base value 5 with its own description, unlike ImpressoCliente below, which
    /// only aliases 4.
    /// </summary>
    [Description("Banco emite e empresa envia")]
    ImpressoBanco = 5,
    [Description("Indefinido")]
    Indefinido = 6,
    /// <summary>
    /// Every member from here on aliases a base value: Aware, EmissaoBanco and DistribuicaoBanco
    /// are all 1, and EmissaoCliente and DistribuicaoCliente are both 0.
    /// </summary>
    [Description("Banco emite e envia")]
    Aware = BancoEmiteEnvia,
    [Description("Banco emite e envia e-mail")]
    InstituicaoDeposi = BancoEmiteEnviaEmail,
    /// <summary>
    /// BancoDistribui equals 3, whose description is the company-issues, bank-emails case, not the
    /// bank-issues one.
    /// </summary>
    [Description("Empresa emite e banco envia e-mail")]
    BancoDistribui = EmpresaEmiteBancoEnviaEmail,
    [Description("Banco emite e envia")]
    EmissaoBanco = BancoEmiteEnvia,
    [Description("Empresa emite e envia")]
    EmissaoCliente = EmpresaEmiteEnvia,
    [Description("Banco emite e envia")]
    DistribuicaoBanco = BancoEmiteEnvia,
    [Description("Empresa emite e envia")]
    DistribuicaoCliente = EmpresaEmiteEnvia,
    [Description("Empresa emite e banco envia")]
    ImpressoCliente = EmpresaEmiteBancoEnvia
  }
}
