/*
 * Reads Banco records from the SAP company database. Each query goes through the base repository's
 * helpers to the database the caller names or, when that is null, to the logged-in company's
 * CompanyDb.
 */
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Bancos
{
    public class TodosOsBancos : Repositorio<Banco>, ITodosOsBancos, ITodasListaDeSelecao<Banco>
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsBancos(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// No fluent mapping is added for Banco here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<Banco> ObterTodos()
        {
            return ObterTodas(_empresaLogada.CompanyDb);
        }

        public List<Banco> ObterTodosPor(string bancoDeDados = null)
        {
            var banco = bancoDeDados ?? _empresaLogada.CompanyDb;
            return ObterTodas(banco);
        }

        public Banco ObterPor(string codigo, string bancoDeDados = null)
        {
            return ObterSimplesPor(bancoDeDados ?? _empresaLogada.CompanyDb, c => c.Codigo == codigo);
        }

        public Banco ObterPor(int bancoId, string bancoDeDados = null)
        {
            var banco = bancoDeDados ?? _empresaLogada.CompanyDb;
            return ObterSimplesPor(banco, c => c.Id == bancoId);
        }

        public IEnumerable<Banco> ObterPor(List<string> codigosDebanco)
        {
            // An empty list returns an empty result without querying; a null list throws from Any.
            if (!codigosDebanco.Any())
                return new List<Banco>();

            return ObterPor(_empresaLogada.CompanyDb, s => codigosDebanco.Contains(s.Codigo));
        }

        public List<Banco> ObterPor(List<int> bancosId, string bancoDeDados = null)
        {
            return ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb, b => bancosId.Contains(b.Id));
        }

        /// <summary>
        /// With only two string arguments, C# picks ObterPor(codigo, bancoDeDados) because it needs
        /// no default values, so this search overload is reached only when condicaoLista or
        /// bancoDeDados is also passed.
        /// </summary>
        public List<Banco> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // Only conditions with no Filtros are kept; a null condicaoLista passes null on to
            // ObterExpressao.
            var condicaoSelecionada = condicaoLista?.Where(x => !x.Filtros.Any()).ToList();

            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoSelecionada);

            return ExecutarComTabela(bancoDeDados ?? _empresaLogada.CompanyDb, tabela =>
            {
                // With no expression the whole table is returned; either way the results are
                // sorted by Codigo.
                if (expressao == null)
                    return tabela.OrderBy(x=>x.Codigo).ToList();
                return tabela.Where(expressao).OrderBy(x=>x.Codigo).ToList();
            });
        }
    }
}
