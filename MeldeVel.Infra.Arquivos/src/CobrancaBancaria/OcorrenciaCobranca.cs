/*
 * Holds one charge occurrence: identifiers, dates kept as strings, decimal amounts, Pix data, and
 * nested card, cheque and credit-split details.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class OcorrenciaCobranca
  {
    /// <summary>
    /// Every list and nested object starts non-null, so consumers can add items or read fields
    /// without null checks unless a setter later replaces them.
    /// </summary>
    public OcorrenciaCobranca()
    {
      this.DadosOcorrencia = new List<DadoOcorrencia>();
      this.MotivosOcorrencia = new List<MotivoOcorrencia>();
      this.OcorrenciaCobrancaCartao = new OcorrenciaCobrancaCartao();
      this.OcorrenciaCheque = new OcorrenciaCheque();
      this.OcorrenciasRateioCredito = new List<OcorrenciaRateioCredito>();
    }

    public List<DadoOcorrencia> DadosOcorrencia { get; set; }

    public List<MotivoOcorrencia> MotivosOcorrencia { get; set; }

    public string NossoNumero { get; set; }

    public string OcorrenciaCodigo { get; set; }

    /// <summary>
    /// Dates are plain strings here; no parsing or format check happens in this class.
    /// </summary>
    public string DataOcorrencia { get; set; }

    public string DataCredito { get; set; }

    public bool Pagamento { get; set; }

    public string NumeroControle { get; set; }

    public string NumeroDocumento { get; set; }

    public Decimal ValorDesconto { get; set; }

    public Decimal ValorAbatimento { get; set; }

    public Decimal ValorJurosPago { get; set; }

    public Decimal ValorMultaPaga { get; set; }

    public Decimal ValorOutrosAcrescimos { get; set; }

    public Decimal ValorPago { get; set; }

    public Decimal ValorTaxaCobranca { get; set; }

    public Decimal ValorIof { get; set; }

    public string Banco { get; set; }

    public Decimal ValorCredito { get; set; }

    public string Agencia { get; set; }

    public string ContaBancaria { get; set; }

    public Decimal ValorOutrasDespesas { get; set; }

    public int ModalidadeId { get; set; }

    public string Carteira { get; set; }

    public string TipoDeCobranca { get; set; }

    public string TipoDeCobrancaAnterior { get; set; }

    public Decimal JurosDoDesconto { get; set; }

    public bool ValoresDescontoDuplicataVemDoLayout { get; set; }

    public string QrCodePix { get; set; }

    public string LinkUrlPix { get; set; }

    public string TxIdPix { get; set; }

    public string HistoricoDiario { get; set; }

    public string DataVencimentoTitulo { get; set; }

    /// <summary>
    /// OcorrenciaCobrancaCartao and OcorrenciaCheque always exist after construction, so their
    /// presence does not show the occurrence's kind; check this flag instead.
    /// </summary>
    public bool EhCartao { get; set; }

    public OcorrenciaCobrancaCartao OcorrenciaCobrancaCartao { get; set; }

    public OcorrenciaCheque OcorrenciaCheque { get; set; }

    public string NossoNumeroCorrespondente { get; set; }

    public List<OcorrenciaRateioCredito> OcorrenciasRateioCredito { get; set; }

    public bool CancelarAbatimento { get; set; }
      
    public bool NaoAtualizarDadosCobranca { get; set; }
  }
}
