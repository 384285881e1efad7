/*
 * Redefines UserName and PayMethodCod on the ParameterBillOfExchange table, named through
 * PrefixoDaCobranca, as nullable strings of up to 100 characters. Rolling back leaves both columns
 * as they are.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20200122120501, "Alteração do Tamanho do campo na tabela ParameterBillOfExchange")]
    public class _20200122120501_Alteracao_Campo_na_Tabela_ParameterBillOfExchange : Migration
    {
        private readonly string _nomeDaTabela = "ParameterBillOfExchange".PrefixoDaCobranca();

        public override void Up()
        {
            // Alter.Column restates the whole column definition, so nullability is given again
            // alongside the new size.
            Alter.Column("UserName").OnTable(_nomeDaTabela).AsString(100).Nullable();
            Alter.Column("PayMethodCod").OnTable(_nomeDaTabela).AsString(100).Nullable();
        }

        public override void Down()
        {
            //nao descer para nao perder alteracao cliente
        }
    }
}
