/*
 * Creates the renegotiation history table in Up and drops it in Down. As in the proposal table,
 * RenegociacaoId is a plain nullable integer with no foreign key declared, so the database does
 * not check that it refers to an existing row.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190917103951, "Criação da tabela de [RenegociacaoHist]")]
    public class _20190917103951_Criacao_Da_Tabela_De_Renegociacao_Historico : Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoHist");

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("Ocorrencia").AsAnsiString(4000).Nullable()
                .WithColumn("UsuarioProcesso").AsAnsiString(100).Nullable()
                .WithColumn("DataProcesso").AsDateTime().Nullable()
                .WithColumn("OrigemOcorrenciaId").AsInt32().Nullable()
                .WithColumn("RenegociacaoId").AsInt32().Nullable();
        }
        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
