/*
 * Repository for CustodiaDeCheque rows. It offers batch insert and update of lists, lookups by
 * code, by a list of codes, by remittance and status, and by composed filter objects, plus a
 * targeted update of six columns of one row. The filter search builds one predicate by joining the
 * non-null predicates of each filter, then runs it against the table inside Executar; with no
 * predicate the whole table is read. Every operation uses the database from the injected
 * IBancoDeDadosAddon.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques
{
    public class TodosAsCustodiaDeCheque : Repositorio<CustodiaDeCheque>, ITodosAsCustodiaDeCheque
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        public TodosAsCustodiaDeCheque(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<CustodiaDeCheque> custodiaDeCheques)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, custodiaDeCheques.ToArray());
        }

        public void Atualizar(List<CustodiaDeCheque> custodiaDeCheques)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, custodiaDeCheques.ToArray());
        }

        public List<CustodiaDeCheque> ObterPor(IFiltraCustodiaDeCheque[] filtros)
        {
            var expressaoDeFiltros = MontaExpressaoDeFiltro(filtros);

            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                // The identity Select changes no columns; it gives a query to which the optional
                // Where below can be applied.
                var baseDeDados = ObterTabela<CustodiaDeCheque>(db)
                    .Select(cutodiaCheque => cutodiaCheque);
                    
                // When no filter yields a predicate, the predicate stays null and every row in the
                // table is returned.
                return expressaoDeFiltros != null
                    ? baseDeDados.Where(expressaoDeFiltros).ToList()
                    : baseDeDados.ToList();
            });

        }
        private System.Linq.Expressions.Expression<System.Func<CustodiaDeCheque, bool>> MontaExpressaoDeFiltro(IFiltraCustodiaDeCheque[] filtros)

        {
            System.Linq.Expressions.Expression<System.Func<CustodiaDeCheque, bool>> expressao = null;

            // Filters returning null are skipped; the first non-null predicate starts the chain
            // and each later one is joined with CombinarComAClausulaAnd. Example: filters
            // returning A, null and B give A joined with B.
            foreach (var filtro in filtros)
            {
                var expressaoDoFiltro = filtro.ObterExpressaoParaFiltro();

                if (expressaoDoFiltro != null)
                    expressao = expressao != null
                        ? expressao.CombinarComAClausulaAnd(expressaoDoFiltro)
                        : expressaoDoFiltro;
            }

            return expressao;
        }

        public CustodiaDeCheque ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == codigo);
        }

        public List<CustodiaDeCheque> ObterPor(List<int> codigos)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => codigos.Contains(c.Codigo));
        }

        public List<CustodiaDeCheque> ObterTodosPor(int remessaId, CustodiaDeChequeStatusEnum statusEnum)
        {
            // Here the status must match exactly; unlike the status lookup in the return
            // repository, zero is not treated as any status.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId && c.StatusId == (int)statusEnum);
        }

        public void AtualizarCamposRetornoCustodiaCheque(CustodiaDeCheque custodiaDeCheques)
        {
            ExecutarComTabela(_bancoDeDadosAddon.BancoDeDados, tabela =>
            {
                // Sets only these six columns on the row with the entity's Codigo, without reading
                // the row first; other columns keep their stored values, and if no row has that
                // Codigo nothing changes.
                tabela.Where(c => c.Codigo == custodiaDeCheques.Codigo)
                             .Set(c => c.LancamentoCompensacaoId, custodiaDeCheques.LancamentoCompensacaoId)
                             .Set(c => c.LancamentoCustodiaId, custodiaDeCheques.LancamentoCustodiaId)
                             .Set(c => c.LancamentoCustodiaData, custodiaDeCheques.LancamentoCustodiaData)
                             .Set(c => c.DepositoId, custodiaDeCheques.DepositoId)
                             .Set(c => c.DataDeposito, custodiaDeCheques.DataDeposito)
                             .Set(c => c.LancamentoEstrono, custodiaDeCheques.LancamentoEstrono)
                             .Update();
                // The delegate must yield a CustodiaDeCheque; this typed null is discarded because
                // the method returns nothing, as is the count returned by Update.
                return (CustodiaDeCheque)null;
            });
        }
    }
}
