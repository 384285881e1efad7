/*
 * Changes the DataPagamento column of the AdministracaoDeCreditoRemessaLinha table, whose name
 * comes from the collection prefix helper, to a nullable date-time. Rolling back drops the column
 * and its values instead of restoring an earlier type.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231214110201, "Alteração do Tipo da Coluna DataPagamento na tabela de [AdministracaoDeCreditoRemessaLinha]")]
public class _20231214110201_Alteracao_Do_Tipo_Da_Coluna_DataPagamento_Na_Tabela_AdministracaoDeCreditoRemessaLinha : Migration
{
  public override void Up()
  {
    Alter.Column("DataPagamento")
      .OnTable(_nomeDaTabela)
      .AsDateTime()
      .Nullable();
  }

  public override void Down()
  {
    Delete.Column("DataPagamento").FromTable(_nomeDaTabela);
  }

  /// <summary>
  /// The field is initialized when the instance is constructed, so the name is ready before the
  /// runner calls Up or Down.
  /// </summary>
  private readonly string _nomeDaTabela = $"{ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRemessaLinha")}";
}
