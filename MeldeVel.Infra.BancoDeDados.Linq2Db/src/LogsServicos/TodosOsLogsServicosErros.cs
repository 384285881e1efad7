/*
 * Keeps service error logs in a table in the addon database, named by passing "LogServicoErro"
 * through PrefixoDaCobranca. The fluent mapping sets an identity key, column lengths and a
 * DateTime2 date. CriarTabelaCasoNecessario first counts matching tables with a HANA or SQL Server
 * system query, then creates the table only when that count is not 1. Reads load the whole table
 * through ObterTodos and filter in memory; deletes by date go through the base Remover with a
 * predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.LogsServicos
{
    public class TodosOsLogsServicosErros : Repositorio<LogServicoErro>, ITodosOsLogsServicosErros
    {
        private readonly Dominio.CobrancaBancaria.Empresa.IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly string _nomeDaTabela = "LogServicoErro".PrefixoDaCobranca();
        public TodosOsLogsServicosErros(Dominio.Integridade.IControleDeTransacao controleDeTransacao, Dominio.CobrancaBancaria.Empresa.IBancoDeDadosAddon bancoDeDadosAddon, Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) : base(controleDeTransacao)
        {
           _bancoDeDadosAddon = bancoDeDadosAddon;
           _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Codigo is an identity primary key, so inserted logs receive their number from the
            // database.
            fluentMappingBuilder.Entity<LogServicoErro>()
                                .HasTableName(_nomeDaTabela)
                                .Property(c => c.Codigo)
                                .IsIdentity()
                                .IsPrimaryKey()
                                .Property(p => p.Erro)
                                .HasLength(4000)
                                .Property(p => p.MensagemErro)
                                .HasLength(4000)
                                .Property(p => p.IdArquivo)
                                .HasLength(4000)
                                .Property(p => p.DataErro)
                                .HasDataType(DataType.DateTime2)
                                .Property(p => p.NomeServico)
                                .HasLength(500);
        }

        public void Incluir(LogServicoErro logServicoErro)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, logServicoErro);
        }

        public LogServicoErro ObterPor(int codigo)
        {
            // Loads every log row, then picks the one with this code, or null if none matches.
            return
                ObterTodos(_bancoDeDadosAddon.BancoDeDados)
                    .Where(c => c.Codigo == codigo)
                    .ToList()
                    .FirstOrDefault();
        }

        public List<LogServicoErro> ObterPor(string nomeServico)
        {
            // Loads all rows and filters by service name in memory.
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados).Where(c => c.NomeServico == nomeServico).ToList();
        }

        public List<LogServicoErro> ObterTodos()
        {
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados);
        }

        /// <summary>
        /// Call before writing logs on a new database; when the check finds the table, nothing is
        /// created.
        /// </summary>
        public void CriarTabelaCasoNecessario()
        {
            if (VerificarSeTabelaExiste()) return;

            Executar<LogServicoErro>(_bancoDeDadosAddon.BancoDeDados, (db) =>
            {
                db.CreateTable<LogServicoErro>(_nomeDaTabela);
                // Executar needs a result, so the lambda returns null after creating the table.
                return null;
            });
        }
        private bool VerificarSeTabelaExiste()
        {
            var query = _tiposDeConexaoComBancoDeDados.IsHana() ? ObterQueryHana() : ObterQuerySqlSever();
            // The count is read as an int, with 0 when no row comes back, and only a count of
            // exactly 1 means the table exists.
            return Executar(_bancoDeDadosAddon.BancoDeDados, (db) => (decimal)db.Query<int>(query).FirstOrDefault() == 1);
        }
        private string ObterQueryHana()
        {
            // Brackets become double quotes, so the query reads "PUBLIC"."M_TABLES" and filters on
            // the addon database as schema and the prefixed table name.
            return ("SELECT count(*) FROM [PUBLIC].[M_TABLES] WHERE schema_name = '" + _bancoDeDadosAddon.BancoDeDados + "' and table_name = '" + _nomeDaTabela + "'")
                        .Replace("[", "\"")
                        .Replace("]", "\"");
        }
        private string ObterQuerySqlSever()
        {
            // XTYPE 'U' restricts the lookup to user tables with the prefixed name.
            return "SELECT count(*) FROM SYSOBJECTS WHERE XTYPE = 'U' AND NAME = '" + _nomeDaTabela + "'";
        }

        public List<LogServicoErro> ObterPor(DateTime dataInicio, DateTime dataFinal)
        {
            // Inclusive range, widened by FirstHour on the start date and LastHour on the end
            // date, applied in memory to the loaded rows.
            var result = ObterTodos(_bancoDeDadosAddon.BancoDeDados).Where(c => Sql.Between(c.DataErro, dataInicio.FirstHour(), dataFinal.LastHour())).ToList();
            return result;
        }

        public void RemoverPor(DateTime dataErro)
        {
            // Deletes rows strictly older than the given moment; rows at exactly that time are
            // kept.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.DataErro < dataErro);
        }
    }
}
