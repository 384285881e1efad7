/*
 * Models the PIX payload carried inside each Itau webhook message body, which is deserialized with
 * Json.NET. Member names are lower camel case to match the JSON keys.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.Itau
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
        /// <summary>
        /// This is the amount actually paid; it is compared with componentesValor.original.valor to
        /// derive the discount.
        /// </summary>
        public decimal valor { get; set; }
        public DateTime horario { get; set; }
        public string infoPagador { get; set; }
        public string chave { get; set; }
        /// <summary>
        /// This may be absent, and the processor then creates no document for this entry.
        /// </summary>
        public ComponentesValor componentesValor { get; set; }
        public object devolucoes { get; set; }
    }
    public class RetornoItauWebHookPix
    {
        public List<Pix> pix { get; set; }
    }


}
