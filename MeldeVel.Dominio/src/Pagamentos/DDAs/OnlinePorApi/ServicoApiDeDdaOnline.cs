/*
 * Exposes the APIs listed by DdaOnlineApis: all of them, those for one bank code, or the first
 * with a given CodigoApi. Each method asks DdaOnlineApis for the full list again. ObterPor returns
 * null when nothing matches, and string comparisons are exact and case-sensitive.
 */
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi
{
    public class ServicoApiDeDdaOnline : IServicoApiDeDdaOnline
    {
        private readonly DdaOnlineApis _ddaOnlineApis;

        public ServicoApiDeDdaOnline(DdaOnlineApis ddaOnlineApis)
        {
            this._ddaOnlineApis = ddaOnlineApis;
        }

        public List<IDdaOnlineApi> ObterTodos()
        {
            return this._ddaOnlineApis.ObterTodasAsApis();
        }
        public List<IDdaOnlineApi> ObterTodosPor(string bancoCodigo)
        {
            return this._ddaOnlineApis.ObterTodasAsApis().Where(x => x.BancoCodigo == bancoCodigo).ToList();
        }
        public IDdaOnlineApi ObterPor(string codigoApi)
        {
            return this._ddaOnlineApis.ObterTodasAsApis().FirstOrDefault(x => x.CodigoApi == codigoApi);
        }
    }
}
