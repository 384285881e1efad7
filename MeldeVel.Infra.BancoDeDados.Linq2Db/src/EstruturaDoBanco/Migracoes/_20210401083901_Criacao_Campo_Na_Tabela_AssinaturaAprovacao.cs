/*
 * Adds a nullable Assinatura string column of up to 1000 characters to the table PrefixoDeTabela
 * builds from AssinaturasAprovacao. Down drops it again, so Up and Down undo each other.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210401083901, "Criação do Campo [Assinatura] na tabela [AssinaturasAprovacao]")]
    public class _20210401083901_Criacao_Campo_Na_Tabela_AssinaturaAprovacao : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("AssinaturasAprovacao");

        public override void Up()
        {
            // Nullable lets existing rows keep NULL.
            Create.Column("Assinatura").OnTable(_nomeDaTabela).AsString(1000).Nullable();
        }

        public override void Down()
        {
            Delete.Column("Assinatura").FromTable(_nomeDaTabela);
        }
    }
}
