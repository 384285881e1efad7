/*
 * Creates the FormasDePagamentoDoContratoDePagamento table. Each row links a contract code to a
 * payment form string of up to 100 characters and an integer means of payment. A unique constraint
 * allows only one row per contract and means.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160926102130, "Criação da tabela [FormasDePagamentoDoContratoDePagamento]")]
    public class _20160926102130_Criacao_Tabela_FormasDePagamentoDoContratoDePagamento : Migration
    {
        static readonly string NomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("FormasDePagamentoDoContratoDePagamento");
        static readonly string NomeDaTabelaDeContratoDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
        public override void Up()
        {
            // Codigo is an identity primary key. The other three columns are declared without
            // Nullable().
            Create.Table(NomeDaTabela)
                    .WithColumn("Codigo").AsInt32().PrimaryKey().Identity()
                    .WithColumn("CodigoDoContrato").AsInt32()
                    .WithColumn("FormaDePagamento").AsString(100)
                    .WithColumn("MeioDePagamento").AsInt32();

            // Example: a second row with CodigoDoContrato 5 and MeioDePagamento 2 is rejected if
            // one already exists, even if its FormaDePagamento differs.
            Create.UniqueConstraint("UK_FormaDePagamentoDoContrato")
                  .OnTable(NomeDaTabela)
                  .Columns("CodigoDoContrato", "MeioDePagamento");
        }

        public override void Down()
        {
            // Dropping the table also removes its unique constraint.
            Delete.Table(NomeDaTabela);
        }
    }
}
