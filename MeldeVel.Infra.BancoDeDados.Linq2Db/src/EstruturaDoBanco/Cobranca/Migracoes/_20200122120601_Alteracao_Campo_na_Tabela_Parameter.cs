/*
 * Redefines UserName on the Parameter table, named through PrefixoDaCobranca, as a nullable string
 * of up to 100 characters. Rolling back leaves the column unchanged.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20200122120601, "Alteração do Tamanho do campo na tabela Parameter")]
    public class _20200122120601_Alteracao_Campo_na_Tabela_Parameter : Migration
    {
        private readonly string _nomeDaTabela = "Parameter".PrefixoDaCobranca();

        public override void Up()
        {
            // Nullable is restated because Alter.Column replaces the whole column definition.
            Alter.Column("UserName").OnTable(_nomeDaTabela).AsString(100).Nullable();
        }

        public override void Down()
        {
            //nao descer para nao perder alteracao cliente
        }
    }
}
