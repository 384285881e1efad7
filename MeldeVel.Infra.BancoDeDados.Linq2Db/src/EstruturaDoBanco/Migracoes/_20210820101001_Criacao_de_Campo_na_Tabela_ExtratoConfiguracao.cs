/*
 * Adds a nullable boolean flag column to the prefixed ExtratoConfiguracao table, with a default
 * chosen by database kind. Down removes the column.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;

/// <summary>
/// The description mentions UsarAgenciaNaIdentificacaoDaContaBancaria, but the column actually
/// created is UsarAgenciaParaIdentificacaoDaContaBancaria.
/// </summary>
[Migration(20210820101001, "Criacao de Campo [UsarAgenciaNaIdentificacaoDaContaBancaria] na Tabela ExtratoConfiguracao")]
public class _20210820101001_Criacao_de_Campo_na_Tabela_ExtratoConfiguracao
    : Migration
{
    private readonly string _nomeDaTabela = nameof(ExtratoConfiguracao).PrefixoDeTabela();

    public override void Up()
    {
        // The connection kind is resolved from the container when the migration runs, because the
        // default literal has to be chosen before the column is created.
        var gerenciadorDeBanco = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
        // HANA needs the raw false literal; other databases use 0 as the default.
        object valorDefautHana = gerenciadorDeBanco.EhHana ? RawSql.Insert("false") : 0;
        // The column is nullable and has a default, so inserts that omit it get false (0), while
        // the column itself may still hold null.
        Create
            .Column("UsarAgenciaParaIdentificacaoDaContaBancaria")
            .OnTable(_nomeDaTabela)
            .AsBoolean()
            .Nullable()
            .WithDefaultValue(valorDefautHana);
    }

    public override void Down()
    {
        Delete.Column("UsarAgenciaParaIdentificacaoDaContaBancaria").FromTable(_nomeDaTabela);
    }
}
