/*
 * Sets ContratoVinculo equal to CodigoDoContrato on DDA rows whose StatusId is 1. The statement
 * runs on SQL Server and HANA only, and there is no rollback.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ConstantesDoBancoDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210614132801, "Atualização dos Dados do Campo [ContratoVinculo] na Tabela de DDA")]
    public class _20210614132801_Atualizacao_Dados_na_Tabela_DDA : Migration
    {
        private readonly string _nomeDaTabelaDeDda = PrefixoDeTabela("DDA");

        public override void Up()
        {
            // Rows with any other StatusId keep their current ContratoVinculo, which is null right
            // after the preceding migration adds the column.
            var strSql = $"UPDATE \"{_nomeDaTabelaDeDda}\" SET \"ContratoVinculo\"=\"CodigoDoContrato\" WHERE \"StatusId\"=1";
            IfDatabase(SqlServerForMigration).Execute.Sql(strSql);
            IfDatabase(HanaForMigration).Execute.Sql(strSql);
        }

        /// <summary>
        /// Down leaves the copied values in place. Rolling back one step further drops the column.
        /// </summary>
        public override void Down()
        {
        }
    }
}
