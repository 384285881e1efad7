/*
 * Adds a nullable Boolean column PermitirAlterarMovimentoCartao to the prefixed
 * ConsolidadorDeCartao table, and Down drops it along with its data. No default is given, so rows
 * already present hold null rather than false until something writes the column.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190610111530, "Criação de Campo [PermitirAlterarMovimentoCartao] na Tabela  [ConsolidadorDeCartao] de Cartao de Credito")]
    public class _20190610111530_Criacao_de_Campo_na_Tabela_ConsolidadorDeCartao : Migration
    {
        private readonly string _nomeDaTabelaConsolidadorDeCartao = PrefixoDeTabela("ConsolidadorDeCartao");

        public override void Up()
        {
            Create.Column("PermitirAlterarMovimentoCartao").OnTable(_nomeDaTabelaConsolidadorDeCartao)
            .AsBoolean()
            .Nullable();
        }

        public override void Down()
        {
            Delete.Column("PermitirAlterarMovimentoCartao").FromTable(_nomeDaTabelaConsolidadorDeCartao);
        }
    }
}
