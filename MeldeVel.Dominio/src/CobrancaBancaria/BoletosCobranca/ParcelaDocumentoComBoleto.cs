/*
 * Carries one installment of a document and its boleto details as a plain data record. Every
 * property is publicly settable, and nothing is validated or computed here.
 */
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
  public class ParcelaDocumentoComBoleto
  {
    public int DocumentoId { get; set; }
    public int TipoDocumento { get; set; }
    public int ParcelaId { get; set; }
    public DateTime Vencimento { get; set; }
    /// <summary>
    /// Nullable, unlike Vencimento, so an installment can carry no boleto due date.
    /// </summary>
    public DateTime? VencimentoBoleto { get; set; }
    public string BoletoId { get; set; }
    public string NossoNumero { get; set; }
    /// <summary>
    /// Nullable, so a row may have no boleto generation date.
    /// </summary>
    public DateTime? DataGeracaoBoleto { get; set; }
    public string StatusId { get; set; }
    public string ModalidadeId { get; set; }
    public string SituacaoId { get; set; }
    public string Observacao { get; set; }
    public string NumeroControle { get; set; }
    public string ContratoId { get; set; }
    public string ParcelaAgrupada { get; set; }
    public string GerarBoleto { get; set; }
    public string FormaDePagamento { get; set; }
    public decimal ValorParcela { get; set; }
  }
}
