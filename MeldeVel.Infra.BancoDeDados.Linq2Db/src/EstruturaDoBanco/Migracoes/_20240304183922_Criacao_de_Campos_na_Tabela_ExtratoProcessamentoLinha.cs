/*
 * Adds three nullable columns to ExtratoProcessamentoLinha in one Alter.Table chain. Two are
 * integers, TipoGerarCreditoRegistroNaoIdentificado and CodigoIdentificadorExtrato, each with a
 * default of zero. The third, NaoIdentificadoParceiro, is a boolean with no default. Down drops
 * each column in its own Delete expression.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240304183922, "Criação do Campo [TipoGerarCreditoRegistroNaoIdentificado] na Tabela ExtratoProcessamentoLinha")]
    public class _20240304183922_Criacao_de_Campos_na_Tabela_ExtratoProcessamentoLinha : Migration
    {
        private readonly string _nomeDaTabela =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamentoLinha");

        public override void Up()
        {
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("TipoGerarCreditoRegistroNaoIdentificado")
                .AsInt32()
                .WithDefaultValue(0m)
                .Nullable()
                .AddColumn("CodigoIdentificadorExtrato")
                .AsInt32()
                .WithDefaultValue(0m)
                .Nullable()
                .AddColumn("NaoIdentificadoParceiro")
                    .AsBoolean()
                    .Nullable();
        }

        public override void Down()
        {
            Delete.Column("TipoGerarCreditoRegistroNaoIdentificado").FromTable(_nomeDaTabela);
            Delete.Column("CodigoIdentificadorExtrato").FromTable(_nomeDaTabela);
            Delete.Column("NaoIdentificadoParceiro").FromTable(_nomeDaTabela);
        }
    }
}
