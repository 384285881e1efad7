/*
 * Creates the renegotiation parameter table in Up and drops it in Down, using the same prefixed
 * name from _nomeDaTabela for both. Two later migrations in this folder add columns to this same
 * table. Their higher version numbers make the runner apply them after this one, so the table
 * exists when they run.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190906173859, "Criação da tabela de [RenegociacaoParametro]")]
    public class _20190906173859_Criacao_Da_Tabela_De_Renegociacao_Parametro : Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoParametro");
        public override void Up()
        {
            // Each account code is a 15-character ANSI string paired with a 100-character name
            // column. Every column except Codigo accepts null, so a row can be inserted with only
            // its generated key.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("ContaRenegociacao").AsAnsiString(15).Nullable()
                .WithColumn("ContaRenegociacaoNome").AsAnsiString(100).Nullable()
                .WithColumn("ContaTaxaRenegociacao").AsAnsiString(15).Nullable()
                .WithColumn("ContaTaxaRenegociacaoNome").AsAnsiString(100).Nullable()
                .WithColumn("ContaJurosRenegociacao").AsAnsiString(15).Nullable()
                .WithColumn("ContaJurosRenegociacaoNome").AsAnsiString(100).Nullable()
                .WithColumn("ContaMultaRenegociacao").AsAnsiString(15).Nullable()
                .WithColumn("ContaMultaRenegociacaoNome").AsAnsiString(100).Nullable()
                .WithColumn("ContaControleRenegociacao").AsAnsiString(15).Nullable()
                .WithColumn("ContaControleRenegociacaoNome").AsAnsiString(100).Nullable()
                .WithColumn("SequenciaGerencial").AsInt32().Nullable()
                .WithColumn("CodigoImposto").AsAnsiString(20).Nullable()
                .WithColumn("ImpostoNome").AsAnsiString(100).Nullable()
                .WithColumn("PercentualTaxa").AsDecimal().Nullable()
                .WithColumn("PercentualMulta").AsDecimal().Nullable()
                .WithColumn("PercentualJuros").AsDecimal().Nullable()
                .WithColumn("PercentualDesconto").AsDecimal().Nullable()
                .WithColumn("PermitirEditarDescontoJurosMultaTaxa").AsBoolean().Nullable()
                .WithColumn("ObservacaoDoDiario").AsAnsiString(450).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
