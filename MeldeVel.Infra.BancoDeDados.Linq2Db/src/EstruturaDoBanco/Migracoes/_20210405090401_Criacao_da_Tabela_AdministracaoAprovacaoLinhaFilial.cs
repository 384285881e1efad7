/*
 * Creates a table with the columns Id, AprovacaoLinhaCodigo, FilialCodigo and FilialNome. Down
 * drops the whole table, so both methods must use the same name held in _nomeDaTabela.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210405090401, "Criação da tabela [AdministracaoAprovacaoLinhaFilial]")]
    public class _20210405090401_Criacao_da_Tabela_AdministracaoAprovacaoLinhaFilial : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("AdministracaoAprovacaoLinhaFilial");

        public override void Up()
        {
            // Id is both the primary key and an identity column, so the database assigns its
            // values. The key constraint's name is built from the table name. The other three
            // columns accept null.
            Create
                .Table(_nomeDaTabela)
                    .WithColumn("Id").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity()
                    .WithColumn("AprovacaoLinhaCodigo").AsInt32().Nullable()
                    .WithColumn("FilialCodigo").AsInt32().Nullable()
                    .WithColumn("FilialNome").AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete
                .Table(_nomeDaTabela);
        }
    }
}
