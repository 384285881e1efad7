/*
 * Creates the credit score occurrence table on upgrade and drops it on rollback. The table has an
 * identity key, a date, a type, a value and a description. Later migrations add a column to it and
 * rename it using this exact base string, so they depend on it staying unchanged.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
// ReSharper disable All

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230620172701,"Criação tabela IV_IB_AdministracaoCreditoScoreOcorrencia")]
    public class _20230620172701_Criacao_Da_Tabela_De_AdministracaoCreditoScoreOcorrencia : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("IV_IB_AdministracaoCreditoScoreOcorrencia");

        public override void Up()
        {
            Create
                .Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_"+_nomeDaTabela+"_Id").Identity().NotNullable()
                .WithColumn("DataOcorrencia").AsDateTime().Nullable()
                .WithColumn("Tipo").AsInt32().Nullable()
                .WithColumn("Valor").AsDecimal().Nullable()
                .WithColumn("Descricao").AsString(200).Nullable();
        }

        public override void Down()
        {
            Delete
                .Table(_nomeDaTabela);
        }
    }
}
