/*
 * Creates the credit score administration table on upgrade, with a database-generated key and
 * nullable data columns, and drops it on rollback. FluentMigrator runs Up when the attribute's
 * version has not been applied yet and Down when rolling back past it. Both methods read one name
 * field, so they act on the same table.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
// ReSharper disable All

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// The version number orders this migration before the one that adds ConvenioId to this table,
    /// so it must stay lower than that migration's number.
    /// </summary>
    [Migration(20230620171801,"Criação tabela IV_IB_AdministracaoCreditoScore")]
    public class _20230620171801_Criacao_Da_Tabela_De_AdministracaoDeCreditoScore : Migration
    {
        /// <summary>
        /// The name is resolved once per instance by the shared prefix helper. Up, Down and the
        /// later ConvenioId migration pass the same base name, so they all address one table.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoCreditoScore");

        public override void Up()
        {
            Create
                .Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_"+_nomeDaTabela+"_Id").Identity().NotNullable()
                .WithColumn("Usuario").AsString(100).Nullable()
                .WithColumn("ParceiroCodigo").AsString(20).Nullable()
                .WithColumn("ParceiroNome").AsString(100).Nullable()
                .WithColumn("ParceiroDocumento").AsString(20).Nullable()
                .WithColumn("DataFundacao").AsDateTime().Nullable()
                .WithColumn("PessoaFisica").AsBoolean().Nullable()
                .WithColumn("DataConsulta").AsDateTime().Nullable()
                .WithColumn("EntidadeId").AsInt32().Nullable()
                .WithColumn("Produto").AsString(50).Nullable()
                .WithColumn("Funcionalidade").AsString(100).Nullable()
                .WithColumn("ScorePontos").AsInt32().Nullable()
                .WithColumn("Protocolo").AsString(100).Nullable()
                .WithColumn("Classe").AsString(20).Nullable()
                .WithColumn("TipoRiscoCredito").AsInt32().Nullable()
                .WithColumn("RiscoCreditoDescricao").AsString(1000).Nullable()
                .WithColumn("Observacoes").AsString(200).Nullable()
                .WithColumn("RendaPresumida").AsDecimal().Nullable()
                .WithColumn("Acoes").AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete
                .Table(_nomeDaTabela);
        }
    }
}
