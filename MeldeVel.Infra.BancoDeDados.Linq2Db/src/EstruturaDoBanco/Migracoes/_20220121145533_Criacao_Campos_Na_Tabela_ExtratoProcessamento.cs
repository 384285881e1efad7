/*
 * Adds a nullable ANSI string column HashArquivo, up to 100 characters, to the
 * ExtratoProcessamento table, and Down drops it. No default is given, so existing rows hold null
 * in the new column.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220121145533, "Criação do Campo [HashArquivo] na tabela ExtratoProcessamento")]
    public class _20220121145533_Criacao_Campos_Na_Tabela_ExtratoProcessamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamento");

        public override void Up()
            => this.Create.Column("HashArquivo")
                    .OnTable(_nomeDaTabela)
                    .AsAnsiString(100)
                    .Nullable();

        public override void Down()
            => this.Delete.Column("HashArquivo")
                    .FromTable(_nomeDaTabela);

    }
}
