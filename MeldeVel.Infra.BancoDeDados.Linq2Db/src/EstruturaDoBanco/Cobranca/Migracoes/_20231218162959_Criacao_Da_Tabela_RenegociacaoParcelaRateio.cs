/*
 * Creates the RenegociacaoParcelaRateio table and drops it on rollback. The table holds integer
 * ids for a document, its type, an installment and a proposal, plus five required decimal amounts.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231218162959, "Criação tabela IV_IB_RenegociacaoParcelaRateio")]
public class _20231218162959_Criacao_Da_Tabela_RenegociacaoParcelaRateio : Migration
{
  public override void Up()
  {
    Create.Table(_nomeDaTabela)
      .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
      .WithColumn("DocumentoId").AsInt32().NotNullable()
      .WithColumn("TipoDocumento").AsInt32().NotNullable()
      .WithColumn("ParcelaId").AsInt32().NotNullable()
      .WithColumn("ValorParcela").AsDecimal().NotNullable()
      .WithColumn("ValorTaxaParcela").AsDecimal().NotNullable()
      .WithColumn("ValorMultaParcela").AsDecimal().NotNullable()
      .WithColumn("ValorJurosParcela").AsDecimal().NotNullable()
      .WithColumn("ValorDescontoParcela").AsDecimal().NotNullable()
      .WithColumn("PropostaId").AsInt32().NotNullable();
  }

  public override void Down()
  {
    Delete.Table(_nomeDaTabela);
  }
  
  private readonly string _nomeDaTabela = $"{ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoParcelaRateio")}";
}
