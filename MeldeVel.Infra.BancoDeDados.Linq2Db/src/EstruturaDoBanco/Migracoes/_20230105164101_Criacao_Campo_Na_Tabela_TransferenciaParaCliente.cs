/*
 * Adds a nullable Usuario string column, length 100, to the TransferenciaParaCliente table, and
 * Down deletes it. Rows already present keep NULL in the new column, since no default is given.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20230105164101, "Criação de Campo [Usuario] na Tabela TransferenciaParaCliente")]
public class _20230105164101_Criacao_Campo_Na_Tabela_TransferenciaParaCliente : Migration
{
    private readonly string _nomeDaTabela = "TransferenciaParaCliente".PrefixoDeTabela();

    public override void Up()
    {
        Alter.Table(_nomeDaTabela).AddColumn("Usuario").AsString(100).Nullable();
    }

    public override void Down()
    {
        Delete.Column("Usuario").FromTable(_nomeDaTabela);
    }
}
