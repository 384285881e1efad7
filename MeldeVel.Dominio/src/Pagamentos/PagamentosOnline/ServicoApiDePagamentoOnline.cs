/*
 * Finds online payment API implementations in the list that PagamentoOnlineApis returns. It can
 * return all of them, those whose BancoCodigo equals a given code, or the first one whose
 * CodigoApi matches. Each call asks for the full list again and filters it in memory.
 */
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.PagamentosOnline
{
    public class ServicoApiDePagamentoOnline : IServicoApiDePagamentoOnline
    {
        private readonly PagamentoOnlineApis _pagamentoOnlineApis;

        public ServicoApiDePagamentoOnline(PagamentoOnlineApis pagamentoOnlineApis)
        {
            _pagamentoOnlineApis = pagamentoOnlineApis;
        }

        public List<IPagamentoOnlineApi> ObterTodos()
        {



            return _pagamentoOnlineApis.ObterTodasAsApis();
        }

        public List<IPagamentoOnlineApi> ObterTodosPor(string bancoCodigo)
        {
            return _pagamentoOnlineApis
                        .ObterTodasAsApis()
                        .Where(x => x.BancoCodigo == bancoCodigo)
                        .ToList();
        }

        public IPagamentoOnlineApi ObterPor(string codigoApi)
        {
            // Returns null when no API has that code. If several share a code, the first one in
            // list order wins.
            return _pagamentoOnlineApis
                    .ObterTodasAsApis()
                    .FirstOrDefault(x => x.CodigoApi == codigoApi);
        }
    }
}
