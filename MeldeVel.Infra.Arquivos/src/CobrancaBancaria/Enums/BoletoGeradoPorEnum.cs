/*
 * Who generates a boleto is enumerated, with Description attributes carrying the Portuguese
 * display text for each value.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  public enum BoletoGeradoPorEnum
  {
    [Description("Não Definido")]
    NaoDefinido = 0,
    [Description("Banco")]
    Banco = 1,
    [Description("Empresa")]
    Empresa = 2,
    [Description("Banco")]
    GeradoPeloBanco = Banco,
    [Description("Empresa")]
    GeradoPelaEmpresa = Empresa,
    /// <summary>
    /// Parceiro, GeradoPelaEmpresa and Empresa all equal 2, so a stored 2 reads back under one name
    /// only and always shows the description "Empresa".
    /// </summary>
    [Description("Empresa")]
    Parceiro = Empresa,
    [Description("Controlador de Produtos")]
    GeradoPeloControladorDeProdutos = 3
  }
}
