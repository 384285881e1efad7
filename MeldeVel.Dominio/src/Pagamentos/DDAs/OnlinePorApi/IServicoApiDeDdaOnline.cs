/*
 * Declares lookup of online DDA API implementations: all of them, those for one bank code, or one
 * by its API code.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis;

namespace MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi
{
    public interface IServicoApiDeDdaOnline
    {
        List<IDdaOnlineApi> ObterTodos();
        List<IDdaOnlineApi> ObterTodosPor(string bancoCodigo);

        IDdaOnlineApi ObterPor(string codigoApi);
    }
}
