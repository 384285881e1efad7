/*
 * Adds a nullable SaldoInicial decimal column to ExtratoProcessamento, and Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230123092010, "Criacao campo [SaldoInicial] Na Tabela ExtratoProcessamento")]
    public class _20230123092010_Criacao_Campo_Na_Tabela_ExtratoProcessamento : Migration
    {
        private string _nomeDaTabela = "ExtratoProcessamento".PrefixoDeTabela();
        public override void Up()
        {
            // AsDecimal is called without precision or scale, so the database generator's default
            // decimal mapping decides both.
            Create.Column("SaldoInicial")
                   .OnTable(_nomeDaTabela)
                   .AsDecimal()
                   .Nullable();
        }

        public override void Down()
        {
            Delete.Column("SaldoInicial").FromTable(_nomeDaTabela);
        }
    }
}
