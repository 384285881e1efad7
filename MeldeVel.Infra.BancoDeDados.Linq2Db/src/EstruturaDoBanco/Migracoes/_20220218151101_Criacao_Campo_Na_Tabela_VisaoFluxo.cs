/*
 * Adds a nullable boolean column, SuprimirNivelConta, to the VisaoFluxo table, with a default of
 * false written in the syntax of the connected database. Down drops the column.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220218151101L, "Criação do Campo [SuprimirNivelConta] na Tabela VisaoFluxo")]
public class _20220218151101_Criacao_Campo_Na_Tabela_VisaoFluxo : Migration
{
    private readonly string _nomeDaTabela = "VisaoFluxo".PrefixoDeTabela();

    public override void Up()
    {
        var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

        // On HANA, RawSql makes the default the literal false. Every other database gets the
        // number 0.
        object valorPadraoDoCampo = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : 0;

        Create.Column("SuprimirNivelConta").OnTable(_nomeDaTabela)
                                              .AsBoolean()
                                              .WithDefaultValue(valorPadraoDoCampo)
                                              .Nullable();
    }

    public override void Down()
    {
        Delete.Column("SuprimirNivelConta").FromTable(_nomeDaTabela);
    }
}
