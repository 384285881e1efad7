/*
 * Adds a nullable DataDocumento date-time and a nullable ValorImpostoRetido decimal to
 * RenegociacaoParcelaRateio. The runner applies versions in ascending order, so this runs after
 * the 20231218162959 migration that creates the table.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231220091335, "Criação de campos [DataDocumento, ValorImpostoRetido] na tabela IV_IB_RenegociacaoParcelaRateio")]
public class _20231220091335_Criacao_De_Campos_Na_Tabela_RenegociacaoParcelaRateio : Migration
{
  public override void Up()
  {
    Alter.Table(_nomeDaTabela)
      .AddColumn("DataDocumento").AsDateTime().Nullable()
      .AddColumn("ValorImpostoRetido").AsDecimal().Nullable();
  }

  public override void Down()
  {
    // Rollback drops both columns and their data, which returns the table to the shape it had when
    // it was created.
    Delete.Column("DataDocumento").FromTable(_nomeDaTabela);
    Delete.Column("ValorImpostoRetido").FromTable(_nomeDaTabela);
  }

  private readonly string _nomeDaTabela = $"{ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoParcelaRateio")}";
}
