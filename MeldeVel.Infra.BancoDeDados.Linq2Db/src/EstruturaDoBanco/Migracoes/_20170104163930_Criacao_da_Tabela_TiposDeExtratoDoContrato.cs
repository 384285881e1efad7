/*
 * A FluentMigrator migration that creates a table of contract statement types on Up and drops it
 * on Down, with both steps using the same prefixed table name.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
  /// <summary>
  /// The runner applies migrations in ascending order of this number.
  /// </summary>
  [Migration(20170104163930, "Criação da Tabela TiposDeExtratoDoContrato")]
  public class _20170104163930_Criacao_da_Tabela_TiposDeExtratoDoContrato : Migration
  {
    private readonly string _nomeDaTabelaTiposDeExtratoDoContrato = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeExtratoDoContrato");


    public override void Up()
    {
      Create.Table(_nomeDaTabelaTiposDeExtratoDoContrato)
            .WithColumn("Id").AsInt32().PrimaryKey().Identity()
            .WithColumn("CodigoDoContrato").AsInt32()
            .WithColumn("Codigo").AsString(10)
            .WithColumn("Descricao").AsString(100)
            .WithColumn("Tipo").AsInt32()
            .WithColumn("Status").AsInt32();
    }

    public override void Down()
    {
      // Dropping the table also discards its rows.
      Delete.Table(_nomeDaTabelaTiposDeExtratoDoContrato);
    }
  }
}
