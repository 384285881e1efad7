/*
 * Creates the renegotiation proposal table in Up and drops it in Down. Both methods use the
 * prefixed name held in _nomeDaTabela. FluentMigrator runs migrations in ascending order of the
 * number in the Migration attribute and records the ones it has applied, so that number must stay
 * unique and unchanged.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190905090820, "Criação da tabela de [RenegociacaoProposta]")]
    public class _20190905090820_Criacao_Da_Tabela_De_Renegociacao_Proposta : Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoProposta");
        public override void Up()
        {
            // Codigo is the only non-nullable column, and Identity lets the database assign its
            // values. The key constraint is named from the table, so a table name T gives PK_T_Id.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("ParcelaId").AsInt32().Nullable()
                .WithColumn("ParcelaDesc").AsAnsiString(100).Nullable()
                .WithColumn("ValorParcela").AsDecimal().Nullable()
                .WithColumn("DataVencimento").AsDateTime().Nullable()
                .WithColumn("GerarBoleto").AsInt32().Nullable()
                .WithColumn("CodigoFormaDePgto").AsAnsiString(15).Nullable()
                .WithColumn("RenegociacaoId").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
