/*
 * Identifies a partner by code and name, the shape returned for invalid phone numbers.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.WhatsApps
{
    public interface IParceiroTelefone
    {
        string ParceiroCodigo { get; set; }
        string ParceiroNome { get; set; }
    }
}
