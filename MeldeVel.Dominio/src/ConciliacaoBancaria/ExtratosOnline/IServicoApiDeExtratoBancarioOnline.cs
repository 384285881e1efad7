/*
 * Looks up online statement API implementations: all of them, those for a bank code, or one by its
 * API code.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;

namespace MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline
{
    public interface IServicoApiDeExtratoBancarioOnline
    {
        List<IExtratoBancarioOnlineApi> ObterTodos();
        List<IExtratoBancarioOnlineApi> ObterTodosPor(string bancoCodigo);
        IExtratoBancarioOnlineApi ObterPor(string codigoApi);
    }
}
