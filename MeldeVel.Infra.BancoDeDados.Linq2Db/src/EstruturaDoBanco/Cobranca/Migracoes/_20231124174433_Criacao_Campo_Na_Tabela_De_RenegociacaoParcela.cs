/*
 * Adds a nullable non-Unicode BeneficiarioFinalNome column of up to 100 characters to the
 * RenegociacaoParcela table on every engine. Down drops the column, so after a rollback and a new
 * Up the column is empty for all existing rows.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231124174433, "Criação campos [BeneficiarioFinalNome] na tabela de [RenegociacaoParcela]")]
public class _20231124174433_Criacao_Campo_Na_Tabela_De_RenegociacaoParcela : Migration
{
    private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoParcela");
    public override void Up()
    {
        Alter
            .Table(_nomeDaTabela)
            .AddColumn("BeneficiarioFinalNome")
            .AsAnsiString(100)
            .Nullable();
    }

    public override void Down()
    {
        Delete.Column("BeneficiarioFinalNome")
            .FromTable(_nomeDaTabela);
    }
}
