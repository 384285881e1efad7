namespace MeldeVel.Dominio.CobrancaBancaria.WhatsApps
{
    /// <summary>
    /// Partner identified by code and name, returned when its phone is invalid.
    /// </summary>
    public class ParceiroTelefone : IParceiroTelefone
    {
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
    }
}
