/*
 * Resizes Divergence in the ReturnBankOcurrence table to a nullable Unicode string of up to 500
 * characters on every engine. Down is empty, so a rollback keeps the 500-character column.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231127175359, "Alteração do Tamanho do campo [Divergence] na tabela ReturnBankOcurrence")]
public class _20231127175359_Alteracao_Tamanho_Campo_Tabela_ReturnBankOcurrence : Migration
{
    private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ReturnBankOcurrence");

    public override void Up()
    {
        Alter.Column("Divergence").OnTable(_nomeDaTabela).AsString(500).Nullable();
    }

    public override void Down()
    {
    }
}
