/*
 * Holds e-Extrato version 93 sale records with every value kept as a string, so amounts, rates and
 * dates are parsed by whoever consumes them. The installment variant repeats all sale fields and
 * adds installment number, amounts and status. RetornoSucessoEExtratoV93.vendas uses that variant.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato.Versao93.Retorno {

  /// <summary>
  /// A single sale as returned, with no validation or conversion of any field.
  /// </summary>
  public class DetalhesDeVendasEExtratoV93 {

    /// <summary>
    /// A list of the same type, so one record can hold nested sale records.
    /// </summary>
    public List<DetalhesDeVendasEExtratoV93> vendasV9 { get; set; }
    public string dataVenda { get; set; }
    public string nsu { get; set; }
    public string autorizacao { get; set; }
    public string plano { get; set; }
    public string rede { get; set; }
    public string bandeira { get; set; }
    public string produto { get; set; }
    public string numeroLote { get; set; }
    public string areaCliente { get; set; }
    public string banco { get; set; }
    public string agencia { get; set; }
    public string conta { get; set; }
    public string codigoLojaErp { get; set; }
    public string codigoEstabelecimento { get; set; }
    public string statusConciliacao { get; set; }
    public string dataCredito { get; set; }
    public string valorVenda { get; set; }
    public string taxaAdministracao { get; set; }
    public string numeroCartao { get; set; }
    public string taxaAntecipacao { get; set; }
    public string modoCaptura { get; set; }
    public string horaVenda { get; set; }
    public string tid { get; set; }
    public string maquinaLoja { get; set; }
    public string valorTaxaAdministracao { get; set; }
    public string codigoProduto { get; set; }
    public string motivoConciliacao { get; set; }

  }

  /// <summary>
  /// Does not inherit from the sale class but repeats its fields. A field added to one class must
  /// be added to the other by hand.
  /// </summary>
  public class DetalhesDeVendasParcelaEExtratoV93 {

    /// <summary>
    /// A nested list of the installment type, matching the sale class's vendasV9.
    /// </summary>
    public List<DetalhesDeVendasParcelaEExtratoV93> vendasV9 { get; set; }
    public string dataVenda { get; set; }
    public string nsu { get; set; }
    public string autorizacao { get; set; }
    public string plano { get; set; }
    public string rede { get; set; }
    public string bandeira { get; set; }
    public string produto { get; set; }
    public string numeroLote { get; set; }
    public string areaCliente { get; set; }
    public string banco { get; set; }
    public string agencia { get; set; }
    public string conta { get; set; }
    public string codigoLojaErp { get; set; }
    public string codigoEstabelecimento { get; set; }
    public string statusConciliacao { get; set; }
    public string dataCredito { get; set; }
    public string valorVenda { get; set; }
    public string taxaAdministracao { get; set; }
    public string numeroCartao { get; set; }
    public string taxaAntecipacao { get; set; }
    public string modoCaptura { get; set; }
    public string horaVenda { get; set; }
    public string tid { get; set; }
    public string maquinaLoja { get; set; }
    public string valorTaxaAdministracao { get; set; }
    public string codigoProduto { get; set; }
    public string motivoConciliacao { get; set; }

    /// <summary>
    /// Fields present only in the installment record: number, gross and net amount, and status, all
    /// as strings.
    /// </summary>
    public string parcela { get; set; }
    public string valorParcela { get; set; }
    public string valorLiquidoParcela { get; set; }
    public string status { get; set; }

  }

}
