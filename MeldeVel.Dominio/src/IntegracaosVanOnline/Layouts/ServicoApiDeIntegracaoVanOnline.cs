/*
 * Lists the VAN API integrations known to the infrastructure layer, narrowed to those whose Pais
 * contains the company's country, and optionally narrowed further by bank or by API code.
 */
using MeldeVel.Dominio.DetalhesDaEmpresas;
using System.Collections.Generic;
using System.Linq;
using VansOnlinePorApiArquivos = MeldeVel.Infra.Arquivos.VansOnlinePorApi;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Layouts
{
    public class ServicoApiDeIntegracaoVanOnline : IServicoApiDeIntegracaoVanOnline
    {
        private readonly VansOnlinePorApiArquivos.IntegracaoVanOnlineApis _integracaoVanOnlineApis;
        private readonly DetalheDaEmpresa _detalheEmpresa;

        public ServicoApiDeIntegracaoVanOnline(VansOnlinePorApiArquivos.IntegracaoVanOnlineApis integracaoVanOnlineApis, IDetalhesDaEmpresa detalhesDaEmpresa)
        {
            _integracaoVanOnlineApis = integracaoVanOnlineApis;
            // Company details are read once here, so the country filter stays fixed for the life
            // of this service.
            _detalheEmpresa = detalhesDaEmpresa.Obter(null);
        }

        public List<VansOnlinePorApiArquivos.IIntegracaoVanOnlineApi> ObterTodos()
        {
            return _integracaoVanOnlineApis.ObterTodasAsApis()
                .Where(x =>
                    x.Pais.Contains(_detalheEmpresa.Pais))
                .ToList();
        }

        public List<VansOnlinePorApiArquivos.IIntegracaoVanOnlineApi> ObterTodosPor(string bancoCodigo)
        {
            return _integracaoVanOnlineApis.ObterTodasAsApis()
                .Where(x =>
                    (x.BancoCodigo == bancoCodigo || x.BancoCodigo == "999") &&
                    x.Pais.Contains(_detalheEmpresa.Pais))
                .ToList();
        }

        public VansOnlinePorApiArquivos.IIntegracaoVanOnlineApi ObterPor(string codigoApi)
        {
            // Returns the first match, or null when no API of the company's country has this code.
            return _integracaoVanOnlineApis.ObterTodasAsApis().FirstOrDefault(x => x.CodigoApi == codigoApi && x.Pais.Contains(_detalheEmpresa.Pais));
        }
    }
}
