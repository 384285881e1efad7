/*
 * Declares one parameterless, void action that creates the flow-item field with its query.
 */
namespace MeldeVel.Dominio.Sbo.ItensDeFormulario
{
    public interface ICriarCampoItemDeFluxoSbo
    {
        void CriarCampoComConusltaItemDeFluxoSbo();
    }
}
