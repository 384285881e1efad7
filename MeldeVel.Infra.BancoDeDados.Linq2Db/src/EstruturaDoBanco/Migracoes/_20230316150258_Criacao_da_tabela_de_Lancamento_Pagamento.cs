/*
 * Creates the prefixed LancamentoPagamento table with an identity key. Down drops the whole table
 * together with its data.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230316150258, "Criação da Tabela [LancamentoPagamento]")]
    public class _20230316150258_Criacao_da_tabela_de_Lancamento_Pagamento : Migration
    {
        // ReSharper disable once InconsistentNaming
        private static readonly string LancamentoPagamento= ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("LancamentoPagamento");

        public override void Up()
        {
            // Every column except the key is nullable, so a row can be saved with only some of its
            // fields filled.
            Create.Table(LancamentoPagamento)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + LancamentoPagamento).Identity()
                .WithColumn("CodigoRetorno").AsInt32().Nullable()
                .WithColumn("CodigoParcela").AsInt32().Nullable()
                .WithColumn("IdLancamentoContabil").AsInt32().Nullable()
                .WithColumn("TipoLancamento").AsString(20).Nullable()
                .WithColumn("NumeroDocumento").AsInt32().Nullable()
                .WithColumn("NumeroPagamento").AsInt32().Nullable()
                .WithColumn("NumeroParceiro").AsString(200).Nullable()
                .WithColumn("NomeParceiro").AsString(500).Nullable()
                .WithColumn("CodigoDaFilial").AsInt32().Nullable()
                .WithColumn("Observacao").AsString(4000).Nullable();
        }

        public override void Down()
        {
            // Dropping the table discards every stored row, so rolling back past this step loses
            // its data.
            Delete.Table(LancamentoPagamento);
        }
    }
}
