/*
 * Adds a ProcessoDdaServicoEnum value to the DDA filter for the automatic-link service step.
 */
namespace MeldeVel.Dominio.Pagamentos.DDAs.Filtros
{
    public interface IFiltroDdaPorServicoVinculoAutomatico : IFiltroDda
    {
        ProcessoDdaServicoEnum ProcessoDdaServicoEnum { get; set; }
    }
}
