/*
 * Creates the ConvenioAdministracaoDeCreditoLayout table, named through PrefixoDeTabela, with an
 * auto-numbered Codigo key, an integer ConvenioCodigo and five optional columns. Down drops the
 * table.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160002, "Criação da Tabela ConvenioAdministracaoDeCreditoLayout")]
    public class _20230606160002_Criacao_Da_Tabela_ConvenioAdministracaoDeCreditoLayout : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ConvenioAdministracaoDeCreditoLayout");

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("ConvenioCodigo").AsInt32()
                .WithColumn("Ativo").AsBoolean().Nullable()
                .WithColumn("Layout").AsString(100).Nullable()
                .WithColumn("Descricao").AsString(300).Nullable()
                .WithColumn("TipoMovimento").AsInt32().Nullable()
                .WithColumn("TipoPeriodo").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
