/*
 * Stores API parameters of statement configurations, grouped by IdDaCategoria, in the logged-in
 * company's database. Parameters are read or removed either per category or as given lists, which
 * are copied to arrays for the base operations.
 */
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes
{
    public class TodosOsExtratoConfiguracaoParametroApi : Repositorio<ExtratoConfiguracaoParametroApi>, ITodosOsExtratoConfiguracaoParametroApi
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsExtratoConfiguracaoParametroApi(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Atualizar(List<ExtratoConfiguracaoParametroApi> parametrosApi)
        {
            Atualizar(_empresaLogada.CompanyDb, parametrosApi.ToArray());
        }

        public void Adicionar(List<ExtratoConfiguracaoParametroApi> parametrosApi)
        {
            // Adds through IncluirBook, as the account configurations do.
            IncluirBook(_empresaLogada.CompanyDb, parametrosApi.ToArray());
        }

        public List<ExtratoConfiguracaoParametroApi> ObterTodosPor(List<int> idDaCategoria)
        {
            // Reads several categories in one query; an empty list returns none.
            return ObterPor(_empresaLogada.CompanyDb, c => idDaCategoria.Contains(c.IdDaCategoria));
        }

        public List<ExtratoConfiguracaoParametroApi> ObterPor(int idDaCategoria)
        {
            return ObterPor(_empresaLogada.CompanyDb, c => c.IdDaCategoria == idDaCategoria);
        }

        public void RemoverPor(int idDaCategoria)
        {
            // Removes every parameter of the category by predicate, including rows that were never
            // loaded.
            Remover(_empresaLogada.CompanyDb, c => c.IdDaCategoria == idDaCategoria);
        }

        public void RemoverPor(List<ExtratoConfiguracaoParametroApi> parametrosApi)
        {
            // Removes only the passed parameters, unlike the category-wide overload above.
            Remover(_empresaLogada.CompanyDb, parametrosApi.ToArray());
        }
    }
}
