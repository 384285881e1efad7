/*
 * Repository of van configurations keyed by int id; ValidaVanVinculadaProcesso reports its check
 * on a van id as a string, not a bool.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Vans
{
    public interface ITodasAsVanOnlineApi
    {
        VanOnlineApi ObterPor(int id);
        List<VanOnlineApi> ObterTodas();
        void Incluir(VanOnlineApi vanOnlineApi);
        void Atualizar(VanOnlineApi vanOnlineApi);
        void Remover(VanOnlineApi vanOnlineApi);
        string ValidaVanVinculadaProcesso(int id);
    }
}
