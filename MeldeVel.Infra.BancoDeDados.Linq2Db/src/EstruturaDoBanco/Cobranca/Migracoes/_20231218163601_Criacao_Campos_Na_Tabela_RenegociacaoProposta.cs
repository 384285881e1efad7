/*
 * Adds three nullable columns to RenegociacaoProposta and removes them on rollback: strings of 40
 * and 100 characters and one integer. Because they are nullable, rows that already exist need no
 * value for them.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231218163601, "Criação campos [OperacaoId] na tabela de [RenegociacaoProposta]")]
public class _20231218163601_Criacao_Campos_Na_Tabela_RenegociacaoProposta : Migration
{
  public override void Up()
  {
    Alter.Table(_nomeDaTabela)
      .AddColumn("NumeroDeControle").AsString(40).Nullable()
      .AddColumn("NossoNumero").AsString(100).Nullable()
      .AddColumn("LancamentoEncargosId").AsInt32().Nullable();
  }

  public override void Down()
  {
    // Each column is dropped in its own statement, and none refers to another, so their order does
    // not matter.
    Delete.Column("NumeroDeControle").FromTable(_nomeDaTabela);
    Delete.Column("NossoNumero").FromTable(_nomeDaTabela);
    Delete.Column("LancamentoEncargosId").FromTable(_nomeDaTabela);
  }

  private readonly string _nomeDaTabela = $"{ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoProposta")}";
}
