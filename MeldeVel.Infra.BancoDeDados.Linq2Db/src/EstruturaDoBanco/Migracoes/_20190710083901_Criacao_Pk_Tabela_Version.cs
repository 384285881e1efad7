/*
 * Adds a primary key named PK_<table> on the Version column of the prefixed Version table; Down
 * removes it by the same name.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190710083901, "Criação da PK na tabela [Version]")]
    public class _20190710083901_Criacao_Pk_Tabela_Version : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Version");

        public override void Up()
        {
            // Succeeds only if every Version value is unique and non-null, as any primary key
            // requires.
            Create.PrimaryKey("PK_" + _nomeDaTabela).OnTable(_nomeDaTabela).Column("Version");
        }

        public override void Down()
        {
            Delete.PrimaryKey("PK_" + _nomeDaTabela).FromTable(_nomeDaTabela);
        }
    }
}
