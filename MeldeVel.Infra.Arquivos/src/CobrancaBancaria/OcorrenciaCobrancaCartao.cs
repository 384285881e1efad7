/*
 * Card payment details of an occurrence: card number, validity as a string, receipt, installment
 * count and total amount.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class OcorrenciaCobrancaCartao
  {
    public string NumeroDoCartao { get; set; }

    public string ValidadeCartao { get; set; }

    public string Comprovante { get; set; }

    public int Parcelas { get; set; }

    public Decimal ValorTotalTransacao { get; set; }

    public int IdMetodoPagamentoCartao { get; set; }
  }
}
