/*
 * Adds a nullable boolean column DepositoNaContaInformadaNoArquivo to ContratosDeCartaoDeCredito
 * and drops it on rollback.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

[Migration(20210715075715, "Criação do Campo [DepositoNaContaInformadaNoArquivo] na Tabela ContratosDeCartaoDeCredito")]
public class _20210715075715_Criacao_de_Campo_na_Tabela_ContratosDeCartaoDeCredito
    : Migration
{
    private readonly string _nomeDaTabela = "ContratosDeCartaoDeCredito".PrefixoDeTabela();

    public override void Up()
    {
        // No default is set, so existing contracts get null rather than false, and readers must
        // handle null.
        Create.Column("DepositoNaContaInformadaNoArquivo")
            .OnTable(_nomeDaTabela).AsBoolean().Nullable();
    }

    public override void Down()
    {
        Delete.Column("DepositoNaContaInformadaNoArquivo").FromTable(_nomeDaTabela);
    }
}
