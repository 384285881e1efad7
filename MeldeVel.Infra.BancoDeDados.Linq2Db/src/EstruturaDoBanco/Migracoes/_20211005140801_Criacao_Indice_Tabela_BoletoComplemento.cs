/*
 * Creates a non-clustered index on BoletoSituacao and then CodigoBarras, both ascending, in
 * BoletoComplemento, and does so only on SQL Server. Up and Down query the schema first, so each
 * does nothing when its work is already done or the table is absent.
 */
using FluentMigrator;
using System;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ConstantesDoBancoDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
    version: 20211005140801,
    description: "Criação de Indice nas Coluna [CodigoBarras] da tabela BoletoComplemento")]
    public class _20211005140801_Criacao_Indice_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("BoletoComplemento");
        private readonly string _nomeDoIndice = "idx_boletocomplmento_situacao_codigobarras";
        public override void Up()
        {
            // Creates the index only when it is missing and the table exists. Running Up against a
            // database that already has this index therefore skips the creation.
            if (!IfDatabase(SqlServerForMigration).Schema.Table(_nomeDaTabela).Index(_nomeDoIndice).Exists() && IfDatabase(SqlServerForMigration).Schema.Table(_nomeDaTabela).Exists())
            {
                IfDatabase(SqlServerForMigration).Create.Index(_nomeDoIndice).OnTable(_nomeDaTabela)
                   .OnColumn("BoletoSituacao").Ascending()
                   .OnColumn("CodigoBarras").Ascending()
                   .WithOptions().NonClustered();
            }
        }

        public override void Down()
        {
            // Mirrors Up: drops the index only when both the index and the table are present.
            if (IfDatabase(SqlServerForMigration).Schema.Table(_nomeDaTabela).Index(_nomeDoIndice).Exists() && IfDatabase(SqlServerForMigration).Schema.Table(_nomeDaTabela).Exists())
            {
                IfDatabase(SqlServerForMigration).Delete.Index(_nomeDoIndice).OnTable(_nomeDaTabela);
            }
        }
    }
}
