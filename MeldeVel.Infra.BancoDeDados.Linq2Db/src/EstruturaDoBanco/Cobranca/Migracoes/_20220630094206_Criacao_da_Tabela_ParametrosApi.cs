/*
 * Creates the ParametrosApi table with an identity integer key Codigo and nullable ContratoId,
 * Nome and Valor columns; Down drops the whole table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220630094206, "Criação da Tabela ParametrosApi")]
    public class _20220630094206_Criacao_da_Tabela_ParametrosApi : Migration
    {
        private readonly string _nomeDaTabela = "ParametrosApi".PrefixoDaCobranca();

        public override void Up()
        {
            // The primary key constraint is named from the prefixed table name, for example PK_
            // followed by that name and _Codigo, so the constraint name follows the prefix.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Codigo").Identity()
                .WithColumn("ContratoId").AsInt32().Nullable()
                .WithColumn("Nome").AsString(100).Nullable()
                .WithColumn("Valor").AsString(500).Nullable()
                ;
        }

        public override void Down()
        {
            // Dropping the table removes every stored row along with the schema.
            Delete.Table(_nomeDaTabela);
        }
    }
}
