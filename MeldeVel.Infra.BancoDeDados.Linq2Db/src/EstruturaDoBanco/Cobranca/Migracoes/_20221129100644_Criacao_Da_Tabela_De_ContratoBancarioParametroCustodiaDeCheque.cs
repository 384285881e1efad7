/*
 * Creates the cheque-custody contract parameter table on upgrade and drops it on rollback. Up and
 * Down both read the same field for the table name, built by the prefix helper when the instance
 * is created, so the table created and the table deleted always match.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// FluentMigrator orders migrations by this version number, and later migrations that alter
    /// this table rely on running after it.
    /// </summary>
    [Migration(20221129100644, "Criação tabela ContratoBancarioParametroCustodiaDeCheque")]
    public class _20221129100644_Criacao_Da_Tabela_De_ContratoBancarioParametroCustodiaDeCheque : Migration
    {
        public override void Up()
        {
            // Codigo is an identity primary key, so the database assigns its value; every other
            // column is nullable, so a row needs no other value to be inserted.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("SequenciaDeRemessa").AsInt32().Nullable()
                .WithColumn("NomeDoArquivoDeRemessa").AsAnsiString(150).Nullable()
                .WithColumn("ContratoId").AsInt32().Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }

        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContratoBancarioParametroCustodiaDeCheque");
    }
}
