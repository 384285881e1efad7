/*
 * Creates the prefixed ContratosDeCartaoDeCredito table and drops it on Down. The key is an
 * identity Codigo column rather than Id. It is followed by contract data (number, start and
 * registration dates, branch, status and account origin) and a set of optional accounting account
 * codes.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170104161330, "Criação da Tabela ContratosDeCartaoDeCredito")]
    public class _20170104161330_Criacao_da_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabelaTipoDeContratosDeCartaoDeCredito = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");
      
        public override void Up()
        {
            Create.Table(_nomeDaTabelaTipoDeContratosDeCartaoDeCredito)
                .WithColumn("Codigo").AsInt32().PrimaryKey().Identity()
                .WithColumn("Descricao").AsString(100)
                .WithColumn("ConsolidadorCodigo").AsString(5)
                .WithColumn("OperadoraCodigo").AsString(5)
                .WithColumn("NumeroDoContrato").AsString(20)
                .WithColumn("DataInicio").AsDateTime()
                .WithColumn("DataCadastro").AsDateTime()
                .WithColumn("FilialId").AsInt32()
                .WithColumn("Status").AsInt32()
                .WithColumn("OrigemConta").AsInt32()
                .WithColumn("ContaContabilProvisao").AsString(30).Nullable()
                .WithColumn("ContaContabilBanco").AsString(30).Nullable()
                .WithColumn("ContaContabilComissao").AsString(30).Nullable()
                .WithColumn("ContaContabilCancelamento").AsString(30).Nullable()
                .WithColumn("ContaContabilAluguel").AsString(30).Nullable()
                .WithColumn("ContaContabilAntecipacao").AsString(30).Nullable()
                .WithColumn("ContaContabilAjusteDebito").AsString(30).Nullable()
                .WithColumn("ContaContabilAjusteCredito").AsString(30).Nullable()
                .WithColumn("IdentificarComprovantePor").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabelaTipoDeContratosDeCartaoDeCredito);
        }          
    }
}
