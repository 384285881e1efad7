/*
 * Adds a nullable integer column TipoMovimentoId to the AdministracaoDeCreditoHistorico table when
 * this migration's Up runs.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// FluentMigrator applies migrations in ascending order of this version number and records it,
    /// so this Up runs once per database.
    /// </summary>
    [Migration(20230606160044, "Criação da tabela [AdministracaoDeCreditoHistorico]")]
    public class _20230606160044_Criacao_De_Campos_Na_Tabela_AdministracaoDeCreditoHistorico : Migration
    {
        private readonly string _nomeDaTabela = "AdministracaoDeCreditoHistorico".PrefixoDeTabela();

        public override void Up()
        {
            Alter.Table(_nomeDaTabela).AddColumn("TipoMovimentoId").AsInt32().Nullable();
        }

        public override void Down()
        {
        }
    }
}
