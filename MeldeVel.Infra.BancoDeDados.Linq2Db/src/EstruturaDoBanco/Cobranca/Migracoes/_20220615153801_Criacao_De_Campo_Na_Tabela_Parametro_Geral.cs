/*
 * Adds OrigemNomeFilial to ParametrosGerais as a nullable integer that defaults to 0; Down drops
 * the column.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220615153801, "Criação de Campo [OrigemNomeFilial] na Tabela Parâmetros Gerais")]
    public class _20220615153801_Criacao_De_Campo_Na_Tabela_Parametro_Geral : Migration
    {
        private readonly string _nomeDaTabela = "ParametrosGerais".PrefixoDaCobranca();

        public override void Up()
        {
            // Rows inserted without OrigemNomeFilial get 0; a caller can still store null
            // explicitly because the column is nullable.
            Create.Column("OrigemNomeFilial")
                .OnTable(_nomeDaTabela)
                .AsInt32()
                .WithDefaultValue(0)
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("OrigemNomeFilial")
                .FromTable(_nomeDaTabela);
        }
    }
}
