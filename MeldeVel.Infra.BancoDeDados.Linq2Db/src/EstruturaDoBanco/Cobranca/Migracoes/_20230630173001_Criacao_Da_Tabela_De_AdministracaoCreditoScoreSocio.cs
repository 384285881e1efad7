/*
 * Creates a table of partner rows for a score record, holding a document, a name and an entry
 * date, and drops it on rollback, following the same identity key and ScoreCodigo link pattern as
 * the other score tables.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230630173001, "Criação tabela IV_IB_AdministracaoCreditoScoreSocio")]
    public class _20230630173001_Criacao_Da_Tabela_De_AdministracaoCreditoScoreSocio : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoCreditoScoreSocio");

        public override void Up()
        {
            // Only Codigo and ScoreCodigo are required, and the identity column numbers rows by
            // itself; no foreign key on ScoreCodigo is declared in this migration.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("ScoreCodigo").AsInt32().NotNullable()
                .WithColumn("Documento").AsString(30).Nullable()
                .WithColumn("NomeOuRazaoSocial").AsString(100).Nullable()
                .WithColumn("DataEntrada").AsDateTime().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
