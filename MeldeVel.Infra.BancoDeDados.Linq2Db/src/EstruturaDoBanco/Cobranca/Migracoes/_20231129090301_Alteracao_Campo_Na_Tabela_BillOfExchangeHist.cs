/*
 * Replaces JsonRetornoApi in the BillOfExchangeHist table with an NCLOB column on HANA only, so on
 * other engines Up changes nothing.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231129090301159, "Alteração do Tamanho do campo [JsonRetornoApi] na Tabela BillOfExchangeHist")]
public class _20231129090301_Alteracao_Campo_Na_Tabela_BillOfExchangeHist : Migration
{
    private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("BillOfExchangeHist");

    public override void Up()
    {
        // The drop must come first because the new column reuses the same name, and the existing
        // JSON values are not copied into it.
        IfDatabase(ConstantesDoBancoDados.HanaForMigration)
            .Delete.Column("JsonRetornoApi").FromTable(_nomeDaTabela);
        IfDatabase(ConstantesDoBancoDados.HanaForMigration)
            .Alter.Table(_nomeDaTabela).AddColumn("JsonRetornoApi").AsCustom("NCLOB").Nullable();
    }

    public override void Down()
    {
        // Down runs on every engine and sets the column to a nullable Unicode string of 4000
        // characters.
        Alter.Column("JsonRetornoApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
    }
}
