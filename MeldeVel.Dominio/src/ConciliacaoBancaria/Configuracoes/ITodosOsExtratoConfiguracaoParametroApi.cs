/*
 * Repository contract for the API parameters of statement configuration categories. Parameters are
 * read per category id or per list of ids, and removed either for a whole category or for given
 * parameter objects.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    public interface ITodosOsExtratoConfiguracaoParametroApi
    {
        List<ExtratoConfiguracaoParametroApi> ObterTodosPor(List<int> idDaCategoria);
        List<ExtratoConfiguracaoParametroApi> ObterPor(int idDaCategoria);
        void Adicionar(List<ExtratoConfiguracaoParametroApi> parametrosApi);
        void Atualizar(List<ExtratoConfiguracaoParametroApi> parametrosApi);
        void RemoverPor(int idDaCategoria);
        void RemoverPor(List<ExtratoConfiguracaoParametroApi> parametrosApi);
    }
}
