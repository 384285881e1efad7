/*
 * Pairs a getter-only list of integration origins with a parameterless, void MontaLista.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Layouts
{
    public interface IFabricaDeOrigemIntegracaoVanApi
    {
        List<OrigemDeIntegracaoVanApi> OrigemDeIntegracaoVanApi { get; }
        void MontaLista();
    }
}
