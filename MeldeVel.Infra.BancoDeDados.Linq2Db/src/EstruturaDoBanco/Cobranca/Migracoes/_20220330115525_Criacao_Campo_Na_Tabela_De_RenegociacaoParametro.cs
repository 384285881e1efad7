/*
 * Adds three nullable integer columns, LogoId, LogoAltura and LogoLargura, to
 * RenegociacaoParametro in a single chained expression. Down removes them one at a time.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220330115525, "Criação campos [LogoId, LogoAltura, LogoLargura] na tabela de [RenegociacaoParametro]")]
    public class _20220330115525_Criacao_Campo_Na_Tabela_De_RenegociacaoParametro : Migration
    {
        public readonly string _nomeDaTabela = "RenegociacaoParametro".PrefixoDaCobranca();

        public override void Up()
        {
            // Each AddColumn in the chain targets the same table, so one Alter.Table call adds all
            // three columns.
            Alter.Table(_nomeDaTabela)
                .AddColumn("LogoId").AsInt32().Nullable()
                .AddColumn("LogoAltura").AsInt32().Nullable()
                .AddColumn("LogoLargura").AsInt32().Nullable();
        }

        public override void Down()
        {
            // Down issues one delete per column; removing them in a different order would give the
            // same result.
            Delete.Column("LogoId")
                .FromTable(_nomeDaTabela);

            Delete.Column("LogoAltura")
                .FromTable(_nomeDaTabela);

            Delete.Column("LogoLargura")
                .FromTable(_nomeDaTabela);
        }
    }
}
