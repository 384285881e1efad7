/*
 * Adds two nullable columns to the OrdemDePagamento table, a boolean ErroProcessoVan and a
 * 500-character string LogProcessoVan, and Down removes the same two columns. FluentMigrator
 * orders Up and Down by the version number in the attribute, so that number sets where this change
 * falls among the other migrations.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220104091901, "Criação de campos [IntegracaoVanApi, VanApiCodigo, VanApiNaoSalvarArquivoRemessaDiretorio] na Tabela OrdemDePagamento")]
    public class _20220104091901_Criacao_Campo_Na_Tabela_OrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OrdemDePagamento");

        public override void Up()
        {
            this.Create.Column("ErroProcessoVan")
                    .OnTable(_nomeDaTabela)
                    .AsBoolean()
                    .Nullable();

            this.Create.Column("LogProcessoVan")
                    .OnTable(_nomeDaTabela)
                    .AsString(500)
                    .Nullable();
        }

        public override void Down()
        {
            this.Delete.Column("ErroProcessoVan")
                    .FromTable(_nomeDaTabela);

            this.Delete.Column("LogProcessoVan")
                    .FromTable(_nomeDaTabela);
        }

    }
}
