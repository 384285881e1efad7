/*
 * Exposes the online statement APIs held by ExtratoBancarioOnlineApis in three ways: all of them,
 * those for one bank code, or the first with a given API code. Each method calls ObterTodasAsApis
 * afresh and filters the result in memory with LINQ, and nothing is cached in this class.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;

namespace MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline
{
    public class ServicoApiDeExtratoBancarioOnline : IServicoApiDeExtratoBancarioOnline
    {
        private readonly ExtratoBancarioOnlineApis _extratoBancarioOnlineApis;

        public ServicoApiDeExtratoBancarioOnline(ExtratoBancarioOnlineApis extratoBancarioOnlineApis)
        {
            _extratoBancarioOnlineApis = extratoBancarioOnlineApis;
        }
        public List<IExtratoBancarioOnlineApi> ObterTodos()
        {
            return _extratoBancarioOnlineApis.ObterTodasAsApis();
        }

        public List<IExtratoBancarioOnlineApi> ObterTodosPor(string bancoCodigo)
        {
            // Uses an exact, case-sensitive string comparison. No match gives an empty list.
            return _extratoBancarioOnlineApis.ObterTodasAsApis().Where(x => x.BancoCodigo == bancoCodigo).ToList();
        }

        public IExtratoBancarioOnlineApi? ObterPor(string codigoApi)
        {
            // Returns null when no API has that code. With duplicate codes, the first one listed
            // is returned.
            return _extratoBancarioOnlineApis.ObterTodasAsApis().FirstOrDefault(x => x.CodigoApi == codigoApi);
        }
    }
}
