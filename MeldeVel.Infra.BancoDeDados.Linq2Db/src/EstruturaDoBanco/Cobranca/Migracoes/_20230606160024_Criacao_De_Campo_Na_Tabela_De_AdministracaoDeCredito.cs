/*
 * Adds the nullable integer column AdminCreditoStatus to the AdministracaoDeCredito table at
 * version 20230606160024. It runs right after 20230606160023 has dropped StatusId from that table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160024, "Criação do Campo na Tabela AdministracaoDeCredito")]
    public class _20230606160024_Criacao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
        {
            // Nullable lets the column be added to a table that already has rows, which get NULL
            // because no default is given.
            Alter.Table(_nomeDaTabela)
                .AddColumn("AdminCreditoStatus")
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
