/*
 * Creates a table of open collection items tied to a credit score, keyed by an identity Codigo,
 * and drops it in Down. Only Codigo and ScoreCodigo are required; every other column is nullable.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230707103801, "Criação tabela IV_IB_AdministracaoCreditoScoreCobrancaEmAberto")]
    public class _20230707103801_Criacao_Da_Tabela_De_AdministracaoCreditoScoreCobrancaEmAberto : Migration
    {
        private readonly string _nomeDaTabela = nameof(AdministracaoCreditoScoreCobrancaEmAberto).PrefixoDaCobranca();

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("ScoreCodigo").AsInt32().NotNullable()
                .WithColumn("FilialId").AsInt32().Nullable()
                .WithColumn("TipoDocumento").AsInt32().Nullable()
                .WithColumn("DocumentoId").AsInt32().Nullable()
                .WithColumn("SerieDoDocumento").AsInt32().Nullable()
                .WithColumn("ParceiroCodigo").AsString(20).Nullable()
                .WithColumn("ParceiroNome").AsString(100).Nullable()
                .WithColumn("ParcelaId").AsInt32().Nullable()
                .WithColumn("DataDocumento").AsDateTime().Nullable()
                .WithColumn("DataVencimento").AsDateTime().Nullable()
                .WithColumn("DataDaBaixa").AsDateTime().Nullable()
                .WithColumn("FormaDePagamento").AsString(50).Nullable()
                .WithColumn("ContratoId").AsInt32().Nullable()
                .WithColumn("NossoNumero").AsString(50).Nullable()
                .WithColumn("SaldoParcela").AsDecimal(15, 2).Nullable();        
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }


}
