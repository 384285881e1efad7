/*
 * Holds a contact's name and phone number.
 */
namespace MeldeVel.Dominio.WhatsApp
{
    public class Contato
    {
        public string Nome  { get; set; }
        public string Telefone { get; set; }
    }
}
