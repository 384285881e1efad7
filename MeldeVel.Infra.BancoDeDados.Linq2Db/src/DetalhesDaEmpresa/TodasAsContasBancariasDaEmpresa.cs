/*
 * Reads the company's bank accounts with linq2db, by default from the logged-in company's
 * database. Each public lookup calls Executar with a database name, builds the shared base query
 * in ObterQuery and adds its own filter before materializing a list or a single account. That base
 * query left-joins each account to its ledger account to get the ledger account's name and flags
 * whether the account is the company's default bank account. The lookups differ in how they
 * normalize account and branch numbers before comparing them.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.DetalhesDaEmpresa
{
    public class TodasAsContasBancariasDaEmpresa : Repositorio<ContaBancariaDaEmpresa>, ITodasAsContasBancariasDaEmpresa, Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<ContaBancariaDaEmpresa>
    {
        /// <summary>
        /// Supplies CompanyDb, the database used by every lookup except the EmpresaLocal overload
        /// of ObterPor and calls to the search overload that pass bancoDeDados.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsContasBancariasDaEmpresa(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Registers no extra fluent mappings for this entity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<ContaBancariaDaEmpresa> ObterTodas()
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var banco = ObterQuery(db);

                return banco.ToList();
            });
        }

        /// <summary>
        /// Returns an IQueryable that has not yet run, so each caller's Where or FirstOrDefault is
        /// composed onto it before execution.
        /// </summary>
        private System.Linq.IQueryable<ContaBancariaDaEmpresa> ObterQuery(DataConnection db)
        {
            var bancoPadrao = ObterTabela<BancoPadraoDaEmpresa>(db);
            // A left join keeps accounts whose ContaContabil has no matching ledger account; for
            // those, ContaContabilNome comes out null.
            var bancos = from contas in ObterTabela(db).LeftJoin(
                             ObterTabela<Dominio.Sbo.ContasContabils.ContaContabilDoSap>(db),
                             (conta, contacontab) => conta.ContaContabil == contacontab.Codigo,
                             (conta, contacontab) => new { conta, contacontab })
                         select new ContaBancariaDaEmpresa
                         {
                             CodigoDoBanco = contas.conta.CodigoDoBanco,
                             CodigoDoPais = contas.conta.CodigoDoPais,
                             NumeroDaAgencia = contas.conta.NumeroDaAgencia,
                             DigitoVerificadoDaAgencia = contas.conta.DigitoVerificadoDaAgencia,
                             NumeroDaConta = contas.conta.NumeroDaConta,
                             DigitoVerificadoDaConta = contas.conta.DigitoVerificadoDaConta,
                             NomeDaConta = contas.conta.NomeDaConta,
                             ContaContabil = contas.conta.ContaContabil,
                             ContaContabilNome = contas.contacontab.Nome,
                             ContaContabilProvisoria = contas.conta.ContaContabilProvisoria,
                             Operacao = contas.conta.Operacao,
                             // The company's default house bank account, as the company details (OADM) name it.
                             ContaPadrao = bancoPadrao.Any(p => p.CodigoDoBanco == contas.conta.CodigoDoBanco && p.NumeroDaConta == contas.conta.NumeroDaConta)
                         };
            // Nothing runs here; the query executes only when a caller calls ToList or
            // FirstOrDefault on it.
            return bancos;
        }

        public List<ContaBancariaDaEmpresa> ObterPorPais(string codigoDoPais)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var banco = ObterQuery(db);

                return banco
                    .Where(c => c.CodigoDoPais == codigoDoPais)
                    .ToList();
            });
        }

        public List<ContaBancariaDaEmpresa> ObterPorBanco(string codigoDoPais, string codigoDoBanco)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var banco = ObterQuery(db);

                return banco
                    .Where(c => c.CodigoDoPais == codigoDoPais && c.CodigoDoBanco == codigoDoBanco)
                    .ToList();
            });
        }

        /// <summary>
        /// Matches bank codes by membership in the list, so an empty list yields no accounts.
        /// </summary>
        public List<ContaBancariaDaEmpresa> ObterTodasPor(List<string> codigoDosBancos)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var banco = ObterQuery(db);

                return banco
                    .Where(c => codigoDosBancos.Contains(c.CodigoDoBanco))
                    .ToList();
            });
        }

        /// <summary>
        /// Dots are removed only from the stored account number, while leading zeros are stripped
        /// from both sides. Example: stored " 001.234" becomes "001.234", then "001234", then
        /// "1234", which matches the argument "0001234". Bank and country codes are trimmed on the
        /// stored side only. Returns null when nothing matches.
        /// </summary>
        public ContaBancariaDaEmpresa ObterPorChave(string codigoDoPais, string codigoDoBanco, string numeroDaConta)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var banco = ObterQuery(db);

                return banco
                    .FirstOrDefault(conta => conta.CodigoDoBanco.Trim() == codigoDoBanco &&
                        conta.CodigoDoPais.Trim() == codigoDoPais &&
                        conta.NumeroDaConta.Trim().Replace(".", "").TrimStart('0') == numeroDaConta.Trim().TrimStart('0'));
            });
        }

        /// <summary>
        /// Bank and country codes must match exactly, without trimming. The stored branch has dots
        /// and dashes removed, then leading zeros: "0.123-4" becomes "01234", then "1234". The
        /// argument branch goes through RemoverFormatacao, then its leading zeros are stripped.
        /// </summary>
        public ContaBancariaDaEmpresa ObterPorChave(string codigoDoPais, string codigoDoBanco, string numeroDaAgencia, string numeroDaConta)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var banco = ObterQuery(db);

                return banco
                    .FirstOrDefault(
                        conta => conta.CodigoDoBanco == codigoDoBanco &&
                        conta.CodigoDoPais == codigoDoPais &&
                        conta.NumeroDaAgencia.Replace(".", "").Replace("-", "").TrimStart('0') == numeroDaAgencia.RemoverFormatacao().TrimStart('0') &&
                        conta.NumeroDaConta.Replace(".", "").TrimStart('0') == numeroDaConta.TrimStart('0'));
            });
        }

        /// <summary>
        /// Queries the EmpresaLocal's own database instead of the logged-in company's. Country is
        /// not part of the match, so this returns the first account of that bank whose normalized
        /// number matches.
        /// </summary>
        public ContaBancariaDaEmpresa ObterPor(Dominio.CobrancaBancaria.Empresa.EmpresaLocal empresaLocalDoBoleto, string codigoDoBanco, string numeroDaConta)
        {
            return Executar(empresaLocalDoBoleto.BancoDeDados, db =>
            {
                var banco = ObterQuery(db);

                return banco
                    .FirstOrDefault(conta => conta.CodigoDoBanco == codigoDoBanco && 
                        conta.NumeroDaConta.Replace(".", "").TrimStart('0') == numeroDaConta.TrimStart('0'));
            });
        }

        public List<ContaBancariaDaEmpresa> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<Dominio.Comum.ListaDeSelecao.CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // A null bancoDeDados falls back to the logged-in company's database.
            bancoDeDados = bancoDeDados ?? _empresaLogada.CompanyDb;

            // The filter expression is built before the connection is opened.
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            return Executar(bancoDeDados, db =>
            {
                var banco = ObterQuery(db);

                // A null expression means no filter, so every account in the database is returned.
                return expressao != null ? banco.Where(expressao).ToList() : banco.ToList();
            });
        }
    }
}
