/*
 * Maps the Pix webhook payload: a root pix array whose entries carry txid, valor, payment time in
 * horario, and componentesValor, each holding an original amount. ProcessamentoWebHookPixBbV1 sums
 * those amounts and compares the total with valor.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.BancoDoBrasil.Pix
{
    public class ComponentesValor
    {
        public Original original { get; set; }
    }

    public class Original
    {
        public decimal valor { get; set; }
    }

    public class Pix
    {
        public string endToEndId { get; set; }
        public string txid { get; set; }
        public decimal valor { get; set; }
        public List<ComponentesValor> componentesValor { get; set; }
        public string chave { get; set; }
        public System.DateTime horario { get; set; }
        public string infoPagador { get; set; }
    }

    public class RetornoBbWebHookPix
    {
        public List<Pix> pix { get; set; }
    }
}
