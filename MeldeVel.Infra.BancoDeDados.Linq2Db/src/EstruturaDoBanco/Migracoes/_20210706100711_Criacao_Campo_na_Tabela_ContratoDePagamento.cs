/*
 * Adds the boolean column Inativo to ContratoDePagamento with a false default, choosing the
 * literal to suit the database engine, and drops it on rollback.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

[Migration(20210706100711, "Criação do Campo [Inativo] na tabela ContratoDePagamento")]
public class _20210706100711_Criacao_Campo_na_Tabela_ContratoDePagamento
    : Migration
{
    private readonly string _nomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();

    public override void Up()
    {
        var gerenciadorDeBanco = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
        // On HANA the default is emitted as the unquoted raw SQL keyword false. Other engines get
        // 0, which a bit-typed boolean column reads as false.
        object valorDefautHana = gerenciadorDeBanco.EhHana ? RawSql.Insert("false") : 0;
        Create.Column("Inativo").OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(valorDefautHana);
    }

    public override void Down()
    {
        Delete.Column("Inativo").FromTable(_nomeDaTabela);
    }
}
