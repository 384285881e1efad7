/*
 * One slip or remittance message with order, type, amount, percentage and date. DestinoEnum is the
 * field ImpressaoBoleto filters on before printing.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class Mensagem : IMensagem
  {
    public int Ordem { get; set; }

    public TipoMensagemEnum TipoEnum { get; set; }

    public DestinoMensagenEnum DestinoEnum { get; set; }

    public int Codigo { get; set; }

    public string CodigoInstrucao { get; set; }

    public DateTime Data { get; set; }

    public int DiasAplicar { get; set; }

    public Decimal Valor { get; set; }

    public string Descricao { get; set; }

    public Decimal Percentual { get; set; }

    public bool GerarMensagem { get; set; }
  }
}
