/*
 * Adds DiasParaFiltroDeMovimentosDeCartao to ParametrosGerais as a nullable integer with a default
 * of 30; Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220414150218, "Criação de Campo [DiasParaFiltroDeMovimentosDeCartao] na Tabela Parâmetros Gerais")]
    public class _20220414150218_Criacao_De_Campo_De_Movimento_Na_Tabela_Parametro_Geral : Migration
    {
        private readonly string _nomeDaTabela = "ParametrosGerais".PrefixoDaCobranca();

        public override void Up()
        {
            // Create.Column(...).OnTable(...) adds a column just as Alter.Table(...).AddColumn
            // does; 30 is the value the database fills in when an insert omits this column.
            Create.Column("DiasParaFiltroDeMovimentosDeCartao")
                .OnTable(_nomeDaTabela)
                .AsInt32().WithDefaultValue(30).Nullable();
        }

        public override void Down()
        {
            Delete.Column("DiasParaFiltroDeMovimentosDeCartao")
                .FromTable(_nomeDaTabela);
        }
    }
}
