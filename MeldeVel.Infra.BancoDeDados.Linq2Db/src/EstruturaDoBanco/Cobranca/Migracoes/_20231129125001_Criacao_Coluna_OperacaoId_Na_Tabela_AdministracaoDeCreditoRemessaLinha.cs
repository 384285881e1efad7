/*
 * Adds a nullable 32-bit integer OperacaoId column to the AdministracaoDeCreditoRemessaLinha table
 * with a single Alter on every engine. Down drops the column again, so a rollback discards any
 * values stored in it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231129125001, "Criação campo [OperacaoId] na tabela de [AdministracaoDeCreditoRemessaLinha]")]
public class _20231129125001_Criacao_Coluna_OperacaoId_Na_Tabela_AdministracaoDeCreditoRemessaLinha : Migration
{
    private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRemessaLinha");

    public override void Up()
    {
        Alter.Table(_nomeDaTabela).AddColumn("OperacaoId").AsInt32().Nullable();
    }

    public override void Down()
    {
        Delete.Column("OperacaoId").FromTable(_nomeDaTabela);
    }
}
