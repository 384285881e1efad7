/*
 * Adds a nullable Descricao column of up to 255 characters to the table named by
 * PrefixoDeTabela("AdministracaoAprovacao"), and removes it on rollback.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210405144801, "Criação do campo [Descricao] na tabela [AdministracaoAprovacao]")]
    public class _20210405144801_Alteracao_Campo_Na_Tabela_AdministracaoAprovacao : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("AdministracaoAprovacao");

        public override void Up()
        {
            // The existence check makes Up do nothing when the column is already there, so running
            // it against a schema that has Descricao does not fail.
            if (!Schema.Table(_nomeDaTabela).Column("Descricao").Exists())
            {
                Create
                    .Column("Descricao").OnTable(_nomeDaTabela).AsString(255).Nullable();
            }
        }

        public override void Down()
        {
            // Down likewise skips the drop when the column is absent.
            if (Schema.Table(_nomeDaTabela).Column("Descricao").Exists())
            {
                Delete.Column("Descricao").FromTable(_nomeDaTabela);
            }
        }
    }
}
