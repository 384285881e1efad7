/*
 * Creates the ExtratoConfiguracaoParametroApi table, keyed by an identity Codigo and holding an
 * optional category id, name and value; Down drops the table.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231227284545, "Criacao da Tabela ExtratoConfiguracaoParametroApi")]
    public class _20231227284545_Criacao_Da_Tabela_ExtratoConfiguracaoParametroApi : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ExtratoConfiguracaoParametroApi");

        public override void Up()
        {
            // Nome is ANSI text of up to 100 characters, while Valor is Unicode text of up to 500.
            Create.Table(_nomeDaTabela).WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity().NotNullable()
                 .WithColumn("IdDaCategoria").AsInt32().Nullable()
                 .WithColumn("Nome").AsAnsiString(100).Nullable()
                 .WithColumn("Valor").AsString(500).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
