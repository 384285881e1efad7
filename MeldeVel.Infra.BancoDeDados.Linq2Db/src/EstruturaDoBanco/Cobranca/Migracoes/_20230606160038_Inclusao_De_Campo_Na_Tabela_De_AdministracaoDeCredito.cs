/*
 * Adds two nullable date-time columns, DataDocumento and DataVencimento, to the
 * AdministracaoDeCredito table whose name PrefixoDaCobranca builds, when FluentMigrator applies
 * version 20230606160038.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{

    [Migration(20230606160038, "Inclusão de Campo na Tabela AdministracaoDeCredito")]
    public class _20230606160038_Inclusao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {

        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
        {
            // Both columns are nullable, so they can be added to a table that already holds rows.
            Alter.Table(_nomeDaTabela)
                .AddColumn("DataDocumento").AsDateTime().Nullable();

            Alter.Table(_nomeDaTabela)
                .AddColumn("DataVencimento").AsDateTime().Nullable();
        }

        public override void Down()
        {

        }
    }
}
