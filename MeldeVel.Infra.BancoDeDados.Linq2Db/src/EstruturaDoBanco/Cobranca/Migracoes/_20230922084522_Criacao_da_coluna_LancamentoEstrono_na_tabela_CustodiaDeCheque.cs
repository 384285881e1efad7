/*
 * Adds a nullable integer LancamentoEstrono column to the check-custody table. Down drops the
 * column together with its values.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230922084522, "Criação da Coluna [LancamentoEstrono] Tabela CustodiaDeCheque")]
    public class _20230922084522_Criacao_da_coluna_LancamentoEstrono_na_tabela_CustodiaDeCheque : Migration
    {
        private readonly string _nomeDaTabela = nameof(CustodiaDeCheque).PrefixoDaCobranca();

        public override void Up()
        {
            // The column is a nullable integer, so existing custody rows get null and inserts need
            // not supply a value.
            Alter.Table(_nomeDaTabela)
                .AddColumn("LancamentoEstrono").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("LancamentoEstrono").FromTable(_nomeDaTabela);
        }
    }
}
