/*
 * Creates the payment order table and a table that links each order to the payments it covers. Up
 * asks the resolved connection-type service whether the database is HANA, which decides the
 * boolean default for Aprovado. Down deletes the linking table before the order table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20151012215023, TransactionBehavior.None)]
    public class _20151012215023_Criacao_das_Tabelas_de_Ordem_de_Pagamento : Migration
    {
        internal string TabelaDePagamentosOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");
        internal static string TabelaDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OrdemDePagamento");

        public override void Up()
        {
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);

            // On HANA the default is written as the raw literal false; elsewhere it is the number
            // 0, cast to object so both branches of the conditional share a type.
            var valorDefault = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Table(TabelaDeOrdemDePagamento)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + TabelaDeOrdemDePagamento + "_Codigo").Identity()
                .WithColumn("CodigoDoContratoBancario").AsInt32()
                .WithColumn("DataDeCriacao").AsDateTime().WithDefault(SystemMethods.CurrentDateTime)
                .WithColumn("NomeDoArquivo").AsString(200).NotNullable()
                .WithColumn("Status").AsInt16()
                .WithColumn("CodigoDoUsuario").AsInt32().NotNullable()
                .WithColumn("Aprovado").AsBoolean().Nullable().WithDefaultValue(valorDefault);

            // Both columns marked PrimaryKey form one composite key, so an order can list a given
            // payment only once.
            Create.Table(TabelaDePagamentosOrdemDePagamento)
                .WithColumn("CodigoDaOrdemDePagamento").AsInt32().PrimaryKey()
                .WithColumn("CodigoDoPagamento").AsInt64().PrimaryKey()
                .WithColumn("CodigoDeContaAReceber").AsInt32().Nullable().WithDefaultValue(0);
        }

        public override void Down()
        {
            Delete.Table(TabelaDePagamentosOrdemDePagamento);

            Delete.Table(TabelaDeOrdemDePagamento);
        }
    }
}
