
/*
 * Holds an error-style reply with title, int status, detail, instance and stack. The property
 * names are lowercase as they stand.
 */
namespace MeldeVel.Dominio.WhatsApp
  
{
    public class WhatsAppRetornoApi
    {
        public string title { get; set; }
        public int status { get; set; }
        public string detail { get; set; }
        public string instance { get; set; }
        public string stack { get; set; }
    }
}
