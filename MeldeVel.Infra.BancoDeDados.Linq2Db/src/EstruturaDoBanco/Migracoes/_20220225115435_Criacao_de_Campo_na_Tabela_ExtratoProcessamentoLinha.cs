/*
 * Adds a nullable Int32 column, ItemFormularioPadrao, to the ExtratoProcessamentoLinha table, and
 * drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220225115435L, "Criação do Campo [ItemFormularioPadrao] na Tabela ExtratoProcessamentoLinha")]
public class _20220225115435_Criacao_de_Campo_na_Tabela_ExtratoProcessamentoLinha : Migration
{
    private readonly string _nomeDaTabela = "ExtratoProcessamentoLinha".PrefixoDeTabela();

    public override void Up()
    {
        // No default is set, so rows that already exist hold null in this column.
        Create.Column("ItemFormularioPadrao").OnTable(_nomeDaTabela)
              .AsInt32()
              .Nullable();
    }

    public override void Down()
    {
        Delete.Column("ItemFormularioPadrao").FromTable(_nomeDaTabela);
    }
}
