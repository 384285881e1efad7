/*
 * Adds the nullable boolean column FiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento to the
 * Parametro table and drops it in Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180906161301, "Criação de Campo [FiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento] na Tabela Parâmetros Gerais")]
    public class _20180906161301_Criacao_de_Campo_na_Tabela_de_Parametros : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // No default is set, so rows that omit this column hold null rather than false, and
            // readers must handle null.
            Create.Column("FiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento").OnTable(_nomeDaTabela).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("FiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento").FromTable(_nomeDaTabela);
        }
    }
}
