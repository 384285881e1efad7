/*
 * Creates the ConvenioAdministracaoDeCredito table and drops it on rollback. Its name comes from
 * PrefixoDeTabela, not the PrefixoDaCobranca helper used by the files above. The migrations
 * numbered 20230606160003 to 20230606160005 run after this one and change its DataInativacao and
 * Convenio columns and add three more, so the table's final shape differs from the one declared
 * here.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160001, "Criação da Tabela ConvenioAdministracaoDeCredito")]
    public class _20230606160001_Criacao_Da_Tabela_ConvenioAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ConvenioAdministracaoDeCredito");

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("Convenio").AsInt32().Nullable()
                .WithColumn("DataConvenio").AsDateTime().Nullable()
                .WithColumn("EntidadeId").AsInt32().Nullable()
                .WithColumn("Descricao").AsString(300).Nullable()
                .WithColumn("Inativo").AsBoolean().Nullable()
                .WithColumn("DataInativacao").AsDateTime().Nullable()
                .WithColumn("NomeDoArquivoDeRemessa").AsString(100).Nullable()
                .WithColumn("DiretorioParaRemessa").AsString(300).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
