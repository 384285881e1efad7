/*
 * A boleto status id and its description.
 */
namespace MeldeVel.Service.Servicos.Api.Models
{
    public class StatusBoleto
    {
        public int StatusId { get; set; }
        public string Descricao { get; set; }
    }
}
