/*
 * On HANA only, Up replaces the JsonDeRetorno column of AdministracaoCreditoScore with a nullable
 * NCLOB column by dropping it and adding it again, which discards any stored JSON. On other
 * databases Up does nothing. Down runs on every database and turns the column into a nullable
 * 4000-character string.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231218092500, "Alteração do tamanho do Campo [JsonDeRetorno] na Tabela IV_IB_AdministracaoCreditoScore")]
public class _20231218092500_Alteracao_de_Campo_na_Tabela_AdministracaoCreditoScore : Migration
{
  public override void Up()
  {
    // The drop must come before the add, since the table cannot hold two columns with the same
    // name.
    IfDatabase(ConstantesDoBancoDados.HanaForMigration).Delete.Column("JsonDeRetorno").FromTable(_nomeDaTabela);

    IfDatabase(ConstantesDoBancoDados.HanaForMigration).Alter.Table(_nomeDaTabela)
      .AddColumn("JsonDeRetorno")
      .AsCustom("NCLOB")
      .Nullable();
  }

  public override void Down()
  {
    Alter.Column("JsonDeRetorno")
      .OnTable(_nomeDaTabela)
      .AsString(4000)
      .Nullable();
  }

  /// <summary>
  /// This table name is built with PrefixoDeTabela, while the other migrations here use
  /// PrefixoDaCobranca.
  /// </summary>
  private readonly string _nomeDaTabela = $"{ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("AdministracaoCreditoScore")}";
}
