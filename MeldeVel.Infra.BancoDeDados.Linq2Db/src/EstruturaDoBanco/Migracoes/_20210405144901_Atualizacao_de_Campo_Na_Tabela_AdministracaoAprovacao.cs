/*
 * Copies each row's NomeFilial value into Descricao on the AdministracaoAprovacao table. The same
 * statement runs for SQL Server and for HANA, and there is no rollback.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ConstantesDoBancoDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Its number falls between the migration that adds Descricao and the one that drops
    /// NomeFilial, so both columns exist when the UPDATE runs.
    /// </summary>
    [Migration(20210405144901, "Atualização do campo [Descricao] na tabela [AdministracaoAprovacao]")]
    public class _20210405144901_Atualizacao_de_Campo_Na_Tabela_AdministracaoAprovacao : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("AdministracaoAprovacao");

        public override void Up()
        {
            // There is no WHERE clause, so every row's Descricao is overwritten.
            var strSql = $"UPDATE \"{_nomeDaTabela}\" SET \"Descricao\" = \"NomeFilial\"";
            // IfDatabase limits each Execute to the named engine, so on any other provider neither
            // statement runs.
            IfDatabase(SqlServerForMigration).Execute.Sql(strSql);
            IfDatabase(HanaForMigration).Execute.Sql(strSql);
        }

        /// <summary>
        /// Down is empty, so the earlier Descricao values are not restored.
        /// </summary>
        public override void Down()
        {
        }
    }
}
