/*
 * Adds a nullable DateTime column DataInativacao to ContratoDePagamento. It checks the schema
 * first, so the migration does nothing if the column is already present.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

[Migration(20210707154222, "Criação do Campo [DataInativacao] na tabela ContratoDePagamento")]
public class _20210707154222_Criacao_Campo_na_Tabela_ContratoDePagamento
    : Migration
{
    private readonly string _nomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();

    public override void Up()
    {
        if(Schema.Table(_nomeDaTabela).Column("DataInativacao").Exists() is false)
        {
            Create.Column("DataInativacao").OnTable(_nomeDaTabela).AsDateTime().Nullable();
        }
    }

    public override void Down()
    {
        // Down mirrors the check, so rolling back does not try to drop a column that is absent.
        if (Schema.Table(_nomeDaTabela).Column("DataInativacao").Exists())
        {
            Delete.Column("DataInativacao").FromTable(_nomeDaTabela);
        }
    }
}
