/*
 * Widens NossoNumero in the BoletoAvulso table to a nullable string of up to 100 characters.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231218112159, "Alteracao do tamanho do campo [NossoNumero] na tabela [BoletoAvulso]")]
public class _20231218112159_Alteracao_Do_Tamanho_Campo_NossoNumero_Na_Tabela_BoletoAvulso : Migration
{
  public override void Up()
  {
    Alter.Table(_nomeDaTabela)
      .AlterColumn("NossoNumero")
      .AsString(100)
      .Nullable();
  }

  /// <summary>
  /// This method is empty, so a rollback keeps the 100-character width.
  /// </summary>
  public override void Down()
  {
  }

  private readonly string _nomeDaTabela = $"{ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("BoletoAvulso")}";
}
