/*
 * Declares lookup of online payment API implementations: all of them, those for one bank code, or
 * one by its API code.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis;

namespace MeldeVel.Dominio.Pagamentos.PagamentosOnline
{
    public interface IServicoApiDePagamentoOnline
    {
        List<IPagamentoOnlineApi> ObterTodos();
        List<IPagamentoOnlineApi> ObterTodosPor(string bancoCodigo);

        IPagamentoOnlineApi ObterPor(string codigoApi);

    }
}
