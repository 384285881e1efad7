/*
 * Replaces the TipoMovimento column of the AdministracaoDeCreditoRemessa table with a nullable
 * integer column named TipoMovimentoId.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160045, "Criação da tabela [AdministracaoDeCreditoRemessa]")]
    public class _20230606160045_Alteracao_De_Campo_Na_Tabela_AdministracaoDeCreditoRemessa : Migration
    {
        private readonly string _nomeDaTabela = "AdministracaoDeCreditoRemessa".PrefixoDeTabela();

        public override void Up()
        {
            // Dropping the column discards its stored values, and nothing in Up copies them into
            // TipoMovimentoId.
            Delete.Column("TipoMovimento").FromTable(_nomeDaTabela);
            // Being nullable, the column can be added to a table that already has rows, and each
            // of those rows gets NULL.
            Alter.Table(_nomeDaTabela).AddColumn("TipoMovimentoId").AsInt32().Nullable();
        }

        public override void Down()
        {
        }
    }
}
