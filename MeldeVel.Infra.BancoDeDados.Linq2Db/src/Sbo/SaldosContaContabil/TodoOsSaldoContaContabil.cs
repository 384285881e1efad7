/*
 * Computes account balances from journal entry lines. Each line contributes its debit minus its
 * credit to its account. The caller's filters can narrow which lines count, and the remaining
 * lines are summed per account. ObterPor first folds the filters into one predicate with
 * MontaExpressaoDeFiltro. It then builds the join and the grouping inside Executar against the
 * logged-in company's database, so filtering and summing are done by LinqToDB in the database and
 * only grouped rows are loaded.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.SaldosContaContabil;
using MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.SaldosContaContabil
{
    public class TodoOsSaldoContaContabil : Repositorio<Dominio.Sbo.SaldosContaContabil.SaldoContaContabil>, ITodoOsSaldoContaContabil
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodoOsSaldoContaContabil(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        /// <summary>
        /// Each call builds a new list. If no filters are passed, every line of every account is
        /// summed.
        /// </summary>
        public List<Dominio.Sbo.SaldosContaContabil.SaldoContaContabil> ObterPor(params IFiltroSaldoContaContabil[] filtros)
        {
            // The predicate is built before the query runs, so it can be applied to the account
            // lines and translated to SQL.
            var filtroSaldoCaixa = MontaExpressaoDeFiltro(filtros);

            return Executar(_empresaLogada.CompanyDb, db =>
            {
                // The group join followed by "from saldo in contaLinha" behaves as an inner join:
                // an account with no lines produces no row and so gets no balance.
                var qryContaCaixa = from conta in ObterTabela<Dominio.Sbo.ContasContabils.ContaContabilDoSap>(db)
                                                join lanLinha in ObterTabela<Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha>(db) on conta.Codigo equals lanLinha.ContaContabil into contaLinha

                                                from saldo in contaLinha
                                                select new Dominio.Sbo.SaldosContaContabil.SaldoContaContabil
                                                {
                                                    Conta = conta.Codigo,
                                                    ContaNome = conta.Nome,
                                                    ContaCaixa = conta.RelevanteNoFluxoDeCaixa == "Y",
                                                    Saldo = saldo.ValorDebito - saldo.ValorCredito,
                                                    DataSaldo = saldo.DataReferencia
                                                };

                // The filter is applied to the lines before grouping, so the base date limits
                // which lines are summed into each balance.
                if (filtroSaldoCaixa != null)
                    qryContaCaixa = qryContaCaixa.Where(filtroSaldoCaixa);

                // Grouping by code, name and cash flag yields one row per account. DataSaldo is
                // not set here, so the returned balances keep its default value.
                var qryAgrupados = from docSaldo in qryContaCaixa
                                   group docSaldo by new { docSaldo.Conta, docSaldo.ContaNome, docSaldo.ContaCaixa } into doc
                                   select new Dominio.Sbo.SaldosContaContabil.SaldoContaContabil
                                   {
                                       Conta = doc.Key.Conta,
                                       ContaNome = doc.Key.ContaNome,
                                       ContaCaixa = doc.Key.ContaCaixa,
                                       Saldo = doc.Sum(d => d.Saldo)
                                   };

                return qryAgrupados.ToList();
            });
        }

        /// <summary>
        /// Combines the filters' expressions with AND, in the order they are given, and skips any
        /// filter that returns null.
        /// </summary>
        private static Expression<System.Func<Dominio.Sbo.SaldosContaContabil.SaldoContaContabil, bool>> MontaExpressaoDeFiltro(IEnumerable<IFiltroSaldoContaContabil> filtros)
        {
            Expression<System.Func<Dominio.Sbo.SaldosContaContabil.SaldoContaContabil, bool>> expression = null;

            foreach (var wrapper in filtros)
            {
                Expression<System.Func<Dominio.Sbo.SaldosContaContabil.SaldoContaContabil, bool>> filtroEmExpressao = wrapper.ObterExpressaoParaFiltro();

                // The first non-null expression starts the chain and each later one is ANDed onto
                // it; for example, an account list and a base date together keep only lines that
                // match both.
                if (filtroEmExpressao != null)
                    expression = expression != null
                        ? expression.CombinarComAClausulaAnd(filtroEmExpressao)
                        : filtroEmExpressao;
            }

            // With no usable filters this returns null, and ObterPor then applies no Where at all.
            return expression;
        }
    }
}
