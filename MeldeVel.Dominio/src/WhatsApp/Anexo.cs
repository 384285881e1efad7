/*
 * Holds an attachment's name and its content as a Base64 string.
 */
namespace MeldeVel.Dominio.WhatsApp
{
    public class Anexo
    {
        public string Nome { get; set; }
        public string Base64 { get; set; }
    }
}
