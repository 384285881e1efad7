/*
 * On Hana connections only, replaces the Formato column of ContratoBancarioLayoutBoleto with a
 * nullable BLOB column. On any other database, IfDatabase skips both steps and Up does nothing.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20200124135201, "Alteração do Tipo do campo [Formato] na Tabela ContratoBancarioLayoutBoleto")]
    public class _20200124135201_Alteracao_de_Campo_na_Tabela_ContratoBancarioLayoutBoleto : Migration
    {
        private readonly string _nomeDaTabela = "ContratoBancarioLayoutBoleto".PrefixoDaCobranca();

        public override void Up()
        {
            // The column is dropped before it is added back under the same name, so any values it
            // held are lost rather than converted.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Delete.Column("Formato").FromTable(this._nomeDaTabela);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Alter.Table(this._nomeDaTabela).AddColumn("Formato").AsCustom("BLOB").Nullable();
        }

        public override void Down()
        {
            //nao descer para nao perder alteracao cliente
        }
    }
}
