/*
 * Service over van configurations: a single Salvar where the repository has Incluir and Atualizar,
 * plus a batch lookup by ids, a string-returning communication test and a token update.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Vans
{
    public interface IServicoVanOnlineApi
    {
        VanOnlineApi ObterPor(int id);
        List<VanOnlineApi> ObterPor(List<int> ids);
        List<VanOnlineApi> ObterTodas();
        void Salvar(VanOnlineApi vanOnlineApi);
        void Remover(VanOnlineApi vanOnlineApi);
        string TesteDeComunicacao(VanOnlineApi vanOnlineApi);
        void AtualizarToken(VanOnlineApi vanOnlineApi);
        List<VanOnlineApi> ObterVansConfiguradas();
    }
}
