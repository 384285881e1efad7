/*
 * Changes SituacaoCadastral in the AdministracaoCreditoScoreCadastro table to a nullable Unicode
 * string of up to 100 characters. The statement has no IfDatabase, so it runs on every engine, and
 * the empty Down leaves the change in place on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231019114501, "Alteração de campo na tabela IV_IB_AdministracaoCreditoScoreCadastro")]
public class _20231019114501_Alteracao_Campo_Na_Tabela_De_AdministracaoCreditoScoreCadastro : Migration
{
    private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoCreditoScoreCadastro");

    public override void Up()
    {
        Alter.Table(_nomeDaTabela).AlterColumn("SituacaoCadastral").AsString(100).Nullable();
    }

    public override void Down()
    {
    }
}
