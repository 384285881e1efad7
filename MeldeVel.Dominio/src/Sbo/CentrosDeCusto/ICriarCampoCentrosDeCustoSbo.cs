/*
 * Declares one parameterless, void action that creates a cost-center field with its query.
 */
namespace MeldeVel.Dominio.Sbo.CentrosDeCusto
{
    public interface ICriarCampoCentrosDeCustoSbo
    {
        void CriarCampoComConusltaCentrosDeCustoSbo();
    }
}
