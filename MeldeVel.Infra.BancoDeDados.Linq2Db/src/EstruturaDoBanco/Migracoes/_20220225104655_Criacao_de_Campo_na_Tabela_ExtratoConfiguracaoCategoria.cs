/*
 * Adds a nullable Int32 column, ItemDeFormularioPadrao, to the table named by PrefixoDeTabela for
 * ExtratoConfiguracaoCategoria, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220225104655L, "Criação do Campo [ItemDeFormularioPadrao] na Tabela ExtratoConfiguracaoCategoria")]
public class _20220225104655_Criacao_de_Campo_na_Tabela_ExtratoConfiguracaoCategoria : Migration
{
    private readonly string _nomeDaTabela = "ExtratoConfiguracaoCategoria".PrefixoDeTabela();

    public override void Up()
    {
        // The column is nullable, so existing rows keep a null value because no default is given.
        Create.Column("ItemDeFormularioPadrao").OnTable(_nomeDaTabela)
              .AsInt32()
              .Nullable();
    }

    public override void Down()
    {
        Delete.Column("ItemDeFormularioPadrao").FromTable(_nomeDaTabela);
    }
}
