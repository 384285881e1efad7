/*
 * Adds fourteen nullable columns to the table whose base name is BoletosImportacaoLinha, and Down
 * removes the same fourteen by name. Up adds them in one Alter.Table chain, while Down issues a
 * separate Delete.Column for each one. Any column added to Up must also be listed in Down, or a
 * rollback leaves it behind. The table name comes from the field, which the prefix helper computes
 * when the instance is created.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221201095529, "Criação de campos na tabela ImportacaoBoletosLinha")]
    public class _20221201095529_Criancao_De_Campos_Na_Tabela_ImportacaoBoletosLinha : Migration
    {
        public override void Up()
        {
            // These text columns use AsString, which FluentMigrator maps to Unicode types, whereas
            // the cheque-custody migrations use AsAnsiString. Widths range from 5 characters for
            // UfCobranca to 4000 for QrCodePix. All the columns are nullable, so existing rows
            // remain valid without defaults.
            Alter.Table(_nomeDaTabela)
                .AddColumn("TipoCobranca").AsInt32().Nullable()
                .AddColumn("EmpresaIdDocumento").AsInt32().Nullable()
                .AddColumn("InscricaoParceiro").AsString(20).Nullable()
                .AddColumn("BeneficiarioFinalCodigo").AsString(15).Nullable()
                .AddColumn("BeneficiarioFinalNome").AsString(100).Nullable()
                .AddColumn("NumeroNfse").AsString(30).Nullable()
                .AddColumn("UfCobranca").AsString(5).Nullable()
                .AddColumn("CodigoMunicipioCobranca").AsString(15).Nullable()
                .AddColumn("QrCodePix").AsString(4000).Nullable()
                .AddColumn("LinkUrlPix").AsString(500).Nullable()
                .AddColumn("QueryNfse").AsString(250).Nullable()
                .AddColumn("TxIdPix").AsString(100).Nullable()
                .AddColumn("CondicaoDePagamentoCodigo").AsInt32().Nullable()
                .AddColumn("InformacaoCobranca").AsString(254).Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Column("TipoCobranca").FromTable(_nomeDaTabela);
            Delete.Column("EmpresaIdDocumento").FromTable(_nomeDaTabela);
            Delete.Column("InscricaoParceiro").FromTable(_nomeDaTabela);
            Delete.Column("BeneficiarioFinalCodigo").FromTable(_nomeDaTabela);
            Delete.Column("BeneficiarioFinalNome").FromTable(_nomeDaTabela);
            Delete.Column("NumeroNfse").FromTable(_nomeDaTabela);
            Delete.Column("UfCobranca").FromTable(_nomeDaTabela);
            Delete.Column("CodigoMunicipioCobranca").FromTable(_nomeDaTabela);
            Delete.Column("QrCodePix").FromTable(_nomeDaTabela);
            Delete.Column("LinkUrlPix").FromTable(_nomeDaTabela);
            Delete.Column("QueryNfse").FromTable(_nomeDaTabela);
            Delete.Column("TxIdPix").FromTable(_nomeDaTabela);
            Delete.Column("CondicaoDePagamentoCodigo").FromTable(_nomeDaTabela);
            Delete.Column("InformacaoCobranca").FromTable(_nomeDaTabela);
        }

        /// <summary>
        /// The prefix helper receives the base name BoletosImportacaoLinha, and both Up and Down
        /// read this field.
        /// </summary>
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("BoletosImportacaoLinha");
    }
}
