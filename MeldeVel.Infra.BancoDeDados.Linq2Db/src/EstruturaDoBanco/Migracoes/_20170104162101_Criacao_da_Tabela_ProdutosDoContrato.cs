/*
 * Creates the prefixed ProdutosDoContrato table and drops it on Down. Each row has an identity Id
 * and the integer CodigoDoContrato, which ties it to a contract's Codigo. It also holds a
 * 5-character product code and a description, optional rates and payment term, and five optional
 * pairs of account code and account description.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170104162101, "Criação da Tabela ProdutosDoContrato")]
    public class _20170104162101_Criacao_da_Tabela_ProdutosDoContrato : Migration
    {
        private readonly string _nomeDaTabelaProdutosDoContrato = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ProdutosDoContrato");

        public override void Up()
        {
            Create.Table(_nomeDaTabelaProdutosDoContrato)
                .WithColumn("Id").AsInt32().PrimaryKey().Identity()
                .WithColumn("CodigoDoContrato").AsInt32()
                .WithColumn("Codigo").AsString(5)
                .WithColumn("Descricao").AsString(100)
                .WithColumn("TaxaDeAdministracao").AsDouble().Nullable()
                .WithColumn("TaxaDeAdministracaoDoParcelado").AsDouble().Nullable()
                .WithColumn("TaxaDeAntecipacao").AsDouble().Nullable()
                .WithColumn("PrazoDePagamentoEmDias").AsInt32().Nullable()
                .WithColumn("ContaDeProvisao").AsString(30).Nullable()
                .WithColumn("ContaDeProvisaoDescricao").AsString(200).Nullable()
                .WithColumn("ContaDoBanco").AsString(30).Nullable()
                .WithColumn("ContaCorrenteDescricao").AsString(200).Nullable()
                .WithColumn("ContaDeComissao").AsString(30).Nullable()
                .WithColumn("ContaDeComissaoDescricao").AsString(200).Nullable()
                .WithColumn("ContaDeAntecipacao").AsString(30).Nullable()
                .WithColumn("ContaDeAntecipacaoDescricao").AsString(200).Nullable()
                .WithColumn("ContaDeCancelamento").AsString(30).Nullable()
                .WithColumn("ContaDeCancelamentoDescricao").AsString(200).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabelaProdutosDoContrato);
        }
    }   
}
