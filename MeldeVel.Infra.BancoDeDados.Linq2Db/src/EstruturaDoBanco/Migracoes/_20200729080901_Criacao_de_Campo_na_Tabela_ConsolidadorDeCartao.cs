/*
 * Adds a nullable boolean column NaoValidarDataNaConciliacao to the ConsolidadorDeCartao table on
 * Up and removes it on Down, so together with the previous migration in the sequence the flag
 * moves off ContratosDeCartaoDeCredito and onto this table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200729080901L, "Criação de Campo [UsarContaContabilMotivoAjuste] na Tabela  [ConsolidadorDeCartao] de Cartao de Credito")]
    public class _20200729080901_Criacao_de_Campo_na_Tabela_ConsolidadorDeCartao : Migration
    {
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

        public override void Up()
        {
            Create.Column("NaoValidarDataNaConciliacao")
                  .OnTable(_nomeDaTabelaConsolidadorDeCartao).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("NaoValidarDataNaConciliacao").FromTable(_nomeDaTabelaConsolidadorDeCartao);
        }
    }
}
