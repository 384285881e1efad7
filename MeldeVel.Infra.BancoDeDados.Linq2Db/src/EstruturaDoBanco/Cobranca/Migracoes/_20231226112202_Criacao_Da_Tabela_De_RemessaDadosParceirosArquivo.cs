/*
 * A FluentMigrator migration that creates a table pairing a remittance id with a file id. Up
 * creates the table and Down drops it, both with the prefixed name held in the field.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231226112202, "Criação tabela RemessaDadosParceirosArquivo")]
public class _20231226112202_Criacao_Da_Tabela_De_RemessaDadosParceirosArquivo : Migration
{
    private readonly string _nomeDaTabela = PrefixoDaCobranca(nameof(RemessaDadosParceirosArquivo));

    public override void Up()
    {
        // Both link columns are plain nullable integers; no foreign key or index is declared, so
        // nothing here enforces that the ids exist.
        Create.Table(_nomeDaTabela)
        .WithColumn("Codigo")
            .AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id")
            .Identity()
            .NotNullable()
        .WithColumn("RemessaId").AsInt32().Nullable()
        .WithColumn("ArquivoId").AsInt32().Nullable()
        ;
    }
    /// <summary>
    /// Drops the table with all of its pairings.
    /// </summary>
    public override void Down()
    {
        Delete.Table(_nomeDaTabela);
    }
}
