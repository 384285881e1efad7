/*
 * On SQL Server connections only, drops Formato from ContratoBancarioLayoutBoleto and re-creates
 * it as nullable nvarchar(max). On any other database, IfDatabase skips both statements and Up
 * does nothing.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20200306080901, "Alteração do Tipo do campo [Formato] na Tabela ContratoBancarioLayoutBoleto para SqlServer")]
    public class _20200306080901_Alteracao_de_Campo_na_Tabela_ContratoBancarioLayoutBoleto : Migration
    {
        private readonly string _nomeDaTabela = "ContratoBancarioLayoutBoleto".PrefixoDaCobranca();

        public override void Up()
        {
            // Dropping first frees the name for the new column, and the old contents are discarded
            // rather than converted.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Delete.Column("Formato").FromTable(this._nomeDaTabela);
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Alter.Table(this._nomeDaTabela).AddColumn("Formato").AsCustom("nvarchar(max)").Nullable();
        }

        public override void Down()
        {
            //nao descer para nao perder alteracao cliente
        }
    }
}
