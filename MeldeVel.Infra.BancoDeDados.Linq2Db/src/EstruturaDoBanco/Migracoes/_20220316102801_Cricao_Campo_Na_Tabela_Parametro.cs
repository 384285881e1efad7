/*
 * Adds a nullable boolean column, ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto, to
 * Parametro with a default of false, and drops it on Down. The column created is the one named in
 * the code, not the one in the attribute text.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220316102801L, "Criação do Campo [NaoGerarPagamentoParaFornecedorComCredito] na Tabela Parametro")]
public class _20220316102801_Cricao_Campo_Na_Tabela_Parametro : Migration
{
    private readonly string _nomeDaTabela = "Parametro".PrefixoDeTabela();

    public override void Up()
    {
        var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

        // HANA receives the raw literal false as the default. Other databases receive 0.
        object valorPadraoDoCampo = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : 0;

        Create.Column("ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto").OnTable(_nomeDaTabela)
                .AsBoolean()
                .WithDefaultValue(valorPadraoDoCampo)
                .Nullable();
    }

    public override void Down()
    {
        Delete.Column("ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto").FromTable(_nomeDaTabela);
    }
}
