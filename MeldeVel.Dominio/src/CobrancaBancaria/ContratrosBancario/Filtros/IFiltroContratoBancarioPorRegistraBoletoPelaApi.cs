/*
 * Contract filter on the boolean flag for registering boletos through an API.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros
{
    public interface IFiltroContratoBancarioPorRegistraBoletoPelaApi : IFiltroContratoBancario
    {
        bool RegistraBoletoPelaApi { get; set; }
    }
}
