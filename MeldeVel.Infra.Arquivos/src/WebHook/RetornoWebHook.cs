/*
 * Shapes the envelopes a webhook poll returns and the error entries of a failed reply.
 */
namespace MeldeVel.Infra.Arquivos.WebHook
{
    public class RetornoWebHook
    {
        public string id { get; set; } 
        public string serviceId { get; set; }
        /// <summary>
        /// Raw JSON text of the message, parsed a second time by the handler.
        /// </summary>
        public string body { get; set; }
        public string dataRecebimento { get; set; }
        public string lido { get; set; }
    }

    public class RetornoErroWebHook
    {
        public string title { get; set; }
        public string status { get; set; }
        public string detail { get; set; }
        public string instance { get; set; }
        public string stack { get; set; }

    }

   
}
