/*
 * Widens the JsonEnviadoNaApi column of the BillOfExchangeHist table, whose name comes from
 * PrefixoDaCobranca, to the largest string size the provider offers, and keeps it nullable.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230511103617, "Alteração do Tamanho do campo [JsonEnviadoNaApi] na tabela BillOfExchangeHist")]
    public class _20230511103617_Alteracao_Tamanho_Campo_Tabela_BillOfExchangeHist : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("BillOfExchangeHist");
        public override void Up()
        {
            // With int.MaxValue as the size, FluentMigrator picks the provider's maximum-length
            // string type, so long JSON text fits. Nullable is stated again because an alter
            // restates the whole column definition.
            Alter.Column("JsonEnviadoNaApi")
                .OnTable(_nomeDaTabela)
                .AsString(int.MaxValue)
                .Nullable();
        }
        public override void Down()
        {
        }
    }
}
