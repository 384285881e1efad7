/*
 * Adds a nullable Int32 column LancamentoContabilDeTaxaId to the prefixed MovimentosDeCartao
 * table, and Down drops it along with any values stored in it. Because the column is nullable,
 * existing rows receive null and need no default.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190530091001, "Criação de campo na Tabela [MovimentosDeCartao")]
    public class _20190530091001_Criacao_de_Campo_na_Tabela_MovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabelaMovimentoDeCartao = PrefixoDeTabela("MovimentosDeCartao");

        public override void Up()
        {
            Create.Column("LancamentoContabilDeTaxaId").OnTable(_nomeDaTabelaMovimentoDeCartao)
            .AsInt32()
            .Nullable();
        }

        public override void Down()
        {
            Delete.Column("LancamentoContabilDeTaxaId").FromTable(_nomeDaTabelaMovimentoDeCartao);
        }
    }
}
