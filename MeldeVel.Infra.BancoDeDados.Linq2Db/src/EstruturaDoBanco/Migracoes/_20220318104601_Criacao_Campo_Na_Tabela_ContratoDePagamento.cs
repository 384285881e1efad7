/*
 * Adds a nullable boolean column, ContratoPadraoDaFilial, to ContratoDePagamento, defaulting to
 * false, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220318104601L, "Criação do Campo [ContratoPadraoDaFilial] na Tabela ContratoDePagamento")]
public class _20220318104601_Criacao_Campo_Na_Tabela_ContratoDePagamento : Migration
{
    private readonly string _nomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();

    public override void Up()
    {
        var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

        // The default depends on the resolved connection type: the raw false on HANA, or 0
        // otherwise.
        object valorPadraoDoCampo = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : 0;

        Create.Column("ContratoPadraoDaFilial").OnTable(_nomeDaTabela)
                .AsBoolean()
                .WithDefaultValue(valorPadraoDoCampo)
                .Nullable();
    }
    
    public override void Down()
    {
        Delete.Column("ContratoPadraoDaFilial").FromTable(_nomeDaTabela);
    }
}
