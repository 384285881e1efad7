/*
 * Creates the card-equipment history table, one row per period with start and end dates and the
 * partner and project then linked, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181127143443, 
        description: "Criação da Tabela EquipamentoDeCartaoHistorico"
    )]
    public class _20181127143443_Criacao_da_Tabela_EquipamentoDeCartaoHistorico : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("EquipamentoDeCartaoHistorico");

        public override void Up()
        {
            // Codigo is an auto-numbered integer key, so inserts leave it out. EquipamentoCodigo
            // has the same 30-character width as the equipment table's Codigo, but no foreign key
            // is declared here.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey().Identity()
                .WithColumn("EquipamentoCodigo").AsString(30).Nullable()
                .WithColumn("DataInicio").AsDateTime().Nullable()
                .WithColumn("DataTermino").AsDateTime().Nullable()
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
