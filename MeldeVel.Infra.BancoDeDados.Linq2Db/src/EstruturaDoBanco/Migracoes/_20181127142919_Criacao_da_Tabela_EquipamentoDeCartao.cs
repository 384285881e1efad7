/*
 * Creates the card-equipment table, keyed by a 30-character Codigo, with optional status,
 * description, consolidator, partner and project columns, and drops it on rollback. FluentMigrator
 * runs Up or Down according to the version in the attribute.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181127142919, 
        description: "Criacao da Tabela EquipamentoDeCartao"
    )]
    public class _20181127142919_Criacao_da_Tabela_EquipamentoDeCartao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("EquipamentoDeCartao");

        public override void Up()
        {
            // Codigo is the primary key, so every row needs a distinct code of at most 30
            // characters. All other columns are nullable.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsString(30).PrimaryKey()
                .WithColumn("Status").AsInt32().Nullable()
                .WithColumn("Descricao").AsString(200).Nullable()
                .WithColumn("ConsolidadorCodigo").AsString(5).Nullable()
                .WithColumn("ParceiroCodigo").AsString(20).Nullable()
                .WithColumn("ParceiroNome").AsString(100).Nullable()
                .WithColumn("Projeto").AsString(20).Nullable()
                .WithColumn("ProjetoNome").AsString(100).Nullable()
            ;                
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
