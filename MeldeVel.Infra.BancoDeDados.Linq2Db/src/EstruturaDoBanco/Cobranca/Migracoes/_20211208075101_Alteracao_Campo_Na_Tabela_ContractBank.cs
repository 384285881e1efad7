/*
 * Migration that redefines the AdvDiscountPrcnt1, AdvDiscountPrcnt2 and AdvDiscountPrcnt3 columns
 * of the table named by PrefixoDaCobranca("ContractBank") as nullable decimal(10, 4). Its Down
 * makes no change, so a rollback leaves the columns as Up set them.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20211208075101, "Alteração dos campos [AdvDiscountPrcnt1, AdvDiscountPrcnt2, AdvDiscountPrcnt3] na tabela de [ContractBank]")]
    public class _20211208075101_Alteracao_Campo_Na_Tabela_ContractBank : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContractBank");

        public override void Up()
        {
            // Precision 10 with scale 4 means ten digits in all, four after the point, so the
            // largest value is 999999.9999; all three columns get this same type.
            Alter.Column("AdvDiscountPrcnt1").OnTable(_nomeDaTabela).AsDecimal(10, 4).Nullable();
            Alter.Column("AdvDiscountPrcnt2").OnTable(_nomeDaTabela).AsDecimal(10, 4).Nullable();
            Alter.Column("AdvDiscountPrcnt3").OnTable(_nomeDaTabela).AsDecimal(10, 4).Nullable();
        }

        public override void Down()
        {
        }
    }
}
