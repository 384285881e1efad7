/*
 * Creates the RetornoDeDebitoCc billing table on Up and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// FluentMigrator orders migrations by this number. The number is also the value stored in the
    /// version table once the migration has run.
    /// </summary>
    [Migration(20180316074201, "Criação da Tabela RetornoDebitoCc")]
    public class _20180316074201_Criacao_da_Tabela_RetornoDeDebitoCc : Migration
    {
        /// <summary>
        /// Resolved once per instance, so Up and Down address the same prefixed table name.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RetornoDeDebitoCc");

        public override void Up()
        {
            // Only Id is required. It is an identity column and the primary key, and its
            // constraint is named "PK_" plus the prefixed table name. All other columns accept
            // null.
            Create.Table(_nomeDaTabela)
                                        .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
                                        .WithColumn("ContratoId").AsInt32().Nullable()
                                        .WithColumn("Descricao").AsString(150).Nullable()
                                        .WithColumn("DataDoArquivo").AsDateTime().Nullable()
                                        .WithColumn("DataDoProcesso").AsDateTime().Nullable()
                                        .WithColumn("UsuarioProcesso").AsString(50).Nullable()
                                        .WithColumn("Status").AsInt32().Nullable()
                                        ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
