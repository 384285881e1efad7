/*
 * Adds a nullable 32-bit integer OperacaoId column to the ArquivosAdministracaoDeCredito table on
 * every engine. Being nullable, it can be added to a table that already has rows without a default
 * value, and Down removes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231124152001, "Criação campo [OperacaoId] na tabela de [ArquivosAdministracaoDeCredito]")]
public class _20231124152001_Criacao_Coluna_OperacaoId_Na_Tabela_ArquivosAdministracaoDeCredito : Migration
{
    private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ArquivosAdministracaoDeCredito");
    public override void Up()
    {
        Alter
            .Table(_nomeDaTabela)
            .AddColumn("OperacaoId").AsInt32().Nullable();
    }

    public override void Down()
    {
        Delete.Column("OperacaoId").FromTable(_nomeDaTabela);
    }
}
