/*
 * Creates a table of company rows tied to a score record by ScoreCodigo, holding a tax number, a
 * company name, a role and an entry date, and drops it in Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230630173501, "Criação tabela IV_IB_AdministracaoCreditoScoreEmpresa")]
    public class _20230630173501_Criacao_Da_Tabela_De_AdministracaoCreditoScoreEmpresa : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoCreditoScoreEmpresa");

        public override void Up()
        {
            // Every column except the identity key and ScoreCodigo accepts null, so a row may
            // carry nothing but its link to the score.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("ScoreCodigo").AsInt32().NotNullable()
                .WithColumn("Cnpj").AsString(30).Nullable()
                .WithColumn("RazaoSocial").AsString(100).Nullable()
                .WithColumn("Cargo").AsString(50).Nullable()
                .WithColumn("DataEntrada").AsDateTime().Nullable();
        }

        public override void Down()
        {
            // Rolling back removes the stored rows along with the table structure.
            Delete.Table(_nomeDaTabela);
        }
    }
}
