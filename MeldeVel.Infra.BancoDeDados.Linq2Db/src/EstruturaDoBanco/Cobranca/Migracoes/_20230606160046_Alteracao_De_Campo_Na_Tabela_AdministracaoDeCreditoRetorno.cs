/*
 * Swaps the TipoMovimento column of AdministracaoDeCreditoRetorno for a nullable integer
 * TipoMovimentoId, the same change made to the Remessa table.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160046, "Criação da tabela [AdministracaoDeCreditoRetorno]")]
    public class _20230606160046_Alteracao_De_Campo_Na_Tabela_AdministracaoDeCreditoRetorno : Migration
    {
        private readonly string _nomeDaTabela = "AdministracaoDeCreditoRetorno".PrefixoDeTabela();

        public override void Up()
        {
            // Values held in TipoMovimento are lost with the column, and nothing carries them into
            // the new one.
            Delete.Column("TipoMovimento").FromTable(_nomeDaTabela);
            // Rows that already exist receive NULL here, so code reading the column must accept a
            // missing value.
            Alter.Table(_nomeDaTabela).AddColumn("TipoMovimentoId").AsInt32().Nullable();
        }

        public override void Down()
        {
        }
    }
}
