/*
 * Defines the VisaoFluxoContaCaixa table as a FluentMigrator migration; Up creates it, and Down
 * reverses that by dropping it, data included.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211229095601, "Criação da Tabela VisaoFluxoContaCaixa")]
    public class _20211229095601_Criacao_Da_Tabela_VisaoFluxoContaCaixa : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxoContaCaixa");
        public override void Up()
        {
            // Only Id is required and auto-numbered; VisaoFluxoId, ContaContabil (up to 50
            // characters) and ContaContabilNome (up to 100) all accept null.
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("VisaoFluxoId").AsInt32().Nullable()
                .WithColumn("ContaContabil").AsString(50).Nullable()
                .WithColumn("ContaContabilNome").AsString(100).Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
