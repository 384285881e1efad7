/*
 * Adds a nullable boolean column, NaoGerarPagamentoParaFornecedorComCredito, to the Parametro
 * table. The column defaults to false in whichever form the connected database needs. Down drops
 * it.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220310104101L, "Criação do Campo [NaoGerarPagamentoParaFornecedorComCredito] na Tabela Parametro")]
public class _20220310104101_Criacao_Campo_Na_Tabela_Parametro : Migration
{
    private readonly string _nomeDaTabela = "Parametro".PrefixoDeTabela();

    public override void Up()
    {
        var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

        // The connection service is resolved at run time so the default can be chosen: a raw false
        // on HANA, or 0 everywhere else.
        object valorPadraoDoCampo = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : 0;

        Create.Column("NaoGerarPagamentoParaFornecedorComCredito").OnTable(_nomeDaTabela)
               .AsBoolean()
               .WithDefaultValue(valorPadraoDoCampo)
               .Nullable();
    }

    public override void Down()
    {
        Delete.Column("NaoGerarPagamentoParaFornecedorComCredito").FromTable(_nomeDaTabela);
    }
}
