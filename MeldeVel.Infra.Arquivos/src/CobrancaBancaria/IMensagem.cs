/*
 * A boleto message carries order, type, codes, date, destination, days to apply, amount,
 * percentage, description and a flag for whether to generate it.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public interface IMensagem
  {
    int Ordem { get; set; }

    TipoMensagemEnum TipoEnum { get; set; }

    int Codigo { get; set; }

    string CodigoInstrucao { get; set; }

    DateTime Data { get; set; }

    DestinoMensagenEnum DestinoEnum { get; set; }

    int DiasAplicar { get; set; }

    decimal Valor { get; set; }

    string Descricao { get; set; }

    decimal Percentual { get; set; }

    bool GerarMensagem { get; set; }
  }
}
