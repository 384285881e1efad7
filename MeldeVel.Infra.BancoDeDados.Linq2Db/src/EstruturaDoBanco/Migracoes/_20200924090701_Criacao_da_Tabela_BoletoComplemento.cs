/*
 * Creates the BoletoComplemento table, keyed by an identity Codigo and holding per-boleto extras
 * such as situation, contract, signatures, supplier account type, PIX data, barcode and digitable
 * line, then fills it from OBOE on SQL Server and HANA. Down drops the table together with the
 * copied rows.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200924090701L, "Criação da Tabela  [BoletoComplemento] para Pagamento")]
    public class _20200924090701_Criacao_da_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabelaBoletoComplemento =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");

        /// <summary>
        /// Copies every OBOE row whose BoeType is 'O', mapping BoeKey and four user fields into the
        /// new columns and setting TipoContaFornecedor to 1 for all of them; the PIX columns stay
        /// NULL.
        /// </summary>
        private string queryInserBoletoEspecifico =
            "INSERT INTO \"IV_IB_BoletoComplemento\" (\"BoletoId\",\"BoletoSituacao\",\"CodigoDoContrato\",\"QuantidadeAssinaturas\",\"CodigoBarras\",\"LinhaDigitavel\",\"TipoContaFornecedor\") " +
            " SELECT \"BoeKey\", \"U_SituacaoDoBoleto\",\"U_CodigoDoContrato\",\"U_Assinaturas\",\"U_CodigoBarras\",\"U_LinhaDigitavel\",1 from OBOE WHERE \"BoeType\"='O'";

        public override void Up()
        {
            Create.Table(_nomeDaTabelaBoletoComplemento)
                      .WithColumn("Codigo").AsInt64().PrimaryKey("PK_" + _nomeDaTabelaBoletoComplemento).Identity()
                      .WithColumn("BoletoId").AsInt64().Unique("UK_IDX_BoeKey")
                      .WithColumn("BoletoSituacao").AsInt32().Nullable()
                      .WithColumn("CodigoDoContrato").AsInt32().Nullable()
                      .WithColumn("QuantidadeAssinaturas").AsInt32().Nullable()
                      .WithColumn("TipoContaFornecedor").AsInt32().Nullable()
                      .WithColumn("TipoChavePix").AsInt32().Nullable()
                      .WithColumn("ChavePix").AsString(100).Nullable()
                      .WithColumn("QrCodePix").AsString(1000).Nullable()
                      .WithColumn("CodigoBarras").AsString(254).Nullable()
                      .WithColumn("LinhaDigitavel").AsString(254).Nullable();

            // IfDatabase runs the copy only when the migration targets the named provider; on any
            // other provider the table is created empty.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
              .Execute.Sql(queryInserBoletoEspecifico);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.Sql(queryInserBoletoEspecifico);
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabelaBoletoComplemento);
        }
    }
}
