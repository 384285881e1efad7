/*
 * Creates the Certificado billing table, keyed by an integer Codigo, with description, serial,
 * expiry date, password, branch, file and audit columns. Every column except the key is nullable.
 * Down drops the table, and the data-copy migration with version 20220928090245 depends on this
 * table existing first.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    [Migration(20220928084422, "Criação da Tabela Certificado")]
    public class _20220928084422_Criacao_Da_Tabela_Certificado : Migration
    {
        /// <summary>
        /// The table name is built once per instance and used by both Up and Down, so both touch
        /// the same table.
        /// </summary>
        private readonly string _nomeDaTabela = "Certificado".PrefixoDaCobranca();

        public override void Down()
        {
            // Dropping the table also removes any rows copied into it.
            Delete.Table(_nomeDaTabela);
        }

        public override void Up()
        {
            // Codigo is a plain Int32 with a named primary key ("PK_" plus the table name) and no
            // identity. Callers must therefore supply each value, as the data-copy migration does.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela)
                .WithColumn("Descricao").AsString(4000).Nullable()
                .WithColumn("SerieCertificado").AsString(4000).Nullable()
                .WithColumn("DataDeExpiracao").AsDateTime().Nullable()
                .WithColumn("SenhaCertificado").AsString(400).Nullable()
                .WithColumn("FilialCodigo").AsInt32().Nullable()
                .WithColumn("ArquivoId").AsInt32().Nullable()
                .WithColumn("NomeDoArquivo").AsString(400).Nullable()
                .WithColumn("DataCriacao").AsDateTime().Nullable()
                .WithColumn("UsuarioCriacao").AsString(80).Nullable()
                .WithColumn("DataAlteracao").AsDateTime().Nullable()
                .WithColumn("UsuarioAlteracao").AsString(80).Nullable();
        }
    }
}
