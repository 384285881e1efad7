/*
 * On SQL Server only, changes the Conteudo column of the table named by
 * PrefixoDaCobranca("Arquivo") to binary with a size of int.MaxValue. Other engines skip the
 * change. Down is empty, so a rollback keeps the new type.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230510163101, "Alteração do Tipo do campo [Conteudo] na Tabela Arquivo")]
    public class _20230510163101_Alteracao_Tamanho_Campo_Tabela_Arquivo : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("Arquivo");

        public override void Up()
             => IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                 .Alter.Column("Conteudo").OnTable(_nomeDaTabela).AsBinary(int.MaxValue);

        public override void Down()
        {
        }
    }
}
