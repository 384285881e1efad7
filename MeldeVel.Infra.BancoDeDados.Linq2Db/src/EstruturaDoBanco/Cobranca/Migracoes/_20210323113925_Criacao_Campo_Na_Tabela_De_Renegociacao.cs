/*
 * Up adds a nullable ANSI string column "Comentario" of up to 2000 characters to the Renegociacao
 * table, and Down drops it, so the two steps undo each other.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210323113925, "Criação campos [Comentario] na tabela de [Renegociacao]")]
    public class _20210323113925_Criacao_Campo_Na_Tabela_De_Renegociacao: Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("Renegociacao");
        public override void Up()
        {
            Alter.Table(_nomeDaTabela).AddColumn("Comentario").AsAnsiString(2000).Nullable();
        }

        public override void Down()
        {
            Delete.Column("Comentario").FromTable(_nomeDaTabela);
        }
    }
}
