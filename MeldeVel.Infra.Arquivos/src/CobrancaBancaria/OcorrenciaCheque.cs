/*
 * Cheque details attached to a charge occurrence: identifiers, status, bank account and decimal
 * amounts for value, interest, IOF and charges.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class OcorrenciaCheque
  {
    public string CodigoCheque { get; set; }

    public string NumeroCheque { get; set; }

    public int Status { get; set; }

    public Decimal ValorDoCheque { get; set; }

    public Decimal ValorJuros { get; set; }

    public Decimal ValorIof { get; set; }

    public Decimal ValorEncargos { get; set; }

    public string Banco { get; set; }

    public string Agencia { get; set; }

    public string ContaBancaria { get; set; }

    public string DescricaoOcorrencia { get; set; }

    public DateTime DataOcorrencia { get; set; }
  }
}
