/*
 * Adds a nullable boolean GerarRegistroComplementar column to the
 * ConvenioAdministracaoDeCreditoLayout table. Because the column is nullable and has no default,
 * rows that already exist hold null.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231215122201, "Inclusão dos Campos [GerarRegistroComplementar] na Tabela ConvenioAdministracaoDeCreditoLayout")]
public class _20231215122201_Inclusao_De_Campo_Na_Tabela_De_ConvenioAdministracaoDeCreditoLayout : Migration
{
  public override void Up()
  {
    Alter.Table(_nomeDaTabela)
      .AddColumn("GerarRegistroComplementar")
      .AsBoolean()
      .Nullable();
  }

  /// <summary>
  /// This method is left empty, so rolling back this version keeps the added column and its data.
  /// </summary>
  public override void Down()
  {
  }

  private readonly string _nomeDaTabela = $"{ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ConvenioAdministracaoDeCreditoLayout")}";
}
