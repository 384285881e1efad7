/*
 * Adds five nullable columns to the billing-prefixed AdministracaoDeCredito table: three integers,
 * a 300-character string and a date-time. Each column gets its own Alter.Table call, and all of
 * them use the name computed when the instance is built.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using FluentMigrator;

    [Migration(20230606160018, "Criação do Campo [EmpresaId], [Situacao], [ContasAReceberId] [Observacao] E [BoletoVencimento] na Tabela AdministracaoDeCredito")]
    public class _20230606160018_Criacao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
        {
            // Because the column is nullable, the change succeeds on a table that already has
            // rows, and those rows get null in it.
            Alter.Table(_nomeDaTabela).AddColumn("EmpresaId").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("Situacao").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("ContasAReceberId").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("Observacao").AsString(300).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("BoletoVencimento").AsDateTime().Nullable();
        }

        public override void Down()
        {
        }
    }
}
