/*
 * Adds ContaContabilCustodia and ContaContabilDespesaBancaria to the cheque-custody parameter
 * table as nullable 15-character non-Unicode columns, and deletes them on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221219173033, "Criação de campos [ContaContabilCustodia, ContaContabilDespesaBancaria] na tabela ContratoBancarioParametroCustodiaDeCheque")]
    public class _20221219173033_Criacao_De_Campos_Na_Tabela_ContratoBancarioParametroCustodiaDeCheque : Migration
    {
        public override void Up()
        {
            // Both columns are nullable, so existing parameter rows need no value. The version
            // number places this migration after the earlier ones that create and extend this
            // table.
            Alter.Table(_nomeDaTabela)
                .AddColumn("ContaContabilCustodia").AsAnsiString(15).Nullable()
                .AddColumn("ContaContabilDespesaBancaria").AsAnsiString(15).Nullable();
        }

        public override void Down()
        {
            Delete.Column("ContaContabilCustodia").FromTable(_nomeDaTabela);
            Delete.Column("ContaContabilDespesaBancaria").FromTable(_nomeDaTabela);
        }

        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContratoBancarioParametroCustodiaDeCheque");
    }
}
