/*
 * Creates the prefixed ExtratoConfiguracao table and drops it, together with its data, on
 * rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180209140456, "Criação da Tabela ExtratoConfiguracao")]
    public class _20180209140456_Criacao_da_Tabela_ExtratoConfiguracao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
                .WithColumn("BancoCodigo").AsString(10).Nullable()
                .WithColumn("BancoNome").AsString(100).Nullable()
                .WithColumn("Layout").AsString(100).Nullable()
                .WithColumn("ProcessarPeloServico").AsBoolean().Nullable()
                .WithColumn("ConciliacaoAutomatica").AsBoolean().Nullable()
                .WithColumn("DiretorioRetorno").AsString(200).Nullable()
                .WithColumn("FiltroParaArquivo").AsString(100).Nullable()
                .WithColumn("ConcatenarHistoricoComNrDocumentoNoRetorno").AsBoolean().Nullable()
                .WithColumn("DefinirComoPadrao").AsBoolean().Nullable()
                ;
        }
        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
