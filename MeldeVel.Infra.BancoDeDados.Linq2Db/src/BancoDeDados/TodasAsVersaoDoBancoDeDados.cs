/*
 * Answers questions about the server catalog, namely its product version and whether a database,
 * table or column exists, by running raw SQL chosen for the provider, SQL Server or HANA, through
 * the base repository's Executar. Most checks connect to the logged-in company's database. On SQL
 * Server, the table and column checks connect to the named database instead, after a separate call
 * confirms that it exists. Query columns are aliased so that rows fill BancoDeDados and Tabela
 * objects, which are then filtered by name.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class TodasAsVersaoDoBancoDeDados : Repositorio<VersaoDeBancoDeDados>, ITodasAsVersaoDoBancoDeDados
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        public TodasAsVersaoDoBancoDeDados(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada,
                                           ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Maps Nome to DBNAME, the alias used by both database-name queries.
            fluentMappingBuilder.Entity<BancoDeDados>()
                                .Property(p => p.Nome)
                                .HasColumnName("DBNAME");
        }

        #region ExisteSe
        /// <summary>
        /// On HANA no query is run and null is returned.
        /// </summary>
        public VersaoDeBancoDeDados Obter()
        {
            // On HANA the query text is empty and is never run, because the lambda returns before
            // executing it.
            string query = _tiposDeConexaoComBancoDeDados.IsHana() ? "" : "SELECT SERVERPROPERTY('productversion')";
            return Executar(_empresaLogada.CompanyDb, db => 
            {
                if (_tiposDeConexaoComBancoDeDados.IsHana())
                    return default;

                var versao = db.Execute<string>(query);
                // Codigo keeps the first two characters of the version text, so "15.0.2000.5"
                // gives "15". A version shorter than two characters makes Substring throw.
                var retorno = new VersaoDeBancoDeDados()
                {
                    Codigo = versao.Substring(0, 2),
                    Versao = versao,
                };
                return retorno;
            }
            );
        }
        public bool ExisteOBancoDeDados(string bancoDeDados)
        {
            var query = ObterQueryDeBancoDeDados();
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                // The name is compared in the database with its own collation and case rules.
                var bancosDeDados = db.Query<BancoDeDados>(query).Where(b => b.Nome == bancoDeDados);
                return bancosDeDados.Count() > 0;
            });
        }
        /// <summary>
        /// The table query has no column field, so NomeDaColuna stays null in these rows.
        /// </summary>
        public bool ExisteATabelaNoBancoDeDados(string bancoDeDados, string tabela)
        {
            var query = ObterQueryDeTabelas();
            // On SQL Server the database is checked first, in its own transaction scope, because
            // the next call connects to that database by name. On HANA the company database is
            // used, and the schema name in the filter picks the right rows.
            if (!_tiposDeConexaoComBancoDeDados.IsHana() && !ExisteOBancoDeDados(bancoDeDados))
                return false;
            return Executar(_tiposDeConexaoComBancoDeDados.IsHana() ? _empresaLogada.CompanyDb : bancoDeDados, db =>
            {
                // Rows must match on both the schema or catalog name and the table name, so a
                // table with the same name elsewhere does not count.
                var tabelaAchar = db.Query<Tabela>(query).Where(b => b.BancoDeDados == bancoDeDados && b.NomeDaTabela == tabela).ToList();
                return tabelaAchar.Count > 0;
            });
        }
        public bool ExisteAColunaNoBancoDeDados(string bancoDeDados, string tabela, string nomeColuna)
        {
            var query = ObterQueryColunas();
            // The column check needs the same database check as the table check, for the same
            // reason.
            if (!_tiposDeConexaoComBancoDeDados.IsHana() && !ExisteOBancoDeDados(bancoDeDados))
                return false;
            return Executar(_tiposDeConexaoComBancoDeDados.IsHana() ? _empresaLogada.CompanyDb : bancoDeDados, db =>
            {
                // All three names must match on the same row, so a column found under another
                // table or schema does not count.
                var tabelaAchar = db.Query<Tabela>(query).Where(b => b.BancoDeDados == bancoDeDados && b.NomeDaTabela == tabela && b.NomeDaColuna == nomeColuna).ToList();
                return tabelaAchar.Count > 0;
            });
        }
        /// <summary>
        /// The aliases must match the mapping and property names; on HANA the schemas play the part
        /// of databases.
        /// </summary>
        private string ObterQueryDeBancoDeDados() => _tiposDeConexaoComBancoDeDados.IsHana() ? "SELECT SCHEMA_NAME AS DBNAME FROM SCHEMAS " : "SELECT NAME AS DBNAME FROM MASTER..SYSDATABASES with (nolock) ";
        /// <summary>
        /// On HANA, M_TABLES lists tables of every schema, and schema_name stands in for the
        /// database. On SQL Server, TABLE_CATALOG is the database the connection is open on.
        /// </summary>
        private string ObterQueryDeTabelas() => _tiposDeConexaoComBancoDeDados.IsHana() ? "SELECT schema_name AS \"BancoDeDados\", table_name AS \"NomeDaTabela\" FROM PUBLIC.M_TABLES " : "SELECT TABLE_CATALOG AS \"BancoDeDados\", TABLE_NAME AS \"NomeDaTabela\" FROM INFORMATION_SCHEMA.TABLES with (nolock) ";
        private string ObterQueryColunas() => _tiposDeConexaoComBancoDeDados.IsHana() ? "SELECT SCHEMA_NAME AS \"BancoDeDados\", TABLE_NAME AS \"NomeDaTabela\", COLUMN_NAME  AS \"NomeDaColuna\" FROM SYS.TABLE_COLUMNS" : "SELECT TABLE_CATALOG AS \"BancoDeDados\", TABLE_NAME AS \"NomeDaTabela\", COLUMN_NAME AS \"NomeDaColuna\" FROM INFORMATION_SCHEMA.COLUMNS"; 
        #endregion

        /// <summary>
        /// Returns only the names that exist; ones not found are dropped without an error.
        /// </summary>
        public List<string> ObterSeExistirPor(List<string> bancosDeDados)
        {
            var query = ObterQueryDeBancoDeDados();
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                // The output follows the matching rows, not the input list. Repeated input names
                // give one entry per matching database, and an empty input list gives an empty
                // result.
                var bancosExistentes = db.Query<BancoDeDados>(query).Where(b => bancosDeDados.Contains(b.Nome));
                return bancosExistentes.Select(b => b.Nome).ToList();
            });
        }
    }
}
