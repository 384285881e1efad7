/*
 * Adds the AnoMesArquivo column to the prefixed RetornoDeOrdemDePagamento table, and Down drops it
 * again.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;

/// <summary>
/// Adds a nullable integer column; the next migration fills it from DataDeCriacao.
/// </summary>
[Migration(20210712160030, "Criação do Campo [AnoMesArquivo] na tabela RetornoDeOrdemDePagamento")]
public class _20210712160030_Criacao_Campo_na_Tabela_RetornoDeOrdemDePagamento
    : Migration
{
    /// <summary>
    /// The table name comes from the domain type's name plus the shared prefix, so renaming the
    /// type changes the target table.
    /// </summary>
    private readonly string _nomeDaTabela = nameof(RetornoDeOrdemDePagamento).PrefixoDeTabela();

    public override void Up()
    {
        // Nullable, so existing rows need no value when the column is added.
        Create.Column("AnoMesArquivo").OnTable(_nomeDaTabela).AsInt32().Nullable();
    }

    public override void Down()
    {
        Delete.Column("AnoMesArquivo").FromTable(_nomeDaTabela);
    }
}
