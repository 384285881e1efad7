/*
 * Sets the DiaBuscaDocumento column to 15 on every row of the prefixed CompanyLocal table, using
 * one raw UPDATE statement.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210616074801, "Atualização do Campo [DiaBuscaDocumento] na tabela CompanyLocal")]
    public class _20210616074801_Atualizacao_Campo_na_Tabela_CompanyLocal : Migration
    {
        private static readonly string NomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("CompanyLocal");
        /// <summary>
        /// There is no WHERE clause, so all rows are overwritten; this instance initializer can
        /// read NomeDaTabela because that field is static.
        /// </summary>
        private readonly string _sqlUpdate = $"UPDATE \"{NomeDaTabela}\" SET \"DiaBuscaDocumento\" = 15";

        public override void Up()
        {
            // The same statement is registered once per provider, and on any other database type
            // neither IfDatabase branch matches, so Up changes nothing.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(_sqlUpdate);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(_sqlUpdate);
        }

        public override void Down()
        {
            
        }
    }
}
