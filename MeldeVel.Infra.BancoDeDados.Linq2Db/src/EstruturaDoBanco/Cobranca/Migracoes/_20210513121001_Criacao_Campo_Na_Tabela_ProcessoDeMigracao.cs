/*
 * Up adds the nullable boolean column "ImportarCarteiraB1Bank" to the ProcessoDeMigracao table,
 * and Down drops it on rollback.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210513121001, "Criação do campo [ImportarCarteiraB1Bank] na tabela [ProcessoDeMigracao]")]
    public class _20210513121001_Criacao_Campo_Na_Tabela_ProcessoDeMigracao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ProcessoDeMigracao");
        public override void Up()
        {
            // Making the column nullable lets it be added to a table that already holds rows, even
            // though no default value is given.
            Create.Column("ImportarCarteiraB1Bank").OnTable(_nomeDaTabela).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("ImportarCarteiraB1Bank").FromTable(_nomeDaTabela);
        }
    }
}
