/*
 * Serves ContaContabilDoSap rows both as a repository and as a source for selection lists,
 * delegating the queries to the Repositorio helpers. The lookups by code fall back to the
 * logged-in company's CompanyDb. The search, full-list and branch methods fall back to the local
 * company's BancoDeDados. When no name is passed, the two groups can therefore read different
 * databases.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Data;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasContabils
{
    public class TodosOsSboContaContabil : Repositorio<ContaContabilDoSap>, ITodasAsContaContabilDoSap, ITodasListaDeSelecao<ContaContabilDoSap>
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;

        public TodosOsSboContaContabil(IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada, IEmpresaLocalLogada empresaLocalLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _empresaLocalLogada = empresaLocalLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }
        

        public ContaContabilDoSap ObterPor(string codigo, string bancoDeDados = null)
        {
            return ObterSimplesPor(bancoDeDados ?? _empresaLogada.CompanyDb, (c => c.Codigo == codigo));
        }

        public List<ContaContabilDoSap> ObterPor(List<string> codigos, string bancoDeDados = null)
        {
            return ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb, (s => codigos.Contains(s.Codigo)));
        }

        /// <summary>
        /// Builds the filter from the field name, the value and any extra conditions through
        /// ObterExpressao, then runs it as an ordinary filtered query.
        /// </summary>
        public List<ContaContabilDoSap> ObterPor(string campoDePesquisa, string valorParaPesquisa,
            List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            var filtro = this.ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            var dataBase = bancoDeDados ?? _empresaLocalLogada.BancoDeDados;
            return ObterPor(dataBase, filtro);
        }

        public List<ContaContabilDoSap> ObterTodosPor(string bancoDeDados = null)
        {
            return ObterTodas(bancoDeDados ?? _empresaLocalLogada.BancoDeDados);
        }
        /// <summary>
        /// Combines accounts whose CodigoFilial is in filialIds with accounts whose CodigoFilial
        /// turns into a null or empty string, and Union drops rows found in both. For filialIds [1,
        /// 2], the result is the accounts of branches 1 and 2 plus those whose code text is empty.
        /// </summary>
        public List<ContaContabilDoSap> ObterPorFilial(List<int> filialIds, string bancoDeDados = null)
        {
            var dataBase = bancoDeDados ?? _empresaLocalLogada.BancoDeDados;
            return Executar(dataBase, db =>
            {
                var lista = ObterTabela(db).Where(x => filialIds.Contains(x.CodigoFilial));
                var lista2 = ObterTabela(db).Where(x => string.IsNullOrEmpty(x.CodigoFilial.ToString()));
                return lista.Union(lista2).ToList();
            });
        }
    }
}
