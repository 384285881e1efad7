/*
 * Adds a nullable ChaveTransferencia column to OcorrenciasDoPagamento and relaxes ChaveBoleto to
 * accept nulls, and Down reverses both.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20171213161953,"Alteração da Tabela OcorrenciasDoPagamento")]
    public class _20171213161953_Alteracao_da_Tabela_OcorrenciasDoPagamento : Migration
    {
        private readonly string _nomeDaTabela = "OcorrenciasDoPagamento".PrefixoDeTabela();

        public override void Up()
        {
            Alter.Table(_nomeDaTabela)
                  .AddColumn("ChaveTransferencia").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("ChaveBoleto").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("ChaveTransferencia").FromTable(_nomeDaTabela);
            // Without Nullable, the column is redefined as NOT NULL. Any row left with a null
            // ChaveBoleto must be filled before rolling back, or this step fails.
            Alter.Table(_nomeDaTabela).AlterColumn("ChaveBoleto").AsInt32();

        }

    }
}
