/*
 * Adds the Usuario column, a nullable string of length 100, to PagamentosDaOrdemDePagamento. Up
 * and Down are exact inverses, both working on the table name produced by PrefixoDeTabela.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20230105165901, "Criação de Campo [Usuario] na Tabela PagamentosDaOrdemDePagamento")]
public class _20230105165901_Criacao_Campo_Na_Tabela_PagamentosDaOrdemDePagamento : Migration
{
    private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();

    public override void Up()
    {
        Alter.Table(_nomeDaTabela).AddColumn("Usuario").AsString(100).Nullable();
    }

    public override void Down()
    {
        Delete.Column("Usuario").FromTable(_nomeDaTabela);
    }
}
