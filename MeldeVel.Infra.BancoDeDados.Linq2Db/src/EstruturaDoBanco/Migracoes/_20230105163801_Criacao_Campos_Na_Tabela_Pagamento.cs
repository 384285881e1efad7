/*
 * Adds a nullable Usuario column of up to 100 characters to the Pagamento table, and Down drops it
 * again. Because it is nullable, existing rows get NULL and need no default.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20230105163801, "Criação de Campo [Usuario] na Tabela Pagamento")]
public class _20230105163801_Criacao_Campos_Na_Tabela_Pagamento : Migration
{
    private readonly string _nomeDaTabela = "Pagamento".PrefixoDeTabela();

    public override void Up()
    {
        Alter.Table(_nomeDaTabela).AddColumn("Usuario").AsString(100).Nullable();
    }

    public override void Down()
    {
        Delete.Column("Usuario").FromTable(_nomeDaTabela);
    }
}
