/*
 * Adds three nullable string columns to the prefixed BoletoComplemento table, then fills them from
 * the matching U_ user fields of OBOE. Column creation runs on any provider, but the data copy
 * runs only on the SQL Server and HANA migration targets. Down drops the three columns and
 * discards the copied values.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200930074201, "Criação dos campos  [NossoNumeroBanco, AutenticacaoPagamento, Observacao ] na tabela BoletoComplemento")]
    public class _20200930074201_Criacao_de_Campo_na_Tabela_BoletoComplemento : FluentMigrator.Migration
    {
        private readonly string _nomeDaTabelaBoletoComplemento = "BoletoComplemento".PrefixoDeTabela();


        public override void Up()
        {
            Create.Column("NossoNumeroBanco").OnTable(_nomeDaTabelaBoletoComplemento).AsString(15).Nullable();
            Create.Column("AutenticacaoPagamento").OnTable(_nomeDaTabelaBoletoComplemento).AsString(100).Nullable();
            Create.Column("Observacao").OnTable(_nomeDaTabelaBoletoComplemento).AsString(500).Nullable();

            // The UPDATE has no WHERE clause, so it touches every row; each column gets a
            // correlated subquery that finds the OBOE row whose BoeKey equals the row's BoletoId
            // and whose BoeType is 'O'. A row with no match gets NULL, and a subquery that matches
            // more than one row raises an error.
            var queryUpdateBoletoEspecifico =
                @"UPDATE ""IV_IB_BoletoComplemento"" SET ""NossoNumeroBanco"" = (SELECT ""U_NossoNumeroBanco"" FROM OBOE WHERE ""BoeKey""=""BoletoId"" AND ""BoeType""='O')," +
                 @"""AutenticacaoPagamento""=(SELECT ""U_AutenticacaoPag"" FROM OBOE WHERE ""BoeKey""=""BoletoId"" AND ""BoeType""='O')," +
                 @"""Observacao""=(SELECT ""U_Observacao"" FROM OBOE WHERE ""BoeKey""=""BoletoId"" AND ""BoeType""='O')";

            // The same statement text is registered once per provider, and a database only
            // executes the one whose IfDatabase matches it.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(queryUpdateBoletoEspecifico);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(queryUpdateBoletoEspecifico);
        }


        public override void Down()
        {
            Delete.Column("NossoNumeroBanco")
                   .FromTable(_nomeDaTabelaBoletoComplemento);

            Delete.Column("AutenticacaoPagamento")
                .FromTable(_nomeDaTabelaBoletoComplemento);

            Delete.Column("Observacao")
                .FromTable(_nomeDaTabelaBoletoComplemento);
        }
    }
}
