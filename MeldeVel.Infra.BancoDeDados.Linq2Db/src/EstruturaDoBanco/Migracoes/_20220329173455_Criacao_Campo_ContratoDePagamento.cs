/*
 * Adds the boolean column AnexarComprovanteContaAPagar to ContratoDePagamento, defaulting to
 * false. If a column named AnexarComprovanteContaAPaga (without the final r) exists, it is deleted
 * first. Down drops only the new column.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220329173455L, "Criação de Campos [AnexarComprovanteContaAPagar] no Contrato de Pagamento")]
public class _20220329173455_Criacao_Campo_ContratoDePagamento : Migration
{
    private readonly string _nomeDaTabelaDeContratoDePagamento = "ContratoDePagamento".PrefixoDeTabela();

    public override void Up()
    {
        var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

        object valorPadraoDoCampo = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : 0;

        // The existence check means the delete runs only where that column is present, so
        // databases without it go straight to the add.
        if (Schema.Table(_nomeDaTabelaDeContratoDePagamento).Column("AnexarComprovanteContaAPaga").Exists())
            Delete.Column("AnexarComprovanteContaAPaga").FromTable(_nomeDaTabelaDeContratoDePagamento);

        // Nullable is not called, so the column is not-null, and existing rows take the false
        // default.
        Alter.Table(_nomeDaTabelaDeContratoDePagamento)
             .AddColumn("AnexarComprovanteContaAPagar")
             .AsBoolean()
             .WithDefaultValue(valorPadraoDoCampo);
    }

    public override void Down()
    {
        Delete.Column("AnexarComprovanteContaAPagar").FromTable(_nomeDaTabelaDeContratoDePagamento);
    }
}
