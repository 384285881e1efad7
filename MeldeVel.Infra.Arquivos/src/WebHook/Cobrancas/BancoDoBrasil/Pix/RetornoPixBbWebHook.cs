/*
 * Data classes for a Pix webhook payload. RetornoBbWebHookPix holds a list of Pix entries, each
 * with identifiers, amount, key, timestamp and payer note. Each entry also holds a
 * ComponentesValor breakdown into original amount, fine and interest.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.BancoDoBrasil.Pix
{
    public class ComponentesValor
    {
        public Original original { get; set; }
        public Multa multa { get; set; }
        public Juros juros { get; set; }
    }

    public class Original
    {
        public decimal valor { get; set; }
    }

    public class Multa
    {
        public decimal valor { get; set; }
    }

    public class Juros
    {
        public decimal valor { get; set; }
    }

    public class Pix
    {
        public string endToEndId { get; set; }
        public string txid { get; set; }
        public decimal valor { get; set; }
        public ComponentesValor componentesValor { get; set; }
        public string chave { get; set; }
        public DateTime horario { get; set; }
        public string infoPagador { get; set; }
    }

    public class RetornoBbWebHookPix
    {
        public List<Pix> pix { get; set; }
    }
}
