/*
 * Adds two nullable non-Unicode columns to the Renegociacao table in one chained Alter on every
 * engine: ContaControle of up to 20 characters and ContaControleNome of up to 100. Down drops
 * both, so a rollback discards their values.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231031103201, "Criação campo [ContaControle] na tabela de [Renegociacao]")]
public class _20231031103201_Criacao_Coluna_Conta_Controle : Migration
{
    private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("Renegociacao");
    public override void Up()
    {
        Alter
            .Table(_nomeDaTabela)
            .AddColumn("ContaControle").AsAnsiString(20).Nullable()
            .AddColumn("ContaControleNome").AsAnsiString(100).Nullable();
    }

    public override void Down()
    {
        Delete.Column("ContaControle").FromTable(_nomeDaTabela);
        Delete.Column("ContaControleNome").FromTable(_nomeDaTabela);
    }
}
