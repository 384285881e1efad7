/*
 * Creates the prefixed PreferenciasDoUsuario table with an identity integer key, Codigo, whose
 * primary key constraint is named "PK_" plus the table name. It also adds two nullable string
 * columns of length 100 for the user name and theme. Down drops the whole table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20_24_04_30_09_31_45, "Criacao da Tabela PreferenciasDoUsuario")]
public class _20240430093145_Criacao_Da_Tabela_PreferenciasDoUsuario : Migration
{
    private readonly string _nomeDaTabela
        = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PreferenciasDoUsuario");

    public override void Up()
    {
        Create.Table(_nomeDaTabela)
            .WithColumn("Codigo").AsInt32()
            .PrimaryKey("PK_" + _nomeDaTabela).Identity().NotNullable()
            .WithColumn("NomeDoUsuario").AsString(100).Nullable()
            .WithColumn("Tema").AsString(100).Nullable();
    }

    public override void Down()
    {
        Delete.Table(_nomeDaTabela);
    }
}
